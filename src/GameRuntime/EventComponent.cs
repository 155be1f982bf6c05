using System;
using GameFramework;
using GameFramework.Event;
using UnityEngine;

namespace GameRuntime
{
    /// <summary>
    /// Game events by id, on the framework's event pool.
    /// </summary>
    [DisallowMultipleComponent]
    public class EventComponent : GameComponent
    {
        private IEventManager event_manager_ = null;

        void Awake()
        {
            event_manager_ = GameModuleManager.GetModule<IEventManager>();
        }

        public void Subscribe(int id, EventHandler<GameEventArgs> handler)
        {
            event_manager_.Subscribe(id, handler);
        }

        public void Unsubscribe(int id, EventHandler<GameEventArgs> handler)
        {
            event_manager_.Unsubscribe(id, handler);
        }

        /// <summary>
        /// The event reaches its handlers on the next frame.
        /// </summary>
        public void Fire(object sender, GameEventArgs e)
        {
            event_manager_.Fire(sender, e);
        }
    }
}
