/*
 * Drives input-facing components and checks what they expose: a touch stick's ring material after
 * frames and, from Lua, the InControl input manager and input module, a DOTween ease setter,
 * ShrinkOverTime and the InputType enum. Each test first starts the game with an empty patch
 * through GameRun.StartWithPatch, which also sets up the Lua environment the script runs in.
 */
using DG.Tweening;
using InControl;
using UnityEngine;
using Xunit;

public class BehaviourInputTests
{
    [Fact]
    public void TheTouchStickLightsTheSectorAroundItsDirection()
    {
        GameRun.StartWithPatch();
        new GameObject("player").AddComponent<Controller>();
        GameObject stick = new GameObject("stick");
        TouchStickControl control = stick.AddComponent<TouchStickControl>();
        stick.AddComponent<operation_direction>().material = new Material(Shader.Find("Touch/Ring"));

        control.Value = new Vector2(0.5f, 1f);
        EngineLoop.Frame();
        Material ring = control.ring.spriteRenderer.material;
        // The expected angles are 26.565°, the angle of (0.5, 1) from the y axis, minus and plus
        // 45°. The lower one, -18.435°, is wrapped to 341.565° by adding 360, and the third
        // argument compares to two decimals.
        Assert.Equal(341.565f, ring.GetFloat("_angle1"), 2);
        Assert.Equal(71.565f, ring.GetFloat("_angle2"), 2);
        Assert.Equal(1, ring.GetInt("_active"));

        // A deflection of about 0.057 in length turns the ring off, read from the same material
        // fetched above.
        control.Value = new Vector2(0.04f, -0.04f);
        EngineLoop.Frame();
        Assert.Equal(0, ring.GetInt("_active"));
    }

    [Fact]
    public void LuaReachesInputTweenAndShrinkMembers()
    {
        GameRun.StartWithPatch();
        GameRun.Env.DoString(@"
            local im = CS.InControl.InputManager
            attached = 0
            local count = function(device) attached = attached + 1 end
            im.OnDeviceAttached('+', count)
            im.Reload()
            local device = CS.InControl.InputDevice()
            device.AnyButtonIsPressed = true
            im.AttachDevice(device)
            im.OnDeviceAttached('-', count)
            local second = CS.InControl.InputDevice()
            im.AttachDevice(second)
            active = im.ActiveDevice == second and im.Devices.Count == 2 and im.AnyButtonIsPressed()
            im.Enabled = false

            local go = CS.UnityEngine.GameObject('ui')
            local module = go:AddComponent(typeof(CS.InControl.InControlInputModule))
            module.submitButton = CS.InControl.InControlInputModule.Button.Action3
            CS.InControl.InControlInputModule.IsStartTick = true
            module_device = module.Device == im.ActiveDevice and module:ShouldActivateModule()

            local tweener = CS.DG.Tweening.Tweener()
            CS.DGTweenImpl.SetEase(tweener, CS.DG.Tweening.Ease.OutBack)
            ease = tweener.easeType
            shrink = go:AddComponent(typeof(CS.ShrinkOverTime))
            shrink.secondsToShrink = 2.5
            keyboard = CS.InputType.Keyboard");

        // The Lua chunk left its results as globals. attached is 1 because the handler was removed
        // before the second device was attached, and AnyButtonIsPressed comes from the first
        // device's flag.
        XLua.LuaTable g = GameRun.Env.Global;
        Assert.Equal(1, g.Get<int>("attached"));
        Assert.True(g.Get<bool>("active"));
        Assert.False(InputManager.Enabled);
        Assert.True(g.Get<bool>("module_device"));
        ShrinkOverTime shrink = g.Get<ShrinkOverTime>("shrink");
        Assert.Equal(2.5f, shrink.secondsToShrink);
        Assert.Equal(InControlInputModule.Button.Action3, shrink.GetComponent<InControlInputModule>().submitButton);
        Assert.True(InControlInputModule.IsStartTick);
        Assert.Equal((int)Ease.OutBack, g.Get<int>("ease"));
        Assert.Equal((int)InputType.Keyboard, g.Get<int>("keyboard"));
        // InputManager.Enabled is static and outlives this test, so it is set back for the tests
        // that run after it.
        InputManager.Enabled = true;
    }
}
