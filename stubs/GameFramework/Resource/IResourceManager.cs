// Stand-in for the game framework library: the resource manager's interface.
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

        object LoadAssetSync(string assetName);

        void UnloadAsset(object asset);
    }
}
