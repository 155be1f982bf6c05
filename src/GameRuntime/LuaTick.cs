/*
 * Wraps a Lua tick function id as a GameTick whose OnTick passes that id to the Lua "TickSystem"
 * table. Each instance takes an id from a static counter and is recorded in a static dictionary,
 * so Lua can later destroy it by id through DestroyLuaTick.
 */
using GameFramework;
using System.Collections.Generic;
using XLua;

namespace GameRuntime
{
    public class LuaTick : GameTick
    {
        public LuaTick(uint func_id)
        {
            func_id_ = func_id;
            // Pre-increment means the first id issued is 1, so 0 is never handed out by this
            // counter.
            lua_tick_id_ = ++s_next_lua_tick_id_;
            s_tick_dict_.Add(lua_tick_id_, this);
        }

        public override void OnTick()
        {
            LuaEnv lua_env = GameEntry.Lua.GetLuaEnv();
            { 
                ILuaTickManager lua_tick_manager = lua_env.Global.Get<ILuaTickManager>("TickSystem");
                lua_tick_manager.OnTick(func_id_);
            }
        }

        public uint GetLuaTickID()
        {
            return lua_tick_id_;
        }

        /// <summary>
        /// Unknown or already destroyed ids are ignored; a known one leaves the dictionary before
        /// Kill is called.
        /// </summary>
        public static void DestroyLuaTick(uint lua_tick_id)
        {
            LuaTick lua_tick;
            if (s_tick_dict_.TryGetValue(lua_tick_id, out lua_tick))
            {
                ITickSystem tick_system = GameModuleManager.GetModule<ITickSystem>();
                s_tick_dict_.Remove(lua_tick_id);
                lua_tick.Kill();
            }
        }

        static uint s_next_lua_tick_id_ = 0;
        static Dictionary<uint, LuaTick> s_tick_dict_ = new Dictionary<uint, LuaTick>();

        uint func_id_;
        uint lua_tick_id_;
    }
}
