// Stand-in for the game framework library: the callbacks of a scene load and unload.
namespace GameFramework.Resource
{
    public delegate void LoadSceneSuccessCallback(string sceneAssetName, float duration, object userData);

    public delegate void LoadSceneFailureCallback(string sceneAssetName, LoadResourceStatus status, string errorMessage, object userData);

    public delegate void LoadSceneUpdateCallback(string sceneAssetName, float progress, object userData);

    public delegate void LoadSceneDependencyAssetCallback(string sceneAssetName, string dependencyAssetName, int loadedCount, int totalCount, object userData);

    public delegate void UnloadSceneSuccessCallback(string sceneAssetName, object userData);

    public delegate void UnloadSceneFailureCallback(string sceneAssetName, object userData);

    public sealed class LoadSceneCallbacks
    {
        public LoadSceneCallbacks(LoadSceneSuccessCallback loadSceneSuccessCallback, LoadSceneFailureCallback loadSceneFailureCallback = null, LoadSceneUpdateCallback loadSceneUpdateCallback = null, LoadSceneDependencyAssetCallback loadSceneDependencyAssetCallback = null)
        {
            if (loadSceneSuccessCallback == null)
            {
                throw new GameException("Load scene success callback is invalid.");
            }

            LoadSceneSuccessCallback = loadSceneSuccessCallback;
            LoadSceneFailureCallback = loadSceneFailureCallback;
            LoadSceneUpdateCallback = loadSceneUpdateCallback;
            LoadSceneDependencyAssetCallback = loadSceneDependencyAssetCallback;
        }

        public LoadSceneSuccessCallback LoadSceneSuccessCallback { get; }

        public LoadSceneFailureCallback LoadSceneFailureCallback { get; }

        public LoadSceneUpdateCallback LoadSceneUpdateCallback { get; }

        public LoadSceneDependencyAssetCallback LoadSceneDependencyAssetCallback { get; }
    }

    public sealed class UnloadSceneCallbacks
    {
        public UnloadSceneCallbacks(UnloadSceneSuccessCallback unloadSceneSuccessCallback, UnloadSceneFailureCallback unloadSceneFailureCallback = null)
        {
            if (unloadSceneSuccessCallback == null)
            {
                throw new GameException("Unload scene success callback is invalid.");
            }

            UnloadSceneSuccessCallback = unloadSceneSuccessCallback;
            UnloadSceneFailureCallback = unloadSceneFailureCallback;
        }

        public UnloadSceneSuccessCallback UnloadSceneSuccessCallback { get; }

        public UnloadSceneFailureCallback UnloadSceneFailureCallback { get; }
    }
}
