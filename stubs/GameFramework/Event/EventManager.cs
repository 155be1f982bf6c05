// Stand-in for the game framework library: the event pool, handlers by event id.
using System;
using System.Collections.Generic;

namespace GameFramework.Event
{
    internal sealed class EventManager : GameModule, IEventManager
    {
        private readonly Dictionary<int, List<EventHandler<GameEventArgs>>> m_Handlers = new Dictionary<int, List<EventHandler<GameEventArgs>>>();

        public void Subscribe(int id, EventHandler<GameEventArgs> handler)
        {
            if (handler == null)
            {
                throw new GameException("Event handler is invalid.");
            }

            if (!m_Handlers.TryGetValue(id, out List<EventHandler<GameEventArgs>> handlers))
            {
                handlers = new List<EventHandler<GameEventArgs>>();
                m_Handlers.Add(id, handlers);
            }
            handlers.Add(handler);
        }

        public void Unsubscribe(int id, EventHandler<GameEventArgs> handler)
        {
            if (!m_Handlers.TryGetValue(id, out List<EventHandler<GameEventArgs>> handlers) || !handlers.Remove(handler))
            {
                throw new GameException(string.Format("Event '{0}' not exists specified handler.", id));
            }
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        }

        internal override void Shutdown()
        {
            m_Handlers.Clear();
        }
    }
}
