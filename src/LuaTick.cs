/*
 * Static entry points marked callable from Lua: RegLuaTick creates a LuaTick, adds it to the tick
 * system with its interval and name, and returns its id, which UnRegLuaTick passes to
 * DestroyLuaTick.
 */
using XLua;

[LuaCallCSharp(GenFlag.No)]
public static class LuaTick
{
    public static uint RegLuaTick(uint func_id, uint interval, string tick_name)
    {
        GameFramework.ITickSystem system = GameFramework.GameModuleManager.GetModule<GameFramework.ITickSystem>();
        GameRuntime.LuaTick lua_tick = new GameRuntime.LuaTick(func_id);
        system.AddTick(lua_tick, interval, tick_name);
        return lua_tick.GetLuaTickID();
    }

    public static void UnRegLuaTick(uint lua_tick_id)
    {
        GameRuntime.LuaTick.DestroyLuaTick(lua_tick_id);
    }

}
