/*
 * Builds characters by hand as the game spawns them and checks how the body-part behaviours react,
 * frame by frame, to facing, head height, death, material and damage. Each test first calls
 * GameRun.StartWithPatch, then builds objects, then advances the game with EngineLoop.Frame,
 * sometimes with a time step, and reads the results off Unity components. Parts hang under the
 * character root, and the tests expect them to follow that root's CharacterInformation, whose
 * material most tests change between frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BehaviourCharacterTests
{
    static Material Coloured(Color color)
    {
        return new Material(Shader.Find("Sprites/Default")) { color = color };
    }

    static GameObject Part(string name, GameObject parent)
    {
        GameObject part = new GameObject(name);
        part.transform.SetParent(parent.transform);
        return part;
    }

    /// <summary>A character root in its colour, as the game spawns one.</summary>
    static CharacterInformation Character(Color color)
    {
        GameObject character = new GameObject("character");
        character.AddComponent<Controller>();
        character.AddComponent<HealthHandler>();
        CharacterInformation info = character.AddComponent<CharacterInformation>();
        info.SetCharMaterial(Coloured(color));
        return info;
    }

    [Fact]
    public void RotationTurnsTheHipOneWayForEachFacing()
    {
        GameRun.StartWithPatch();
        CharacterInformation info = Character(Color.red);
        Rotation rotation = info.gameObject.AddComponent<Rotation>();
        rotation.rotationForce = 100;
        GameObject hip = Part("hip", info.gameObject);
        hip.AddComponent<Hip>();
        Rigidbody body = hip.AddComponent<Rigidbody>();
        // With the hip yawed 30°, the test expects a positive y spin when facing right and exactly
        // its negative, to 4 decimals, when facing left.
        hip.transform.rotation = Quaternion.Euler(0, 30, 0);

        rotation.lookingRight = true;
        EngineLoop.Frame();
        float right = body.angularVelocity.y;
        // Clearing the spin leaves the second reading to the left-facing frame alone.
        body.angularVelocity = Vector3.zero;
        rotation.lookingRight = false;
        EngineLoop.Frame();

        Assert.True(right > 0);
        Assert.Equal(-right, body.angularVelocity.y, 4);
    }

    [Fact]
    public void PartAnimationSetsStandAndDeadFromTheHeadAndTheCharacter()
    {
        GameRun.StartWithPatch();
        CharacterInformation info = Character(Color.red);
        GameObject head = Part("head", info.gameObject);
        head.AddComponent<Head>();
        GameObject body = Part("body", info.gameObject);
        Animator animator = body.AddComponent<Animator>();
        body.AddComponent<PartAnimation>();

        EngineLoop.Frame();
        Assert.True(animator.GetBool("stand"));
        Assert.False(animator.GetBool("dead"));

        // Head and body began at the origin, which counts as standing; raising the head one unit
        // is expected to clear stand, and death to set both stand and dead.
        head.transform.position += new Vector3(0, 1, 0);
        EngineLoop.Frame();
        Assert.False(animator.GetBool("stand"));

        info.isDead = true;
        EngineLoop.Frame();
        Assert.True(animator.GetBool("stand"));
        Assert.True(animator.GetBool("dead"));
    }

    [Fact]
    public void LimbLinesFollowTheCharacterMaterialAndFlashAfterDamage()
    {
        GameRun.StartWithPatch();
        CharacterInformation info = Character(Color.red);
        Material red = info.GetCharMaterial();
        GameObject arm = Part("arm", info.gameObject);
        // With the hand at (1,4,5), the second line point is expected at (0,4,5): the hand's y and
        // z with x at 0.
        arm.transform.position = new Vector3(1, 2, 3);
        GameObject hand = Part("hand", arm);
        hand.transform.position = new Vector3(1, 4, 5);
        LineRenderer line = Part("line", info.gameObject).AddComponent<LineRenderer>();
        SetLinePositions positions = line.gameObject.AddComponent<SetLinePositions>();
        positions.transforms = new[] { arm.transform, hand.transform };
        positions.dmgMat = Coloured(Color.white);

        EngineLoop.Frame();
        Assert.Same(red, line.sharedMaterial);
        Assert.Equal(new Vector3(0, 4, 5), line.GetPosition(1));

        Material blue = Coloured(Color.blue);
        info.SetCharMaterial(blue);
        EngineLoop.Frame();
        Assert.Same(blue, line.sharedMaterial);

        // Zeroing sinceDamage is expected to show dmgMat for one frame only; the next frame, and
        // one after a 0.2 step, show the character's material again.
        info.GetComponent<HealthHandler>().sinceDamage = 0;
        EngineLoop.Frame();
        Assert.Same(positions.dmgMat, line.sharedMaterial);
        EngineLoop.Frame();
        Assert.Same(blue, line.sharedMaterial);
        EngineLoop.Frame(0.2f);
        EngineLoop.Frame();
        Assert.Same(blue, line.sharedMaterial);
    }

    [Fact]
    public void ALineOfACharacterWithoutMaterialKeepsItsOwnAndGoesCleanly()
    {
        GameRun.StartWithPatch();
        GameObject character = new GameObject("character");
        character.AddComponent<CharacterInformation>();
        LineRenderer line = Part("line", character).AddComponent<LineRenderer>();
        Material own = Coloured(Color.black);
        line.sharedMaterial = own;
        line.gameObject.AddComponent<SetLinePositions>().transforms = new Transform[0];
        EngineLoop.Frame();

        // Destroying the root also removes the line under it; that frame must not log the handler
        // message.
        Object.Destroy(character);
        EngineLoop.Frame();

        Assert.Same(own, line.sharedMaterial);
        Assert.False(GameRun.Logged("not exists specified handler"));
    }

    [Fact]
    public void TheImageFollowsItsOwnCharactersColour()
    {
        GameRun.StartWithPatch();
        CharacterInformation info = Character(Color.red);
        GameObject badge = Part("badge", info.gameObject);
        Image image = badge.AddComponent<Image>();
        badge.AddComponent<SetImageColor>();
        // This is checked before any frame runs, so the colour must be set as the component is
        // added.
        Assert.Equal(Color.red, image.color);

        // A second, green character must leave the image of the red one as it is.
        Character(Color.green);
        EngineLoop.Frame();
        Assert.Equal(Color.red, image.color);

        info.SetCharMaterial(Coloured(Color.blue));
        EngineLoop.Frame();
        Assert.Equal(Color.blue, image.color);
    }
}
