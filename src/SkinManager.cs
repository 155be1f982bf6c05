/*
 * Dresses a character from assets loaded asynchronously: a skeleton prefab, one skin mesh per body
 * part, a single effect attached to a bone, and a line-colour material handed to
 * CharacterInformation. Awake finds the physics bones, and Update copies their pose onto the
 * loaded skeleton every frame; every SkinPart reuses that skeleton's bones. Outfits passed to
 * LoadWear before the skeleton arrives are queued in the _pre dictionaries and replayed by
 * LoadSkeletonSuccess. SaveWear and RestoreWear reuse the same dictionaries as a snapshot of the
 * current outfit, and pending skin loads are tracked per part so each part has at most one load in
 * flight.
 */
using System.Collections.Generic;
using UnityEngine;
using GameFramework.Resource;
using GameFramework;

public class SkinManager : MonoBehaviour
{
    /// <summary>
    /// Sibling component read by UpdateSkeletonTransform to choose the left-facing or right-facing
    /// rotation offsets.
    /// </summary>
    private Rotation rotation_ = null;

    /// <summary>
    /// Pairs a loaded skin prefab with its asset name; one is kept per part in res_part_dict_ so
    /// GenerateCombine can instantiate it again.
    /// </summary>
    public class SkinRes
    {
        public SkinRes(string skin_asset_name, GameObject go)
        {
            this.SkinAssetName = skin_asset_name;
            this.ResGo = go;
        }

        public string SkinAssetName { get; set; }
        public GameObject ResGo { get; set; }
    }

    public Dictionary<SkinPartType, SkinPart> skin_part_dict_ = null;
    public Dictionary<SkinPartType, FxPart> fx_part_dict_ = null;

    /// <summary>
    /// Both dictionaries are keyed by part type with the same key for the same bone name;
    /// UpdateSkeletonTransform relies on that to pair each skeleton bone with its physics bone.
    /// </summary>
    public Dictionary<SkinPartType, Transform> physics_bone_dict_ = null;
    public Dictionary<SkinPartType, Transform> skeleton_bone_dict_ = null;

    /// <summary>
    /// Latest loaded prefab per part, replaced on each successful load and read only by
    /// GenerateCombine.
    /// </summary>
    public Dictionary<SkinPartType, SkinManager.SkinRes> res_part_dict_ = null;

    /// <summary>
    /// Parts whose skin asset is still loading, mapped to the requested asset name; an entry makes
    /// AddSkinPart refuse that part until the load succeeds or fails.
    /// </summary>
    public Dictionary<SkinPartType, string> loading_part_asset_name_dict_ = null;

    public GameObject skeleton_ = null;
    LoadAssetCallbacks load_skin_asset_callbacks_ = null;

    GameObject skin_root_ = null;

    /// <summary>
    /// Line colour currently applied; SetColorMaterial compares against it to skip repeated
    /// requests.
    /// </summary>
    public string color_material_name_ = "";
    string line_materials_dir_ = null;

    CharacterInformation char_info_ = null;

    /// <summary>
    /// Queued or saved outfit: filled by LoadWear before the skeleton exists and by SaveWear, then
    /// read back by LoadSkeletonSuccess and RestoreWear.
    /// </summary>
    public string color_material_name_pre = "";
    public Dictionary<SkinPartType, string> skin_part_dict_pre;
    public Dictionary<SkinPartType, string> fx_part_dict_pre;

    /// <summary>
    /// Set once the skeleton is instantiated; LoadWear checks it to decide between queuing and
    /// applying.
    /// </summary>
    private bool isInitSkeleton;

