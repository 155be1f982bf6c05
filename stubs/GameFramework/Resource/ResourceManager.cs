// Stand-in for the game framework library: the resource manager. A resource is a bundle file
// "<name>.dat" under the read-write or the read-only path (a zip of its assets, see
// UnityEngine.AssetBundle); a resource whose info was added is checked against its length and
// CRC32 hash code before it loads. Loads complete on the next module update.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;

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

        private sealed class LoadResourceTask
        {
            public string ResourceName;
            public int Priority;
            public LoadResourceCallbacks Callbacks;
            public object UserData;
            public Stopwatch Watch;
        }

        private readonly Dictionary<string, ResourceInfo> m_ResourceInfos = new Dictionary<string, ResourceInfo>();
        private readonly Dictionary<string, AssetBundle> m_LoadedResources = new Dictionary<string, AssetBundle>();
        private readonly List<LoadResourceTask> m_Tasks = new List<LoadResourceTask>();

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
            LoadResourceTask task = new LoadResourceTask { ResourceName = resourceName, Priority = priority, Callbacks = loadResourceCallbacks, UserData = userData, Watch = Stopwatch.StartNew() };
            int index = m_Tasks.FindIndex(t => t.Priority < priority);
            m_Tasks.Insert(index < 0 ? m_Tasks.Count : index, task);
        }

        public object LoadAssetSync(string assetName)
        {
            foreach (AssetBundle bundle in m_LoadedResources.Values)
            {
                if (bundle.Contains(assetName))
                {
                    return bundle.LoadAsset(assetName);
                }
            }
            return null;
        }

        public void UnloadAsset(object asset)
        {
            UnityEngine.Object.Destroy(asset as UnityEngine.Object);
        }

        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            LoadResourceTask[] tasks = m_Tasks.ToArray();
            m_Tasks.Clear();
            foreach (LoadResourceTask task in tasks)
            {
                string errorMessage;
                LoadResourceStatus status = DoLoadResource(task.ResourceName, out errorMessage);
                if (status == LoadResourceStatus.Success)
                {
                    task.Callbacks.LoadResourceSuccessCallback(task.ResourceName, (float)task.Watch.Elapsed.TotalSeconds, task.UserData);
                }
                else if (task.Callbacks.LoadResourceFailureCallback != null)
                {
                    task.Callbacks.LoadResourceFailureCallback(task.ResourceName, status, errorMessage, task.UserData);
                }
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
