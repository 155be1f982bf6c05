// Stand-in for the game framework library: the resource manager. A resource is a bundle file
// "<name>.dat" under the read-write or the read-only path (a zip of its assets, see
// UnityEngine.AssetBundle); a resource whose info was added is checked against its length and
// CRC32 hash code before it loads, and its assets depend on the other assets that its info names.
// An asset is found in a loaded resource, else as a file of that name under the read-write or the
// read-only path. Loads complete on the next module update.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GameFramework.Resource
{
    internal sealed class ResourceManager : GameModule, IResourceManager
    {
        private sealed class ResourceInfo
        {
            public int Length;
            public int HashCode;
            public bool StorageInReadOnly;
            public string[] AssetNames;
        }

        private sealed class LoadTask
        {
            public int Priority;
            public Action Run;
        }

        private readonly Dictionary<string, ResourceInfo> m_ResourceInfos = new Dictionary<string, ResourceInfo>();
        private readonly Dictionary<string, AssetBundle> m_LoadedResources = new Dictionary<string, AssetBundle>();
        private readonly List<LoadTask> m_Tasks = new List<LoadTask>();

        public string ReadOnlyPath
        {
            get;
            private set;
        }

        public string ReadWritePath
        {
            get;
            private set;
        }

        public void SetReadOnlyPath(string readOnlyPath)
        {
            ReadOnlyPath = readOnlyPath;
        }

        public void SetReadWritePath(string readWritePath)
        {
            ReadWritePath = readWritePath;
        }

        public void AddResourceInfo(string resourceName, string variant, string[] assetNames, int length, int hashCode, bool storageInReadOnly)
        {
            m_ResourceInfos[GetFullName(resourceName, variant)] = new ResourceInfo { Length = length, HashCode = hashCode, StorageInReadOnly = storageInReadOnly, AssetNames = assetNames };
        }

        public void RemoveResourceInfo(string resourceName, string variant)
        {
            string fullName = GetFullName(resourceName, variant);
            m_ResourceInfos.Remove(fullName);
            if (m_LoadedResources.TryGetValue(fullName, out AssetBundle bundle))
            {
                bundle.Unload(false);
                m_LoadedResources.Remove(fullName);
            }
        }

        public void LoadResource(string resourceName, int priority, LoadResourceCallbacks loadResourceCallbacks, object userData)
        {
            AddTask(priority, duration =>
            {
                string errorMessage;
                LoadResourceStatus status = DoLoadResource(resourceName, out errorMessage);
                if (status == LoadResourceStatus.Success)
                {
                    loadResourceCallbacks.LoadResourceSuccessCallback(resourceName, duration, userData);
                }
                else if (loadResourceCallbacks.LoadResourceFailureCallback != null)
                {
                    loadResourceCallbacks.LoadResourceFailureCallback(resourceName, status, errorMessage, userData);
                }
            });
        }

        public void LoadAsset(string assetName, Type assetType, int priority, LoadAssetCallbacks loadAssetCallbacks, object userData)
        {
            AddTask(priority, duration =>
            {
                string errorMessage;
                object asset;
                LoadResourceStatus status = DoLoadAsset(assetName, assetType, out asset, out errorMessage,
                    loadAssetCallbacks.LoadAssetUpdateCallback == null ? null : (Action<float>)(progress => loadAssetCallbacks.LoadAssetUpdateCallback(assetName, progress, userData)),
                    loadAssetCallbacks.LoadAssetDependencyAssetCallback == null ? null : (Action<string, int, int>)((dependency, loaded, total) => loadAssetCallbacks.LoadAssetDependencyAssetCallback(assetName, dependency, loaded, total, userData)));
                if (status == LoadResourceStatus.Success)
                {
                    loadAssetCallbacks.LoadAssetSuccessCallback(assetName, asset, duration, userData);
                }
                else if (loadAssetCallbacks.LoadAssetFailureCallback != null)
                {
                    loadAssetCallbacks.LoadAssetFailureCallback(assetName, status, errorMessage, userData);
                }
            });
        }

        public object LoadAssetSync(string assetName)
        {
            object asset;
            string errorMessage;
            return DoLoadAsset(assetName, null, out asset, out errorMessage, null, null) == LoadResourceStatus.Success ? asset : null;
        }

        public void UnloadAsset(object asset)
        {
            UnityEngine.Object.Destroy(asset as UnityEngine.Object);
        }

        /// <summary>The scene asset must exist as an asset; loading it adds the scene to the loaded ones.</summary>
        public void LoadScene(string sceneAssetName, int priority, LoadSceneCallbacks loadSceneCallbacks, object userData)
        {
            AddTask(priority, duration =>
            {
                string errorMessage;
                object asset;
                LoadResourceStatus status = DoLoadAsset(sceneAssetName, null, out asset, out errorMessage,
                    loadSceneCallbacks.LoadSceneUpdateCallback == null ? null : (Action<float>)(progress => loadSceneCallbacks.LoadSceneUpdateCallback(sceneAssetName, progress, userData)),
                    loadSceneCallbacks.LoadSceneDependencyAssetCallback == null ? null : (Action<string, int, int>)((dependency, loaded, total) => loadSceneCallbacks.LoadSceneDependencyAssetCallback(sceneAssetName, dependency, loaded, total, userData)));
                if (status == LoadResourceStatus.Success)
                {
                    SceneManager.LoadSceneAsync(Path.GetFileNameWithoutExtension(sceneAssetName), LoadSceneMode.Additive);
                    loadSceneCallbacks.LoadSceneSuccessCallback(sceneAssetName, duration, userData);
                }
                else if (loadSceneCallbacks.LoadSceneFailureCallback != null)
                {
                    loadSceneCallbacks.LoadSceneFailureCallback(sceneAssetName, status, errorMessage, userData);
                }
            });
        }

        public void UnloadScene(string sceneAssetName, UnloadSceneCallbacks unloadSceneCallbacks, object userData)
        {
            AddTask(0, duration =>
            {
                if (SceneManager.UnloadSceneAsync(Path.GetFileNameWithoutExtension(sceneAssetName)) != null)
                {
                    unloadSceneCallbacks.UnloadSceneSuccessCallback(sceneAssetName, userData);
                }
                else if (unloadSceneCallbacks.UnloadSceneFailureCallback != null)
                {
                    unloadSceneCallbacks.UnloadSceneFailureCallback(sceneAssetName, userData);
                }
            });
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            LoadTask[] tasks = m_Tasks.ToArray();
            m_Tasks.Clear();
            foreach (LoadTask task in tasks)
            {
                task.Run();
            }
        }

        internal override void Shutdown()
        {
            foreach (AssetBundle bundle in m_LoadedResources.Values)
            {
                bundle.Unload(false);
            }
            m_LoadedResources.Clear();
            m_ResourceInfos.Clear();
            m_Tasks.Clear();
        }

        /// <summary>Higher priorities run first; the task gets the time it waited.</summary>
        private void AddTask(int priority, Action<float> run)
        {
            Stopwatch watch = Stopwatch.StartNew();
            LoadTask task = new LoadTask { Priority = priority, Run = () => run((float)watch.Elapsed.TotalSeconds) };
            int index = m_Tasks.FindIndex(t => t.Priority < priority);
            m_Tasks.Insert(index < 0 ? m_Tasks.Count : index, task);
        }

        private LoadResourceStatus DoLoadResource(string resourceName, out string errorMessage)
        {
            errorMessage = null;
            if (m_LoadedResources.ContainsKey(resourceName))
            {
                return LoadResourceStatus.Success;
            }

            ResourceInfo info;
            m_ResourceInfos.TryGetValue(resourceName, out info);
            string fileName = Utility.Path.GetResourceNameWithSuffix(resourceName);
            string path = null;
            if (info == null || !info.StorageInReadOnly)
            {
                path = Utility.Path.GetCombinePath(ReadWritePath, fileName);
            }
            if ((path == null || !File.Exists(path)) && (info == null || info.StorageInReadOnly))
            {
                path = Utility.Path.GetCombinePath(ReadOnlyPath, fileName);
            }
            if (!File.Exists(path))
            {
                errorMessage = string.Format("Can not find resource '{0}'.", resourceName);
                return LoadResourceStatus.NotExist;
            }

            if (info != null)
            {
                byte[] bytes = File.ReadAllBytes(path);
                if (bytes.Length != info.Length || GetCrc32(bytes) != info.HashCode)
                {
                    errorMessage = string.Format("Resource '{0}' length or hash code is not match.", resourceName);
                    return LoadResourceStatus.NotReady;
                }
            }

            AssetBundle bundle = AssetBundle.LoadFromFile(path);
            if (bundle == null)
            {
                errorMessage = string.Format("Can not load resource '{0}' from '{1}'.", resourceName, path);
                return LoadResourceStatus.AssetError;
            }

            m_LoadedResources.Add(resourceName, bundle);
            return LoadResourceStatus.Success;
        }

        /// <summary>
        /// Loads the asset's dependency assets first, reporting each, then the asset; progress goes
        /// from the first dependency to 1 when the asset is loaded.
        /// </summary>
        private LoadResourceStatus DoLoadAsset(string assetName, Type assetType, out object asset, out string errorMessage, Action<float> update, Action<string, int, int> dependencyLoaded)
        {
            string[] dependencies;
            asset = FindAsset(assetName, out dependencies);
            errorMessage = null;
            if (asset == null)
            {
                errorMessage = string.Format("Can not load asset '{0}'.", assetName);
                return LoadResourceStatus.NotExist;
            }

            for (int i = 0; i < dependencies.Length; i++)
            {
                string[] unused;
                if (FindAsset(dependencies[i], out unused) == null)
                {
                    errorMessage = string.Format("Can not load dependency asset '{0}' of '{1}'.", dependencies[i], assetName);
                    return LoadResourceStatus.DependencyError;
                }
                dependencyLoaded?.Invoke(dependencies[i], i + 1, dependencies.Length);
                update?.Invoke((i + 1f) / (dependencies.Length + 1f));
            }

            if (assetType != null && !assetType.IsInstanceOfType(asset))
            {
                errorMessage = string.Format("Asset '{0}' is not a '{1}'.", assetName, assetType.Name);
                return LoadResourceStatus.TypeError;
            }

            update?.Invoke(1f);
            return LoadResourceStatus.Success;
        }

        private object FindAsset(string assetName, out string[] dependencies)
        {
            dependencies = new string[0];
            foreach (KeyValuePair<string, AssetBundle> resource in m_LoadedResources)
            {
                if (resource.Value.Contains(assetName))
                {
                    ResourceInfo info;
                    if (m_ResourceInfos.TryGetValue(resource.Key, out info) && info.AssetNames != null)
                    {
                        dependencies = Array.FindAll(info.AssetNames, name => name != assetName);
                    }
                    return resource.Value.LoadAsset(assetName);
                }
            }

            foreach (string root in new[] { ReadWritePath, ReadOnlyPath })
            {
                string path = Utility.Path.GetCombinePath(root, assetName);
                if (File.Exists(path))
                {
                    return AssetBundle.CreateAsset(assetName, File.ReadAllBytes(path), null);
                }
            }
            return null;
        }

        private static string GetFullName(string resourceName, string variant)
        {
            return variant == null ? resourceName : resourceName + "." + variant;
        }

        internal static int GetCrc32(byte[] bytes)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return (int)~crc;
        }
    }
}