    void Awake()
    {
        this.color_material_name_ = string.Empty;
        this.color_material_name_pre = string.Empty;

        this.rotation_ = this.GetComponent<Rotation>();
        char_info_ = this.GetComponent<CharacterInformation>();

        // Holds every SkinPart mesh; the world position is zeroed after parenting to the
        // character.
        this.skin_root_ = new GameObject();
        this.skin_root_.transform.parent = this.transform;
        this.skin_root_.transform.position = Vector3.zero;
        this.skin_root_.name = "skin_manager";

        this.res_part_dict_ = new Dictionary<SkinPartType, SkinRes>();
        this.skin_part_dict_ = new Dictionary<SkinPartType, SkinPart>();
        this.fx_part_dict_ = new Dictionary<SkinPartType, FxPart>();
        this.physics_bone_dict_ = new Dictionary<SkinPartType, Transform>();
        this.skeleton_bone_dict_ = new Dictionary<SkinPartType, Transform>();
        this.loading_part_asset_name_dict_ = new Dictionary<SkinPartType, string>();
        this.skin_part_dict_pre = new Dictionary<SkinPartType, string>();
        this.fx_part_dict_pre = new Dictionary<SkinPartType, string>();

        // Array index i maps to part type i+1, so index 0 "head" becomes part type 1, and the same
        // i+1 and part-1 mapping is used throughout. A missing physics bone aborts Awake with an
        // exception.
        for (int i = 0; i < s_bone_name_arr_.Length; ++i)
        {
            Transform tmp = this.transform.Find(string.Format("physics_bone/{0}", s_bone_name_arr_[i]));
            if (tmp == null)
            {
                throw new GameFramework.GameException(string.Format("Can not find physics_bone/{0}", s_bone_name_arr_[i]));
            }
            this.physics_bone_dict_.Add((SkinPartType)(i + 1), tmp);
        }
        // One shared callback set serves every skin-part load, so the callbacks must work out the
        // part from their arguments.
        load_skin_asset_callbacks_ = new LoadAssetCallbacks(LoadSkinSuccess, LoadSkinFailed, null, null);
    }

    /// <summary>
    /// Bone names in part-type order, 14 entries: a SkinPartType with value n names entry n-1.
    /// </summary>
    static string[] s_bone_name_arr_ = new string[] { "head", "neck", "arm_left", "elbow_left", "hand_left",
        "arm_right", "elbow_right", "hand_right", "torso", "hip", "leg_left", "knee_left", 
        "leg_right", "knee_right"};

    /// <summary>
    /// Two orientation offsets per part, 28 entries: index 2n-2 is used when facing left and 2n-1
    /// when facing right, where n is the part type value.
    /// </summary>
    static Quaternion[] additional_rotation_arr_ = new Quaternion[] {
        Quaternion.Euler(-90, 0, 0),
        Quaternion.Euler(-90, 180, 0),
        Quaternion.Euler(-90, 0, 0),
        Quaternion.Euler(-90, 180, 0),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(0, 180, 180),
        Quaternion.Euler(-90, 0, 0),
        Quaternion.Euler(-90, 180, 0),
        Quaternion.Euler(-90, 0, 0),
        Quaternion.Euler(-90, 180, 0),
        Quaternion.Euler(-90, 180, 180),
        Quaternion.Euler(90, 180, 180),
        Quaternion.Euler(-90, 180, 180),
        Quaternion.Euler(90, 180, 180),
        Quaternion.Euler(-90, 180, 180),
        Quaternion.Euler(90, 180, 180),
        Quaternion.Euler(-90, 180, 180),
        Quaternion.Euler(90, 180, 180),
    };

    /// <summary>
    /// Only starts an asynchronous load; bones, skins and effects can attach only after
    /// LoadSkeletonSuccess runs.
    /// </summary>
    public void LoadSkeleton(string skeleton_asset_name)
    {
        GameEntry.Resource.LoadAsset(skeleton_asset_name, null, 0, new LoadAssetCallbacks(LoadSkeletonSuccess, LoadSkeletonFailed, null, null), null);
    }

    void LoadSkeletonSuccess(string asset_name, object asset, float duration, object user_data)
    {
        GameObject go = asset as GameObject;
        if (go == null)
        {
            throw new GameFramework.GameException("skeleton res object is null.");
        }
        if (this.transform == null)
        {
            throw new GameFramework.GameException("character is null.");
        }

        // The prefab is copied under the character at world origin and keeps the prefab's name.
        this.skeleton_ = Object.Instantiate(go);
        this.skeleton_.transform.parent = this.transform;
        this.skeleton_.transform.position = Vector3.zero;
        this.skeleton_.name = go.name;
        // The bone dictionary is never cleared, so a second successful skeleton load throws on the
        // duplicate keys passed to Add.
        for (int i = 0; i < s_bone_name_arr_.Length; ++i)
        {
            Transform tmp = this.skeleton_.transform.FindInChildren(s_bone_name_arr_[i]);
            if (tmp == null)
            {
                throw new GameFramework.GameException(string.Format("Can not find {0} from skeleton.", s_bone_name_arr_[i]));
            }
            skeleton_bone_dict_.Add((SkinPartType)(i + 1), tmp);
        }
        // From here on, skin parts and effects can bind to skeleton bones, so the queued outfit is
        // replayed next.
        isInitSkeleton = true;

        // The queued colour is applied only when at least one skin part was queued.
        if (skin_part_dict_pre.Count > 0)
        {
            foreach (var item in skin_part_dict_pre)
            {
                AddSkinPart(item.Key, item.Value);
            }

            SetColorMaterial(color_material_name_pre);
        }

        // Each LoadFX that succeeds replaces the previous effect, so only the queued effect whose
        // load finishes last remains.
        if (fx_part_dict_pre.Count > 0)
        {
            foreach (var item in fx_part_dict_pre)
            {
                LoadFX(item.Key, item.Value);
            }
        }
    }

