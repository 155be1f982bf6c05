// Stand-in for the game framework library: the object pools. The stand-in's resource manager
// releases an asset when it is unloaded and nothing in the game pools objects of its own, so no
// pool holds an unused object to release.
namespace GameFramework.ObjectPool
{
    internal sealed class ObjectPoolManager : GameModule, IObjectPoolManager
    {
        public void ReleaseAllUnused()
        {
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
        }

        internal override void Shutdown()
        {
        }
    }
}
