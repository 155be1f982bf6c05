// Stand-in for the game framework library: the event manager's interface.
using System;

namespace GameFramework.Event
{
    public interface IEventManager
    {
        void Subscribe(int id, EventHandler<GameEventArgs> handler);

        void Unsubscribe(int id, EventHandler<GameEventArgs> handler);
    }
}