    void LoadSkeletonFailed(string asset_name, GameFramework.Resource.LoadResourceStatus status, string error_message, object user_data)
    {
        GameFramework.Log.Warning("[SkinManager] load skeleton: " + asset_name + " failed");
        GameFramework.Log.Fatal(status + " " + error_message);
    }

    /// <summary>
    /// Each skeleton bone takes its physics bone's y and z with x pinned at -0.5, plus a
    /// facing-dependent offset. Example: part value 3 reads index 3*2-1 = 5 facing right and index
    /// 4 facing left. Arm and leg parts apply the offset on top of the physics rotation; head,
    /// neck, torso and hip take the offset alone and ignore the physics rotation.
    /// </summary>
    void UpdateSkeletonTransform()
    {
        // Does nothing until the skeleton has loaded.
        if (this.skeleton_bone_dict_.Count <= 0)
        {
            return;
        }
        for (SkinPartType i = SkinPartType.kHead; i <= SkinPartType.kRightKnee; ++i)
        {
            if (this.skeleton_bone_dict_.ContainsKey(i))
            {
                Transform target_bone = this.skeleton_bone_dict_[i];
                Transform physics_target_bone = this.physics_bone_dict_[i];

                target_bone.position = new Vector3(-0.5f, physics_target_bone.position.y, physics_target_bone.position.z);

                int index = (int)i * 2 - (this.rotation_.lookingRight == true ? 1 : 2);
                if ((SkinPartType.kLeftArm <= i && i <= SkinPartType.kRightHand) 
                    || (SkinPartType.kLeftLeg <= i && i <= SkinPartType.kRightKnee))
                {
                    target_bone.rotation = SkinManager.additional_rotation_arr_[index] * physics_target_bone.rotation;
                }
                else
                {
                    target_bone.rotation = SkinManager.additional_rotation_arr_[index];
                }
            }
        }
    }

    /// <summary>
    /// Runs every frame so the skeleton keeps following the physics bones.
    /// </summary>
    void Update()
    {
        UpdateSkeletonTransform();
    }

    #region FX

    /// <summary>
    /// The part travels as user data so the success callback knows which bone to attach the effect
    /// to.
    /// </summary>
    public void LoadFX(SkinPartType part, string fx_asset_name)
    {
        GameEntry.Resource.LoadAsset(fx_asset_name, null, 0, new LoadAssetCallbacks(LoadFXSuccess, LoadFXFailed, null, null), part);
    }

    void LoadFXSuccess(string asset_name, object asset, float duration, object user_data)
    {
        SkinPartType part = (SkinPartType)user_data;
        GameObject go = asset as GameObject;
        if (go == null)
        {
            throw new GameFramework.GameException("fx res object is null.");
        }
        GameObject tmp = Object.Instantiate(go);
        tmp.name = go.name;
        // Part value n names bone n-1; for example, part 1 gives "head".
        string name = SkinManager.s_bone_name_arr_[(int)part - 1];

        // All existing effects are destroyed before the new one is stored, so at most one effect
        // is held: the one whose load finished last.
        foreach (var item in fx_part_dict_.Values)
        {
            item.Destroy();
        }
        fx_part_dict_.Clear();
        fx_part_dict_[part] = new FxPart(part, tmp, asset_name, string.Empty);
        // Always matches, because name came from this same array; the effect is parented to that
        // skeleton bone with zero local offset, so skeleton_ must already be loaded.
        for (int i = 0; i < s_bone_name_arr_.Length; ++i)
        {
            if (s_bone_name_arr_[i] == name)
            {
                tmp.transform.parent = this.skeleton_.transform.FindInChildren(s_bone_name_arr_[i]).transform;
                tmp.transform.localPosition = Vector3.zero;
                tmp.transform.localRotation = Quaternion.identity;
                break;
            }
        }
    }

