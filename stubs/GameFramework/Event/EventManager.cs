// Stand-in for the game framework library: the event pool, handlers by event id; a fired event
// waits for the next update.
using System;
using System.Collections.Generic;

namespace GameFramework.Event
{
    internal sealed class EventManager : GameModule, IEventManager
    {
        private readonly Dictionary<int, List<EventHandler<GameEventArgs>>> m_Handlers = new Dictionary<int, List<EventHandler<GameEventArgs>>>();
        private readonly Queue<KeyValuePair<object, GameEventArgs>> m_Events = new Queue<KeyValuePair<object, GameEventArgs>>();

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
            // A handler added twice for one id is kept twice here, so it runs twice per event; the
            // library's event manager does not allow duplicate handlers and throws instead.
            handlers.Add(handler);
        }

        public void Unsubscribe(int id, EventHandler<GameEventArgs> handler)
        {
            if (!m_Handlers.TryGetValue(id, out List<EventHandler<GameEventArgs>> handlers) || !handlers.Remove(handler))
            {
                throw new GameException(string.Format("Event '{0}' not exists specified handler.", id));
            }
        }

        public void Fire(object sender, GameEventArgs e)
        {
            m_Events.Enqueue(new KeyValuePair<object, GameEventArgs>(sender, e));
        }

        private void FireNow(object sender, GameEventArgs e)
        {
            if (m_Handlers.TryGetValue(e.ID, out List<EventHandler<GameEventArgs>> handlers))
            {
                foreach (EventHandler<GameEventArgs> handler in handlers.ToArray())
                {
                    handler(sender, e);
                }
            }
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            while (m_Events.Count > 0)
            {
                KeyValuePair<object, GameEventArgs> fired = m_Events.Dequeue();
                FireNow(fired.Key, fired.Value);
            }
        }

        internal override void Shutdown()
        {
            m_Handlers.Clear();
            m_Events.Clear();
        }
    }
}
