// Stand-in for the game framework library (this fork's tick system): a tick that the tick system
// calls every interval until it is killed.
namespace GameFramework
{
    public abstract class GameTick
    {
        internal bool IsKilled
        {
            get;
            private set;
        }

        public abstract void OnTick();

        public void Kill()
        {
            IsKilled = true;
        }
    }
}