    void LoadFXFailed(string asset_name, GameFramework.Resource.LoadResourceStatus status, string error_message, object user_data)
    {
        GameFramework.Log.Warning("[SkinManager] load fx: " + asset_name + " failed");
        GameFramework.Log.Fatal(status + " " + error_message);
    }

    #endregion

    #region skin_part
    /// <summary>
    /// Returns true when the part already wears this asset or a new load was started. Returns false
    /// and drops the request when another load for the part is still pending.
    /// </summary>
    public bool AddSkinPart(SkinPartType part, string skin_asset_name)
    {
        SkinPart skin_part = null;
        if (this.skin_part_dict_.TryGetValue(part, out skin_part))
        {
            if (skin_part.GetSkinAssetName() == skin_asset_name)
            {
                return true;
            }
        }
        if (this.loading_part_asset_name_dict_.ContainsKey(part))
        {
            return false;
        }

        this.loading_part_asset_name_dict_.Add(part, skin_asset_name);
        // The part goes along as user data for a failed load; a loaded one is found again by
        // matching the asset name.
        GameEntry.Resource.LoadAsset(skin_asset_name, null, 0, this.load_skin_asset_callbacks_, part);
        return true;
    }

    public void DelSkinPart(SkinPartType part)
    {
        SkinPart skin_part = null;
        if (this.skin_part_dict_.TryGetValue(part, out skin_part))
        {
            this.skin_part_dict_.Remove(part);
            skin_part.Destroy();
        }
    }

    void LoadSkinSuccess(string skin_asset_name, object asset, float duration, object user_data)
    {
        GameObject go = asset as GameObject;
        if (go == null)
        {
            throw new GameFramework.GameException("skin part res object is null.");
        }

        // The part is recovered by matching the asset name against pending loads; if nothing
        // matches, an exception is thrown.
        SkinPartType part = SkinPartType.kUnknow;
        foreach (var item in this.loading_part_asset_name_dict_)
        {
            if (item.Value == skin_asset_name)
            {
                part = item.Key;
            }
        }
        if (part == SkinPartType.kUnknow)
        {
            throw new GameException("loading skin part data error.");
        }
        this.loading_part_asset_name_dict_.Remove(part);
        SkinManager.SkinRes res = null;
        // Replaces any earlier prefab for the part so that one entry per part is kept.
        if (this.res_part_dict_.TryGetValue(part, out res))
        {
            this.res_part_dict_.Remove(part);
        }
        this.res_part_dict_.Add(part, new SkinManager.SkinRes(skin_asset_name, go));
        AddSkinPart(part, go, skin_asset_name);
    }

    void LoadSkinFailed(string skin_asset_name, GameFramework.Resource.LoadResourceStatus status, string error_message, object user_data)
    {
        // Clearing the pending entry lets AddSkinPart request this part again.
        this.loading_part_asset_name_dict_.Remove((SkinPartType)user_data);
        GameFramework.Log.Warning("[SkinManager] load skin part : " + skin_asset_name + " failed");
        GameFramework.Log.Fatal(status + " " + error_message);
    }


    /// <summary>
    /// Any mesh already on the part is destroyed before the new SkinPart binds to the skeleton
    /// bones; here it is called only after a load completes.
    /// </summary>
    void AddSkinPart(SkinPartType part, GameObject part_res_go, string skin_asset_name)
    {
        SkinPart skin_part = null;
        if (this.skin_part_dict_.TryGetValue(part, out skin_part))
        {
            this.skin_part_dict_.Remove(part);
            skin_part.Destroy();
        }
        skin_part = new SkinPart(s_bone_name_arr_[(int)part - 1], this.skin_root_, this.skeleton_bone_dict_, part_res_go, 
            skin_asset_name, this.color_material_name_);
        this.skin_part_dict_.Add(part, skin_part);
    }

    public bool HasSkinPart(SkinPartType part)
    {
        return this.skin_part_dict_.ContainsKey(part);
    }

    public bool HasSkeleton()
    {
        return this.skeleton_ != null;
    }
    #endregion

