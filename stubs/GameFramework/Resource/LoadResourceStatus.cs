// Stand-in for the game framework library: why a resource or asset failed to load.
namespace GameFramework.Resource
{
    public enum LoadResourceStatus
    {
        Success = 0,
        NotExist,
        NotReady,
        DependencyError,
        TypeError,
        AssetError,
    }
}
