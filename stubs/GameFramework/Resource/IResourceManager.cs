// Stand-in for the game framework library: the resource manager's interface.
using System;

namespace GameFramework.Resource
{
    public interface IResourceManager
    {
        string ReadOnlyPath
        {
            get;
        }

        string ReadWritePath
        {
            get;
        }

        void SetReadOnlyPath(string readOnlyPath);

        void SetReadWritePath(string readWritePath);

        void AddResourceInfo(string resourceName, string variant, string[] assetNames, int length, int hashCode, bool storageInReadOnly);

        void RemoveResourceInfo(string resourceName, string variant);

        void LoadResource(string resourceName, int priority, LoadResourceCallbacks loadResourceCallbacks, object userData);

        void LoadAsset(string assetName, Type assetType, int priority, LoadAssetCallbacks loadAssetCallbacks, object userData);

        object LoadAssetSync(string assetName);

        void UnloadAsset(object asset);

        void LoadScene(string sceneAssetName, int priority, LoadSceneCallbacks loadSceneCallbacks, object userData);

        void UnloadScene(string sceneAssetName, UnloadSceneCallbacks unloadSceneCallbacks, object userData);
    }
}