    //合并 Skeleton
    void GenerateCombine()
    {
        // Builds one mesh on the skeleton from every stored part prefab, in part order. Each
        // submesh becomes its own CombineInstance, materials are appended in the same order, and
        // bones are matched to skeleton bones by name. CombineMeshes with mergeSubMeshes false
        // keeps one submesh per instance so the material list lines up, and useMatrices false
        // leaves vertices in mesh space.
        List<CombineInstance> combines = new List<CombineInstance>();
        List<Material> materials = new List<Material>();
        List<Transform> bons = new List<Transform>();

        for (SkinPartType i = SkinPartType.kHead; i <= SkinPartType.kRightKnee; ++i)
        {
            if (this.res_part_dict_.ContainsKey(i))
            {
                SkinRes res = this.res_part_dict_[i];
                GameObject go_res = res.ResGo;
                GameObject tmp = Object.Instantiate(go_res);
                SkinnedMeshRenderer skin = tmp.GetComponentInChildren<SkinnedMeshRenderer>();
                materials.AddRange(skin.materials);
                for (int j = 0; j < skin.sharedMesh.subMeshCount; ++j)
                {
                    CombineInstance combine = new CombineInstance();
                    {
                        combine.mesh = skin.sharedMesh;
                        combine.subMeshIndex = j;
                    }
                    combines.Add(combine);
                }
                // A bone with no same-named skeleton bone is skipped, so the bone list can be
                // shorter than the part's own.
                for (int j = 0; j < skin.bones.Length; ++j)
                {
                    foreach (var item in this.skeleton_bone_dict_)
                    {
                        if (item.Value.name == skin.bones[j].name)
                        {
                            bons.Add(item.Value);
                            break;
                        }
                    }

                }
                Object.DestroyImmediate(tmp);
            }
        }
        // Any earlier combined renderer is removed first, so the skeleton keeps exactly one.
        SkinnedMeshRenderer sr = this.skeleton_.GetComponent<SkinnedMeshRenderer>();
        if (sr != null)
        {
            Object.DestroyImmediate(sr);
        }
        sr = this.skeleton_.AddComponent<SkinnedMeshRenderer>();
        sr.sharedMesh = new Mesh();
        sr.sharedMesh.CombineMeshes(combines.ToArray(), false, false);
        sr.bones = bons.ToArray();
        sr.materials = materials.ToArray();
    }

    /// <summary>
    /// The stored name is updated even when ChangeLineColor returns early for an empty name or a
    /// missing asset, so the same name is not tried again.
    /// </summary>
    public void SetColorMaterial(string color_material_name)
    {
        if (this.color_material_name_ == color_material_name)
        {
            return;
        }
        this.ChangeLineColor(color_material_name);
        this.color_material_name_ = color_material_name;
    }

    public void SetLineMaterialDir(string line_materials_dir)
    {
        this.line_materials_dir_ = line_materials_dir;
    }

    void ChangeLineColor(string color_material_name)
    {
        if (string.IsNullOrEmpty(color_material_name))
        {
            return;
        }
        // For example, directory "lines" and name "red" give "lines/red.mat"; if
        // SetLineMaterialDir was never called, the null directory concatenates as empty and the
        // path becomes "/red.mat".
        string material_name = this.line_materials_dir_ + "/" + color_material_name + ".mat";
        if (!GameEntry.Resource.HasAsset(material_name))
        {
            GameFramework.Log.Warning("[SkinManager] line skin mat assert not exist : " + material_name);
            return;
        }
        GameEntry.Resource.LoadAsset(material_name, null, 0, new LoadAssetCallbacks(LoadMaterialSuccess, LoadMaterialFailed, null, null), null);
    }

    void LoadMaterialSuccess(string asset_name, object asset, float duration, object user_data)
    {
        Material material = asset as Material;
        // The material goes to CharacterInformation, not to the skin parts.
        char_info_.SetCharMaterial(material);
    }

    private void LoadMaterialFailed(string asset_name, GameFramework.Resource.LoadResourceStatus status, string error_message, object user_data)
    {
        GameFramework.Log.Warning("[SkinManager] load line mat: " + asset_name + " failed");
        GameFramework.Log.Fatal(status + " " + error_message);
    }

    /// <summary>
    /// Replays the snapshot from SaveWear on top of the current outfit: parts missing from the
    /// snapshot stay on, and AddSkinPart skips any part whose load is still pending.
    /// </summary>
    public void RestoreWear()
    {
        foreach (var item in skin_part_dict_pre.Keys)
        {
            AddSkinPart(item, skin_part_dict_pre[item]);
        }

        SetColorMaterial(color_material_name_pre);

        foreach (var item in fx_part_dict_pre.Keys)
        {
            LoadFX(item, this.fx_part_dict_pre[item]);
        }
    }

