/*
 * Wraps the framework's resource manager. Awake fetches the module, sets its read-only path to the
 * streaming assets and its read-write path to the persistent data path, and hands it the update
 * prefix URI. Every other member forwards to that manager, so none of them may be called before
 * Awake. Most operations report through the callbacks they are given; only ConfirmResourceOK,
 * HasAsset, LoadAssetSync and the two path properties return their answer directly.
 */
using GameFramework;
using GameFramework.Resource;
using UnityEngine;

namespace GameRuntime
{
    /// <summary>
    /// Loads resources (bundles) and their assets: read-only from the streaming assets, read-write
    /// under the persistent data path.
    /// </summary>
    [DisallowMultipleComponent]
    public class ResourceComponent : GameComponent
    {
        /// <summary>
        /// Null until Awake; every forwarding member dereferences it.
        /// </summary>
        private IResourceManager resource_manager_ = null;

        /// <summary>
        /// Where the version list and the updated resources are downloaded from.
        /// </summary>
        [SerializeField]
        private string update_prefix_uri_ = null;

        public string ReadOnlyPath
        {
            get { return resource_manager_.ReadOnlyPath; }
        }

        public string ReadWritePath
        {
            get { return resource_manager_.ReadWritePath; }
        }

        void Awake()
        {
            resource_manager_ = GameModuleManager.GetModule<IResourceManager>();
            resource_manager_.SetReadOnlyPath(Application.streamingAssetsPath);
            resource_manager_.SetReadWritePath(Application.persistentDataPath);
            // The field is read only here, at wake. GameHost sets it by reflection while the root
            // object is still inactive, so it is in place before this runs, and a later change
            // does not reach the manager. It stays null when the host runs without an update
            // folder.
            resource_manager_.SetUpdatePrefixUri(update_prefix_uri_);
        }

        /// <summary>
        /// Gives callers the manager itself, for calls that this class does not forward.
        /// </summary>
        public IResourceManager GetResourceManager()
        {
            return resource_manager_;
        }

        /// <summary>
        /// The outcome comes back through the callbacks, not a return value; the Lua check-version
        /// procedure has matching success and failure handlers that take a download path and URI,
        /// or a URI and an error message.
        /// </summary>
        public void UpdateVersionList(int version_list_length, int version_list_hash_code, int version_list_zip_length, int version_list_zip_hash_code, UpdateVersionListCallbacks update_version_list_callbacks)
        {
            resource_manager_.UpdateVersionList(version_list_length, version_list_hash_code, version_list_zip_length, version_list_zip_hash_code, update_version_list_callbacks);
        }

        public void InitResources(System.Action init_resources_complete_callback)
        {
            resource_manager_.InitResources(init_resources_complete_callback);
        }

        /// <summary>
        /// The callback's five values line up with CheckResourcesCompleteCallback's parameters:
        /// whether resources need updating, the removed count, the update count, and the update's
        /// total length and total zipped length.
        /// </summary>
        public void CheckResources(System.Action<bool, int, int, int, int> check_resources_complete_callback)
        {
            resource_manager_.CheckResources(check_resources_complete_callback);
        }

        public void UpdateResources(System.Action update_resources_complete_callback)
        {
            resource_manager_.UpdateResources(update_resources_complete_callback);
        }

        /// <summary>
        /// The callback's two values match CheckResourcesFixCallback: how many resources need a fix
        /// and their total zipped length.
        /// </summary>
        public void CheckResourceFix(System.Action<int, int> check_resource_fix_complete_callback)
        {
            resource_manager_.CheckResourceFix(check_resource_fix_complete_callback);
        }

        public bool ConfirmResourceOK()
        {
            return resource_manager_.ConfirmResourceOK();
        }

        /// <summary>
        /// Records one resource: its name and variant, the assets it depends on, its length and
        /// hash code, and whether it is stored on the read-only side.
        /// </summary>
        public void AddResourceInfo(string resource_name, string variant, string[] dependency_asset_names, int length, int hash_code, bool storage_in_read_only)
        {
            resource_manager_.AddResourceInfo(resource_name, variant, dependency_asset_names, length, hash_code, storage_in_read_only);
        }

        public void RemoveResourceInfo(string resource_name, string variant)
        {
            resource_manager_.RemoveResourceInfo(resource_name, variant);
        }

        /// <summary>
        /// priority and user_data go to the manager unchanged. user_data defaults to null here and
        /// in LoadAsset, but LoadScene and UnloadScene have no default, so scene callers must pass
        /// it.
        /// </summary>
        public void LoadResource(string resource_name, int priority, LoadResourceCallbacks load_resource_callbacks, object user_data = null)
        {
            resource_manager_.LoadResource(resource_name, priority, load_resource_callbacks, user_data);
        }

        /// <summary>
        /// Unlike LoadAsset, this returns the asset directly instead of through callbacks.
        /// </summary>
        public object LoadAssetSync(string asset_name)
        {
            return resource_manager_.LoadAssetSync(asset_name);
        }

        public bool HasAsset(string asset_name)
        {
            return resource_manager_.HasAsset(asset_name);
        }

        public void LoadAsset(string asset_name, System.Type asset_type, int priority, LoadAssetCallbacks load_asset_callbacks, object user_data = null)
        {
            resource_manager_.LoadAsset(asset_name, asset_type, priority, load_asset_callbacks, user_data);
        }

        public void UnloadAsset(object asset)
        {
            resource_manager_.UnloadAsset(asset);
        }

        public void LoadScene(string scene_asset_name, int priority, LoadSceneCallbacks load_scene_callbacks, object user_data)
        {
            resource_manager_.LoadScene(scene_asset_name, priority, load_scene_callbacks, user_data);
        }

        public void UnloadScene(string scene_asset_name, UnloadSceneCallbacks unload_scene_callbacks, object user_data)
        {
            resource_manager_.UnloadScene(scene_asset_name, unload_scene_callbacks, user_data);
        }

        /// <summary>
        /// The scene's name is its asset's file name without ".unity", e.g. "Assets/Scenes/Main.unity"
        /// gives "Main".
        /// </summary>
        public static string GetSceneName(string scene_asset_name)
        {
            // Only the last path segment's final extension goes, so
            // "Assets/Scenes/Main.level.unity" gives "Main.level", and a name without an extension
            // comes back unchanged.
            return System.IO.Path.GetFileNameWithoutExtension(scene_asset_name);
        }
    }
}
