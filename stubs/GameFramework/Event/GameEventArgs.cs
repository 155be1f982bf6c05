// Stand-in for the game framework library: the base of game events.
namespace GameFramework.Event
{
    public abstract class GameEventArgs : BaseEventArgs
    {
    }
}
