// Stand-in for the game framework library: the callbacks of a resource (bundle) load, this fork's.
namespace GameFramework.Resource
{
    public delegate void LoadResourceSuccessCallback(string resourceName, float duration, object userData);

    public delegate void LoadResourceFailureCallback(string resourceName, LoadResourceStatus status, string errorMessage, object userData);

    public delegate void LoadResourceUpdateCallback(string resourceName, float progress, object userData);

    public delegate void LoadResourceDependencyAssetCallback(string resourceName, string dependencyAssetName, int loadedCount, int totalCount, object userData);

    public sealed class LoadResourceCallbacks
    {
        public LoadResourceCallbacks(LoadResourceSuccessCallback loadResourceSuccessCallback, LoadResourceFailureCallback loadResourceFailureCallback, LoadResourceUpdateCallback loadResourceUpdateCallback = null, LoadResourceDependencyAssetCallback loadResourceDependencyAssetCallback = null)
        {
            if (loadResourceSuccessCallback == null)
            {
                throw new GameException("Load resource success callback is invalid.");
            }

            LoadResourceSuccessCallback = loadResourceSuccessCallback;
            LoadResourceFailureCallback = loadResourceFailureCallback;
        }

        public LoadResourceSuccessCallback LoadResourceSuccessCallback
        {
            get;
        }

        public LoadResourceFailureCallback LoadResourceFailureCallback
        {
            get;
        }
    }
}
