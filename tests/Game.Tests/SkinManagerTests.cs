/*
 * Tests the skin manager: finding the physics bones, loading a skeleton that follows them, adding
 * and removing skin parts, placing effects, the colour material, and saving and restoring an
 * outfit. StartWithSkins writes small text assets into the data folder: a skeleton as one bone
 * path per line, and parts as bone paths plus a line naming a mesh, SkinnedMeshRenderer and its
 * bones. Character builds the object tree the manager expects, adds the manager last and sets it
 * as the Lua global sm. Each test then drives it from Lua and runs frames so loads spread over
 * frames can finish.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class SkinManagerTests
{
    /// <summary>
    /// The fourteen physics bone names. Order does not matter, since each becomes a direct child of
    /// physics_bone.
    /// </summary>
    static readonly string[] Bones = { "head", "neck", "arm_left", "elbow_left", "hand_left", "arm_right", "elbow_right",
        "hand_right", "torso", "hip", "leg_left", "knee_left", "leg_right", "knee_right" };

    /// <summary>
    /// Each line is a bone path from the skeleton root, so every child bone comes after its
    /// parents.
    /// </summary>
    const string Skeleton = @"hip
        hip/torso
        hip/torso/neck
        hip/torso/neck/head
        hip/torso/arm_left
        hip/torso/arm_left/elbow_left
        hip/torso/arm_left/elbow_left/hand_left
        hip/torso/arm_right
        hip/torso/arm_right/elbow_right
        hip/torso/arm_right/elbow_right/hand_right
        hip/leg_left
        hip/leg_left/knee_left
        hip/leg_right
        hip/leg_right/knee_right";

    /// <summary>The game started with the skin assets in its read-only folder.</summary>
    static void StartWithSkins()
    {
        string data = GameRun.StartWithPatch();
        Write(data, "Assets/skin/skeleton.prefab", Skeleton);
        // A part lists its bones, then one line naming its mesh object, the component type and the
        // bone paths the renderer uses. arm_a binds the arm and elbow; arm_b binds only the arm.
        Write(data, "Assets/skin/arm_a.prefab", "arm_left\narm_left/elbow_left\narm_left_mesh SkinnedMeshRenderer arm_left arm_left/elbow_left");
        Write(data, "Assets/skin/arm_b.prefab", "arm_left\narm_left_mesh SkinnedMeshRenderer arm_left");
        Write(data, "Assets/skin/head_a.prefab", "head\nhead_mesh SkinnedMeshRenderer head");
        // spark.prefab is empty but still appears as an object named spark once loaded; red.mat
        // holds the colour 1 0 0.
        Write(data, "Assets/fx/fire.prefab", "flame");
        Write(data, "Assets/fx/spark.prefab", "");
        Write(data, "Assets/colors/red.mat", "1 0 0");
    }

    static void Write(string data, string asset, string text)
    {
        string path = Path.Combine(data, asset);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    /// <summary>A character built as the game's prefab is, its skin manager set as the Lua global sm.</summary>
    static SkinManager Character(string missingBone = null)
    {
        // physics_bone sits directly under the character and holds every bone flat, not nested as
        // in the skeleton.
        GameObject character = new GameObject("character");
        Transform physics = new GameObject("physics_bone").transform;
        physics.SetParent(character.transform);
        foreach (string bone in Bones)
        {
            // Leaving out one bone makes the manager's Awake fail to find it.
            if (bone != missingBone)
            {
                new GameObject(bone).transform.SetParent(physics);
            }
        }
        physics.Find("hip").gameObject.AddComponent<Hip>();
        physics.Find("hip").gameObject.AddComponent<Rigidbody>();
        character.AddComponent<Rotation>();
        character.AddComponent<CharacterInformation>().SetCharMaterial(new Material(Shader.Find("Sprites/Default")));
        // The manager is added last so the bones and components above exist when its Awake runs.
        SkinManager skins = character.AddComponent<SkinManager>();
        GameRun.Env.Global.Set("sm", skins);
        return skins;
    }

    static void Lua(string code, int frames = 3)
    {
        GameRun.Env.DoString(code);
        // Three frames by default is enough for the small loads here; passing 0 reads state
        // without advancing.
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.Frame();
        }
    }

    static T Global<T>(string name)
    {
        return GameRun.Env.Global.Get<T>(name);
    }

    [Fact]
    public void AwakeFindsTheFourteenPhysicsBonesOrFails()
    {
        StartWithSkins();
        SkinManager skins = Character();
        // One entry per bone, keyed by part type: kHip maps to hip and kRightKnee to knee_right.
        Assert.Equal(14, skins.physics_bone_dict_.Count);
        Assert.Equal("hip", skins.physics_bone_dict_[SkinPartType.kHip].name);
        Assert.Equal("knee_right", skins.physics_bone_dict_[SkinPartType.kRightKnee].name);

        Character("neck");
        // Awake logs the missing path as a GameException.
        Assert.True(GameRun.Logged("GameException: Can not find physics_bone/neck"));
    }

    [Fact]
    public void TheSkeletonFollowsThePhysicsBonesWithTheOffsetsOfTheFacing()
    {
        StartWithSkins();
        SkinManager skins = Character();
        Transform arm = skins.physics_bone_dict_[SkinPartType.kLeftArm];
        arm.position = new Vector3(3, 2, 1);
        arm.rotation = Quaternion.Euler(10, 0, 0);
        // A bone is set before its parents, so a nested bone settles a few frames after a change.
        Lua("sm:LoadSkeleton('Assets/skin/skeleton.prefab') before = sm:HasSkeleton()", 6);
        Lua("after = sm:HasSkeleton()", 0);

        Assert.False(Global<bool>("before"));
        Assert.True(Global<bool>("after"));
        Assert.Same(skins.transform, skins.skeleton_.transform.parent);
        Transform skeletonArm = skins.skeleton_bone_dict_[SkinPartType.kLeftArm];
        Assert.Equal("arm_left", skeletonArm.name);
        // The skeleton arm keeps y and z, but its x becomes -0.5 from the physics bone's 3. Its
        // rotation is the bone's rotation turned by Euler(0, 180, 180).
        Assert.Equal(new Vector3(-0.5f, 2, 1), skeletonArm.position);
        Assert.True(Quaternion.Euler(0, 180, 180) * arm.rotation == skeletonArm.rotation);
        Transform head = skins.skeleton_bone_dict_[SkinPartType.kHead];
        // Facing left, the head is Euler(-90, 0, 0). Once lookingRight is set and frames run, it
        // becomes Euler(-90, 180, 0).
        Assert.True(Quaternion.Euler(-90, 0, 0) == head.rotation);
        skins.GetComponent<Rotation>().lookingRight = true;
        Lua("", 5);
        Assert.True(Quaternion.Euler(-90, 180, 0) == head.rotation);
    }

    [Fact]
    public void AddSkinPartPutsAPartOnTheSkeletonOnce()
    {
        StartWithSkins();
        SkinManager skins = Character();
        Lua("sm:LoadSkeleton('Assets/skin/skeleton.prefab')");

        // The second add is refused while arm_a is still loading for the same part.
        Lua(@"added = sm:AddSkinPart(CS.SkinPartType.kLeftArm, 'Assets/skin/arm_a.prefab')
              pending = sm:AddSkinPart(CS.SkinPartType.kLeftArm, 'Assets/skin/arm_b.prefab')");
        // Once the part is worn, adding the same asset again returns true, and nothing is left in
        // the loading dictionary.
        Lua(@"worn = sm:HasSkinPart(CS.SkinPartType.kLeftArm)
              again = sm:AddSkinPart(CS.SkinPartType.kLeftArm, 'Assets/skin/arm_a.prefab')", 0);

        Assert.True(Global<bool>("added"));
        Assert.False(Global<bool>("pending"));
        Assert.True(Global<bool>("worn") && Global<bool>("again"));
        Assert.Empty(skins.loading_part_asset_name_dict_);
        // The mesh is created under a skin_manager child as <bone>_skin. Its bones map onto the
        // skeleton bones of the same names, and its material colour is 210/255 grey.
        SkinnedMeshRenderer skin = skins.transform.Find("skin_manager/arm_left_skin").GetComponent<SkinnedMeshRenderer>();
        Assert.Equal(new[] { skins.skeleton_bone_dict_[SkinPartType.kLeftArm], skins.skeleton_bone_dict_[SkinPartType.kLeftElbow] }, skin.bones);
        Assert.Same(skins.skeleton_bone_dict_[SkinPartType.kLeftArm], skin.rootBone);
        Assert.Equal(new Color(210 / 255f, 210 / 255f, 210 / 255f), skin.sharedMaterial.color);

        // DelSkinPart removes the object once the frames have run.
        Lua("sm:DelSkinPart(CS.SkinPartType.kLeftArm) worn = sm:HasSkinPart(CS.SkinPartType.kLeftArm)");
        Assert.False(Global<bool>("worn"));
        Assert.Null(skins.transform.Find("skin_manager/arm_left_skin"));
    }

    [Fact]
    public void LoadFXKeepsOneEffectAtItsPartsBone()
    {
        StartWithSkins();
        SkinManager skins = Character();
        Lua("sm:LoadSkeleton('Assets/skin/skeleton.prefab')");

        // The effect goes under the skeleton bone of its part.
        Lua("sm:LoadFX(CS.SkinPartType.kHead, 'Assets/fx/fire.prefab')");
        Transform fire = skins.skeleton_bone_dict_[SkinPartType.kHead].Find("fire");
        Assert.NotNull(fire);
        Lua("sm:LoadFX(CS.SkinPartType.kLeftHand, 'Assets/fx/spark.prefab')");
        Lua("fx = sm:GetSaveFXAssetName()", 0);

        // Loading a second effect destroys the first, and a destroyed object compares equal to
        // null.
        Assert.True(fire == null);
        Transform spark = skins.skeleton_bone_dict_[SkinPartType.kLeftHand].Find("spark");
        Assert.NotNull(spark);
        Assert.Equal(new List<string> { "Assets/fx/spark.prefab" }, Global<List<string>>("fx"));
        // ClearFx destroys the kept effect and empties the saved list.
        Lua("sm:ClearFx() fx = sm:GetSaveFXAssetName()", 0);
        Assert.True(spark == null);
        Assert.Empty(Global<List<string>>("fx"));
    }

    [Fact]
    public void AFailedSkinPartLoadLeavesThePartFree()
    {
        StartWithSkins();
        SkinManager skins = Character();
        // none.prefab does not exist. The failed load must not leave the head marked as loading,
        // or the next add would be refused.
        Lua("sm:LoadSkeleton('Assets/skin/skeleton.prefab') sm:AddSkinPart(CS.SkinPartType.kHead, 'Assets/skin/none.prefab')");

        Lua("added = sm:AddSkinPart(CS.SkinPartType.kHead, 'Assets/skin/head_a.prefab')");
        Assert.True(Global<bool>("added"));
        Assert.True(skins.HasSkinPart(SkinPartType.kHead));
    }

    [Fact]
    public void TheColourMaterialRecoloursTheCharacterWhenItExists()
    {
        StartWithSkins();
        SkinManager skins = Character();
        Material first = skins.GetComponent<CharacterInformation>().GetCharMaterial();

        // A missing colour file leaves the current material in place and logs the path.
        Lua("sm:SetLineMaterialDir('Assets/colors') sm:SetColorMaterial('blue')");
        Assert.Same(first, skins.GetComponent<CharacterInformation>().GetCharMaterial());
        Assert.True(GameRun.Logged("line skin mat assert not exist : Assets/colors/blue.mat"));

        // red.mat replaces the material with one named after the file and coloured from its three
        // numbers.
        Lua("sm:SetColorMaterial('red')");
        Material red = skins.GetComponent<CharacterInformation>().GetCharMaterial();
        Assert.Equal("red", red.name);
        Assert.Equal(Color.red, red.color);
    }

    [Fact]
    public void AnOutfitIsKeptAndPutOnBeforeAndAfterTheSkeletonLoads()
    {
        StartWithSkins();
        SkinManager skins = Character();
        // LoadWear before the skeleton is kept and put on once the skeleton loads. Types pair with
        // names by position: 3 with arm_a, 1 with head_a, the '0' at '|' unused, and the 1 after
        // '|' with fire, which lands on the head.
        Lua(@"sm:SetLineMaterialDir('Assets/colors')
              sm:LoadWear('red', { '3', '1', '0', '1' }, { 'Assets/skin/arm_a.prefab', 'Assets/skin/head_a.prefab', '|', 'Assets/fx/fire.prefab' })
              sm:LoadSkeleton('Assets/skin/skeleton.prefab')", 5);
        // types and names are read after the first outfit is on. The second outfit wears arm_b and
        // puts spark on part 11, the left leg, while the head, deleted before it, stays off.
        Lua(@"types = sm:GetSaveSkinPartType() names = sm:GetSaveSkinAssetName()
              fx_types = sm:GetSaveFXPartType() fx = sm:GetSaveFXAssetName()
              sm:SaveWear()
              sm:DelSkinPart(CS.SkinPartType.kHead)
              sm:LoadWear('red', { '3', '0', '11' }, { 'Assets/skin/arm_b.prefab', '|', 'Assets/fx/spark.prefab' })", 5);

        Assert.Equal(new List<int> { 3, 1 }, Global<List<int>>("types"));
        Assert.Equal(new List<string> { "Assets/skin/arm_a.prefab", "Assets/skin/head_a.prefab" }, Global<List<string>>("names"));
        Assert.Equal(new List<int> { 1 }, Global<List<int>>("fx_types"));
        Assert.Equal(new List<string> { "Assets/fx/fire.prefab" }, Global<List<string>>("fx"));
        Assert.Equal(Color.red, skins.GetComponent<CharacterInformation>().GetCharMaterial().color);
        Assert.Equal("Assets/skin/arm_b.prefab", skins.skin_part_dict_[SkinPartType.kLeftArm].GetSkinAssetName());
        Assert.NotNull(skins.skeleton_bone_dict_[SkinPartType.kLeftLeg].Find("spark"));
        Assert.False(skins.HasSkinPart(SkinPartType.kHead));

        // RestoreWear puts back what SaveWear kept: arm_a, the head and fire.
        Lua("sm:RestoreWear()", 5);
        Assert.True(skins.HasSkinPart(SkinPartType.kHead));
        Assert.Equal("Assets/skin/arm_a.prefab", skins.skin_part_dict_[SkinPartType.kLeftArm].GetSkinAssetName());
        Assert.NotNull(skins.skeleton_bone_dict_[SkinPartType.kHead].Find("fire"));
    }
}
