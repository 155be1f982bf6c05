// Stand-in for the game framework library: the object pool manager, as the game calls it.
namespace GameFramework.ObjectPool
{
    public interface IObjectPoolManager
    {
        void ReleaseAllUnused();
    }
}
