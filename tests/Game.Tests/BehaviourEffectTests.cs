/*
 * Checks effect behaviours on bare GameObjects, one component at a time. Each test starts with
 * GameRun.StartWithPatch, adds only what the behaviour needs and steps the game with
 * EngineLoop.Frame, passing a time step in seconds where timing matters. A destroyed object is
 * detected with Unity's == null, which is true once it is destroyed even while the reference
 * remains.
 */
using UnityEngine;
using Xunit;

public class BehaviourEffectTests
{
    [Fact]
    public void ScreenShakePushesTheRigSpringsItBackAndVibratesOnlyWhenOn()
    {
        GameRun.StartWithPatch();
        GameObject rig = new GameObject("camera rig");
        Rigidbody body = rig.AddComponent<Rigidbody>();
        ScreenshakeHandler shake = rig.AddComponent<ScreenshakeHandler>();
        rig.transform.rotation = Quaternion.Euler(0, 60, 0);
        EngineLoop.Frame();
        Assert.True(body.angularVelocity.y > 0);

        int vibrations = Handheld.vibrations;
        // The shake (3,0,4) has length 5; it is expected to set velocity (0,0,25) at once and not
        // vibrate.
        shake.AddShake(new Vector3(3, 0, 4));
        Assert.Equal(new Vector3(0, 0, 25), body.velocity);
        Assert.Equal(vibrations, Handheld.vibrations);

        body.velocity = Vector3.zero;
        // With screen shake off and phone shake on, the same shake must leave the body still and
        // add one vibration.
        ScreenshakeHandler.Instance.TurnOnScreenShake(false);
        ScreenshakeHandler.Instance.TurnOnPhoneShake(true);
        shake.AddShake(new Vector3(3, 0, 4));
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Equal(vibrations + 1, Handheld.vibrations);
    }

    [Fact]
    public void TheBeamStretchesToWhatTheRayHits()
    {
        GameRun.StartWithPatch();
        GameObject wall = new GameObject("wall");
        wall.transform.position = new Vector3(0, 0, 10);
        // The beam at the origin faces the wall, whose box spans z 9 to 11, so the beam is
        // expected to stretch to the near face at 9.
        wall.AddComponent<BoxCollider>().size = new Vector3(4, 4, 2);
        GameObject beam = new GameObject("beam");
        RayCast ray = beam.AddComponent<RayCast>();
        ray.mask = 1;
        beam.AddComponent<SetScaleByRayCast>();

        EngineLoop.Frame();
        Assert.True(ray.hitSomething);
        Assert.Equal(9f, beam.transform.localScale.z, 4);

        // Mask 1 holds only layer 0, so on layer 8 the wall is missed and the beam is expected at
        // 50.
        wall.layer = 8;
        EngineLoop.Frame();
        Assert.False(ray.hitSomething);
        Assert.Equal(50f, beam.transform.localScale.z);
    }

    [Fact]
    public void AStickyObjectSticksToTheBodyHit()
    {
        GameRun.StartWithPatch();
        GameObject arrow = new GameObject("arrow");
        arrow.AddComponent<StickyObject>();
        GameObject torso = new GameObject("torso");
        torso.transform.position = new Vector3(0, 5, 0);
        SpawnStickyObject spawner = new GameObject("bow").AddComponent<SpawnStickyObject>();
        spawner.stickyObject = arrow;

        // The hit (0,6,1) minus the torso at (0,5,0) gives the clone's expected local position
        // (0,1,1) under the torso.
        spawner.Hit(new Vector3(0, 6, 1), Quaternion.identity, torso.AddComponent<Rigidbody>(), null);

        Transform stuck = torso.transform.GetChild(0);
        Assert.Equal("arrow(Clone)", stuck.name);
        Assert.Equal(new Vector3(0, 1, 1), stuck.localPosition);
    }

