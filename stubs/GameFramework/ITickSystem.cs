// Stand-in for the game framework library (this fork's tick system): its interface.
namespace GameFramework
{
    public interface ITickSystem
    {
        /// <summary>The tick is called every interval milliseconds of game time.</summary>
        void AddTick(GameTick tick, uint interval, string name);
    }
}
