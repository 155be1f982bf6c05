// Stand-in for the game framework library: the event manager's interface.
using System;

namespace GameFramework.Event
{
    public interface IEventManager
    {
        void Subscribe(int id, EventHandler<GameEventArgs> handler);

        void Unsubscribe(int id, EventHandler<GameEventArgs> handler);

        /// <summary>Queues the event; it is handed to its handlers on the next update.</summary>
        void Fire(object sender, GameEventArgs e);
    }
}