    [Fact]
    public void RemoveAfterSecondsDestroysWhenTheTimeRunsOut()
    {
        GameRun.StartWithPatch();
        GameObject shell = new GameObject("shell");
        shell.AddComponent<RemoveAfterSeconds>().time = 0.5f;
        // With time 0.5, the shell is expected alive at 0.5 s and gone at 0.75 s.
        EngineLoop.Frame(0.25f);
        EngineLoop.Frame(0.25f);
        Assert.False(shell == null);
        EngineLoop.Frame(0.25f);
        Assert.True(shell == null);
    }

    [Fact]
    public void ShrinkOverTimeScalesDownThenDestroys()
    {
        GameRun.StartWithPatch();
        GameObject smoke = new GameObject("smoke");
        smoke.transform.localScale = new Vector3(2, 2, 2);
        smoke.AddComponent<ShrinkOverTime>();
        // Scale 2 is expected to drop to 1.5 in one 0.25 s step, and the object to be gone after
        // 1.25 s.
        EngineLoop.Frame(0.25f);
        Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), smoke.transform.localScale);
        for (int i = 0; i < 4; i++)
        {
            EngineLoop.Frame(0.25f);
        }
        Assert.True(smoke == null);
    }

    [Fact]
    public void RemoveAITurnsOffCollidersThenDestroys()
    {
        GameRun.StartWithPatch();
        GameObject enemy = new GameObject("enemy");
        GameObject leg = new GameObject("leg");
        leg.transform.SetParent(enemy.transform);
        BoxCollider collider = leg.AddComponent<BoxCollider>();
        enemy.AddComponent<RemoveAI>();

        // In 1 s steps the colliders are expected on at 2 s, off at 3 s, and the enemy gone at 5
        // s.
        EngineLoop.Frame(1f);
        EngineLoop.Frame(1f);
        Assert.True(collider.enabled);
        EngineLoop.Frame(1f);
        Assert.False(collider.enabled);
        EngineLoop.Frame(1f);
        EngineLoop.Frame(1f);
        Assert.True(enemy == null);
    }

    [Fact]
    public void ScalerGrowsBySpeedPerSecond()
    {
        GameRun.StartWithPatch();
        GameObject blast = new GameObject("blast");
        blast.AddComponent<Scaler>().speed = 2;
        // From the default scale 1, speed 2 over 0.5 s gives 1 + 2 × 0.5 = 2 on each axis.
        EngineLoop.Frame(0.5f);
        Assert.Equal(new Vector3(2, 2, 2), blast.transform.localScale);
    }

    [Fact]
    public void SetChildrenFreeFreesTheChildrenOfARootOrWhereAllowed()
    {
        GameRun.StartWithPatch();
        GameObject debris = new GameObject("debris");
        GameObject piece = Child("piece", debris);
        GameObject held = Child("held", piece);
        GameObject shard = Child("shard", debris);
        GameObject chip = Child("chip", shard);
        piece.AddComponent<SetChildrenFree>();
        shard.AddComponent<SetChildrenFree>().allowForParent = true;
        debris.AddComponent<SetChildrenFree>();

        // Expected after one frame: root debris frees its children and is destroyed; shard,
        // allowed for a parent, frees chip and is destroyed; piece has a parent without that
        // allowance, so held stays.
        EngineLoop.Frame();

        Assert.True(debris == null);
        Assert.True(shard == null);
        Assert.Null(piece.transform.parent);
        Assert.Null(chip.transform.parent);
        Assert.Same(piece.transform, held.transform.parent);
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    [Fact]
    public void SetRigidbodySettingsSetsTheMaximumSpin()
    {
        GameRun.StartWithPatch();
        GameObject wheel = new GameObject("wheel");
        Rigidbody body = wheel.AddComponent<Rigidbody>();
        wheel.AddComponent<SetRigidbodySettings>().maxAngular = 50;
        EngineLoop.Frame();
        Assert.Equal(50f, body.maxAngularVelocity);
    }
}
