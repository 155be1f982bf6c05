/*
 * Forwards framework events to Lua. Each subscribed event id routes to EventHandler, which stores
 * the event args and sender in static fields and then passes only the event id to a Lua
 * EventManager object. Lua handlers can read the full args through LastEventArgs and LastSender
 * until Update clears them.
 */
using System;
using System.Collections.Generic;
using GameFramework;
using GameFramework.Event;
using UnityEngine;
using XLua;

namespace GameRuntime
{
    public static class EventProxy
    {
        private static GameEventArgs last_event_args_ = null;
        private static object last_sender_;
        public static GameEventArgs LastEventArgs => last_event_args_;
        public static object LastSender => last_sender_;

        /// <summary>
        /// Looked up once from the Lua global "EventManager" on the first handled event, then
        /// reused.
        /// </summary>
        private static ILuaEventManager lua_event_manager_;
        // lua事件 缓存
        // LuaEventID->C#ID映射
        private static Dictionary<int, int> even_lua_cs_id_mapping_;
        // C#ID->LuaEventID映射
        private static Dictionary<int, int> even_cs_lua_id_mapping_;

        public static void Init()
        {
        }

        /// <summary>订阅C#事件,事件由C#分发到lua</summary>
        public static void Subscribe(int event_id)
        {
            GameEntry.Event.Subscribe(event_id, EventHandler);
        }

        /// <summary>取消C#分发</summary>
        public static void Unsubscribe(int event_id)
        {
            GameEntry.Event.Unsubscribe(event_id, EventHandler);
        }

        public static void EventHandler(object sender, GameEventArgs e)
        {
            // Stored before firing because FireFromCSharp receives only the id, so Lua reads the
            // args from here.
            last_event_args_ = e;
            last_sender_ = sender;

            if (lua_event_manager_ == null)
            {
                lua_event_manager_ = GameEntry.Lua.GetLuaEnv().Global.Get<ILuaEventManager>("EventManager");
            }

            lua_event_manager_.FireFromCSharp(e.ID);
        }

        /// <summary>
        /// After this call LastEventArgs and LastSender return null.
        /// </summary>
        public static void Update()
        {
            last_event_args_ = null;
            last_sender_ = null;
        }
    }
}
