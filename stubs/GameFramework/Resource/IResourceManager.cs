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

        /// <summary>The URI that the version list and updated resources are downloaded from.</summary>
        string UpdatePrefixUri
        {
            get;
        }

        event EventHandler<ResourceUpdateStartEventArgs> ResourceUpdateStart;

        event EventHandler<ResourceUpdateChangedEventArgs> ResourceUpdateChanged;

        event EventHandler<ResourceUpdateSuccessEventArgs> ResourceUpdateSuccess;

        event EventHandler<ResourceUpdateFailureEventArgs> ResourceUpdateFailure;

        void SetReadOnlyPath(string readOnlyPath);

        void SetReadWritePath(string readWritePath);

        void SetUpdatePrefixUri(string updatePrefixUri);

        /// <summary>Downloads the version list and checks its zip and its content against the given lengths and hash codes.</summary>
        void UpdateVersionList(int versionListLength, int versionListHashCode, int versionListZipLength, int versionListZipHashCode, UpdateVersionListCallbacks updateVersionListCallbacks);

        /// <summary>Takes the resources of the read-only version list.</summary>
        void InitResources(Action initResourcesCompleteCallback);

        /// <summary>Compares the downloaded version list with the resources present and removes those it no longer lists.</summary>
        void CheckResources(Action<bool, int, int, int, int> checkResourcesCompleteCallback);

        /// <summary>Downloads the resources that the last check found missing or changed.</summary>
        void UpdateResources(Action updateResourcesCompleteCallback);

        /// <summary>Finds the listed resources whose files are missing or changed, for the next update.</summary>
        void CheckResourceFix(Action<int, int> checkResourceFixCompleteCallback);

        bool ConfirmResourceOK();

        void AddResourceInfo(string resourceName, string variant, string[] assetNames, int length, int hashCode, bool storageInReadOnly);

        void RemoveResourceInfo(string resourceName, string variant);

        void LoadResource(string resourceName, int priority, LoadResourceCallbacks loadResourceCallbacks, object userData);

        bool HasAsset(string assetName);

        void LoadAsset(string assetName, Type assetType, int priority, LoadAssetCallbacks loadAssetCallbacks, object userData);

        object LoadAssetSync(string assetName);

        void UnloadAsset(object asset);

        void LoadScene(string sceneAssetName, int priority, LoadSceneCallbacks loadSceneCallbacks, object userData);

        void UnloadScene(string sceneAssetName, UnloadSceneCallbacks unloadSceneCallbacks, object userData);
    }
}