    /// <summary>
    /// Snapshots the current outfit by asset name, replacing any earlier snapshot or queued outfit.
    /// </summary>
    public void SaveWear()
    {
        color_material_name_pre = color_material_name_;

        fx_part_dict_pre.Clear();
        skin_part_dict_pre.Clear();

        foreach (var item in this.skin_part_dict_.Keys)
        {
            skin_part_dict_pre.Add(item, skin_part_dict_[item].GetSkinAssetName());
        }

        foreach (var item in this.fx_part_dict_.Keys)
        {
            fx_part_dict_pre.Add(item, this.fx_part_dict_[item].GetFxSkinAssetName());
        }
    }

    /// <summary>
    /// skinPartType and assetName are parallel lists of numeric part values and asset names; an
    /// assetName entry of "|" separates skin parts before it from effects after it, and its paired
    /// type entry is not parsed. Example: types ["3","5","x","1"] with assets
    /// ["arm","hand","|","glow"] give skins 3 to arm and 5 to hand, and effect 1 to glow. A count
    /// mismatch only logs a warning.
    /// </summary>
    public void LoadWear(string colorName, List<string> skinPartType, List<string> assetName)
    {
        if (skinPartType.Count != assetName.Count)
        {
            Debug.LogWarning(string.Format("load skinPartType {0} and assetName {1} error,count is not equal", skinPartType.Count, assetName.Count));
        }

        // Before the skeleton has loaded the outfit is only queued; the queue is applied when the
        // skeleton finishes loading.
        if (!isInitSkeleton)
        {
            // A new queue replaces any earlier one; Dictionary.Add throws if a part type repeats
            // within one section, and int.Parse throws on a non-numeric type.
            skin_part_dict_pre.Clear();
            fx_part_dict_pre.Clear();

            bool isSkin = true;

            for (int i = 0; i < assetName.Count; ++i)
            {
                if (assetName[i].Equals("|"))
                {
                    isSkin = false;
                    continue;
                }
                if (isSkin)
                    skin_part_dict_pre.Add((SkinPartType)int.Parse(skinPartType[i]), assetName[i]);
                else
                    fx_part_dict_pre.Add((SkinPartType)int.Parse(skinPartType[i]), assetName[i]);
            }

            color_material_name_pre = colorName;
            return;
        }

        // Once the skeleton exists, entries are applied directly, and existing parts that are not
        // listed stay on.
        bool isFx = false;
        for (int i = 0; i < skinPartType.Count; ++i)
        {
            if (assetName[i].Equals("|"))
                isFx = true;
            else if (isFx)
                LoadFX((SkinPartType)int.Parse(skinPartType[i]), assetName[i]);
            else
                AddSkinPart((SkinPartType)int.Parse(skinPartType[i]), assetName[i]);
        }

        SetColorMaterial(colorName);
    }

    /// <summary>
    /// Keys and Values of one dictionary enumerate in the same order, so this list pairs index by
    /// index with GetSaveSkinAssetName; the two FX getters pair the same way.
    /// </summary>
    public List<int> GetSaveSkinPartType()
    {
        List<int> typeName = new List<int>();

        foreach (var item in this.skin_part_dict_.Keys)
        {
            typeName.Add((int)item);
        }

        return typeName;
    }

    public List<int> GetSaveFXPartType()
    {
        List<int> typeName = new List<int>();
        foreach (var item in this.fx_part_dict_.Keys)
        {
            typeName.Add((int)item);
        }
        return typeName;
    }

    public List<string> GetSaveFXAssetName()
    {
        List<string> assetName = new List<string>();
        foreach (var item in this.fx_part_dict_.Values)
        {
            assetName.Add(item.GetFxSkinAssetName());
        }
        return assetName;
    }

    public List<string> GetSaveSkinAssetName()
    {
        List<string> assetName = new List<string>();

        foreach (var item in this.skin_part_dict_.Values)
        {
            assetName.Add(item.GetSkinAssetName());
        }
        return assetName;
    }

    /// <summary>
    /// Removes every effect and leaves skin parts untouched.
    /// </summary>
    public void ClearFx()
    {

        foreach (var item in this.fx_part_dict_.Values)
        {
            item.Destroy();
        }
        fx_part_dict_.Clear();
    }
}
