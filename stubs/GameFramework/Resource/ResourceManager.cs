// Stand-in for the game framework library: the resource manager. A resource is a bundle file
// "<name>.dat" under the read-write or the read-only path (a zip of its assets, see
// UnityEngine.AssetBundle); a resource whose info was added is checked against its length and
// CRC32 hash code before it loads, and its assets depend on the other assets that its info names.
// An asset is found in a loaded resource, else as a file of that name under the read-write or the
// read-only path, else in a resource under the read-write, then the read-only path, which is then
// loaded. Loads complete on the next module update.
// Updates: the version list "version.dat" under the update prefix URI is a gzip of lines
// "name length hashCode zipLength zipHashCode"; it is kept as "version.txt" under the read-write
// path (the package's own is "version.txt" under the read-only path), and each resource is
// downloaded as the gzip "<name>.dat" under the prefix into the read-write path.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Threading.Tasks;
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

        private sealed class VersionEntry
        {
            public string Name;
            public int Length;
            public int HashCode;
            public int ZipLength;
            public int ZipHashCode;
        }

        private sealed class Download
        {
            public Task<byte[]> Task;
            public Action<byte[], string> Done;
        }

        private const string VersionListRemoteName = "version.dat";
        private const string VersionListFileName = "version.txt";
        /// <summary>
        /// Fixed at three retries in this stub, whereas in the game framework library the update
        /// retry count is a settable property of the resource manager.
        /// </summary>
        private const int UpdateRetryCount = 3;
        private static readonly System.Net.Http.HttpClient s_HttpClient = new System.Net.Http.HttpClient();

        private readonly List<Download> m_Downloads = new List<Download>();
        private List<VersionEntry> m_UpdateCandidates = new List<VersionEntry>();
        private int m_UpdatingCount;
        private Action m_UpdateResourcesCompleteCallback;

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

        public string UpdatePrefixUri
        {
            get;
            private set;
        }

        public event EventHandler<ResourceUpdateStartEventArgs> ResourceUpdateStart;

        public event EventHandler<ResourceUpdateChangedEventArgs> ResourceUpdateChanged;

        public event EventHandler<ResourceUpdateSuccessEventArgs> ResourceUpdateSuccess;

        public event EventHandler<ResourceUpdateFailureEventArgs> ResourceUpdateFailure;

        public void SetUpdatePrefixUri(string updatePrefixUri)
        {
            UpdatePrefixUri = updatePrefixUri;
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

        public bool HasAsset(string assetName)
        {
            string[] dependencies;
            return FindAsset(assetName, out dependencies) != null;
        }

        /// <summary>
        /// This stub does no argument checks, so null callbacks fail only when the queued task
        /// runs, whereas the library's LoadAsset throws a GameFrameworkException at once for an
        /// empty asset name or null callbacks.
        /// </summary>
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

        /// <summary>
        /// Destroys the object outright, whereas the library returns the asset to its
        /// reference-counted asset object pool and does not destroy it on this call.
        /// </summary>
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
                    // Success is reported as soon as the additive scene load has started, without
                    // waiting for it, whereas the library reports success only once the scene load
                    // operation is done.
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
                // Success is reported as soon as the unload has started, when the operation is not
                // null, whereas the library reports it once the unload has finished.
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

        public void UpdateVersionList(int versionListLength, int versionListHashCode, int versionListZipLength, int versionListZipHashCode, UpdateVersionListCallbacks updateVersionListCallbacks)
        {
            string downloadUri = Utility.Path.GetRemotePath(UpdatePrefixUri, VersionListRemoteName);
            string downloadPath = Utility.Path.GetCombinePath(ReadWritePath, VersionListFileName);
            StartDownload(downloadUri, (bytes, errorMessage) =>
            {
                byte[] data = errorMessage == null ? Unzip(bytes, versionListLength, versionListHashCode, versionListZipLength, versionListZipHashCode, out errorMessage) : null;
                if (data == null)
                {
                    updateVersionListCallbacks.UpdateVersionListFailureCallback?.Invoke(downloadUri, errorMessage);
                    return;
                }
                Directory.CreateDirectory(ReadWritePath);
                File.WriteAllBytes(downloadPath, data);
                updateVersionListCallbacks.UpdateVersionListSuccessCallback(downloadPath, downloadUri);
            });
        }

        public void InitResources(Action initResourcesCompleteCallback)
        {
            AddTask(0, duration =>
            {
                foreach (VersionEntry entry in ReadVersionList(ReadOnlyPath))
                {
                    AddResourceInfo(entry.Name, null, null, entry.Length, entry.HashCode, true);
                }
                initResourcesCompleteCallback();
            });
        }

        public void CheckResources(Action<bool, int, int, int, int> checkResourcesCompleteCallback)
        {
            List<VersionEntry> versionList = ReadVersionList(ReadWritePath);
            HashSet<string> listed = new HashSet<string>();
            foreach (VersionEntry entry in versionList)
            {
                listed.Add(Path.GetFullPath(Utility.Path.GetCombinePath(ReadWritePath, Utility.Path.GetResourceNameWithSuffix(entry.Name))));
            }

            int removedCount = 0;
            if (versionList.Count > 0 && Directory.Exists(ReadWritePath))
            {
                foreach (string file in Directory.GetFiles(ReadWritePath, "*.dat", SearchOption.AllDirectories))
                {
                    if (!listed.Contains(Path.GetFullPath(file)))
                    {
                        File.Delete(file);
                        removedCount++;
                    }
                }
            }

            m_UpdateCandidates = FindStaleResources(versionList);
            int totalLength = 0;
            int totalZipLength = 0;
            foreach (VersionEntry entry in m_UpdateCandidates)
            {
                totalLength += entry.Length;
                totalZipLength += entry.ZipLength;
            }
            checkResourcesCompleteCallback(m_UpdateCandidates.Count > 0, removedCount, m_UpdateCandidates.Count, totalLength, totalZipLength);
        }

        public void UpdateResources(Action updateResourcesCompleteCallback)
        {
            m_UpdateResourcesCompleteCallback = updateResourcesCompleteCallback;
            List<VersionEntry> candidates = m_UpdateCandidates;
            m_UpdateCandidates = new List<VersionEntry>();
            m_UpdatingCount = candidates.Count;
            foreach (VersionEntry entry in candidates)
            {
                UpdateResource(entry, 0);
            }
            if (m_UpdatingCount == 0)
            {
                AddTask(0, duration => CompleteUpdate());
            }
        }

        public void CheckResourceFix(Action<int, int> checkResourceFixCompleteCallback)
        {
            m_UpdateCandidates = FindStaleResources(ReadVersionList(ReadWritePath));
            int totalZipLength = 0;
            foreach (VersionEntry entry in m_UpdateCandidates)
            {
                totalZipLength += entry.ZipLength;
            }
            checkResourceFixCompleteCallback(m_UpdateCandidates.Count, totalZipLength);
        }

        public bool ConfirmResourceOK()
        {
            List<VersionEntry> versionList = ReadVersionList(ReadWritePath);
            return FindStaleResources(versionList.Count > 0 ? versionList : ReadVersionList(ReadOnlyPath)).Count == 0;
        }

        /// <summary>
        /// Every queued task runs to completion within this one call, with no limit per frame,
        /// whereas the library hands loads to a fixed number of load agents that work
        /// asynchronously.
        /// </summary>
        internal override void Update(float elapseSeconds, float realElapseSeconds)
        {
            foreach (Download download in m_Downloads.ToArray())
            {
                if (download.Task.IsCompleted)
                {
                    m_Downloads.Remove(download);
                    if (download.Task.IsCompletedSuccessfully)
                    {
                        download.Done(download.Task.Result, null);
                    }
                    else
                    {
                        download.Done(null, download.Task.Exception.GetBaseException().Message);
                    }
                }
            }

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
            m_Downloads.Clear();
            m_UpdateCandidates.Clear();
        }

        private void UpdateResource(VersionEntry entry, int retryCount)
        {
            string fileName = Utility.Path.GetResourceNameWithSuffix(entry.Name);
            string downloadUri = Utility.Path.GetRemotePath(UpdatePrefixUri, fileName);
            string downloadPath = Utility.Path.GetCombinePath(ReadWritePath, fileName);
            ResourceUpdateStart?.Invoke(this, new ResourceUpdateStartEventArgs(entry.Name, downloadPath, downloadUri, 0, entry.ZipLength, retryCount));
            StartDownload(downloadUri, (bytes, errorMessage) =>
            {
                if (bytes != null)
                {
                    // Raised only once, with the whole downloaded length, whereas the library
                    // raises this event repeatedly as the downloaded bytes arrive.
                    ResourceUpdateChanged?.Invoke(this, new ResourceUpdateChangedEventArgs(entry.Name, downloadPath, downloadUri, bytes.Length, entry.ZipLength));
                }
                byte[] data = errorMessage == null ? Unzip(bytes, entry.Length, entry.HashCode, entry.ZipLength, entry.ZipHashCode, out errorMessage) : null;
                if (data == null)
                {
                    ResourceUpdateFailure?.Invoke(this, new ResourceUpdateFailureEventArgs(entry.Name, downloadUri, retryCount + 1, UpdateRetryCount, errorMessage));
                    if (retryCount < UpdateRetryCount)
                    {
                        UpdateResource(entry, retryCount + 1);
                        return;
                    }
                }
                else
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(downloadPath));
                    File.WriteAllBytes(downloadPath, data);
                    AddResourceInfo(entry.Name, null, null, entry.Length, entry.HashCode, false);
                    ResourceUpdateSuccess?.Invoke(this, new ResourceUpdateSuccessEventArgs(entry.Name, downloadPath, downloadUri, entry.Length, entry.ZipLength));
                }

                if (--m_UpdatingCount == 0)
                {
                    CompleteUpdate();
                }
            });
        }

        private void CompleteUpdate()
        {
            Action callback = m_UpdateResourcesCompleteCallback;
            m_UpdateResourcesCompleteCallback = null;
            callback?.Invoke();
        }

        private void StartDownload(string uri, Action<byte[], string> done)
        {
            m_Downloads.Add(new Download { Task = s_HttpClient.GetByteArrayAsync(uri), Done = done });
        }

        /// <summary>Checks the zip, unzips it and checks the content; null with the reason when a check fails.</summary>
        private static byte[] Unzip(byte[] zip, int length, int hashCode, int zipLength, int zipHashCode, out string errorMessage)
        {
            errorMessage = null;
            if (zip.Length != zipLength || GetCrc32(zip) != zipHashCode)
            {
                errorMessage = "Zip length or hash code is not match.";
                return null;
            }

            MemoryStream data = new MemoryStream();
            try
            {
                using (GZipStream stream = new GZipStream(new MemoryStream(zip), CompressionMode.Decompress))
                {
                    stream.CopyTo(data);
                }
            }
            catch (InvalidDataException exception)
            {
                errorMessage = exception.Message;
                return null;
            }

            if (data.Length != length || GetCrc32(data.ToArray()) != hashCode)
            {
                errorMessage = "Length or hash code is not match.";
                return null;
            }
            return data.ToArray();
        }

        private static List<VersionEntry> ReadVersionList(string root)
        {
            List<VersionEntry> versionList = new List<VersionEntry>();
            string path = Utility.Path.GetCombinePath(root, VersionListFileName);
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] fields = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (fields.Length == 5)
                    {
                        versionList.Add(new VersionEntry { Name = fields[0], Length = int.Parse(fields[1]), HashCode = int.Parse(fields[2]), ZipLength = int.Parse(fields[3]), ZipHashCode = int.Parse(fields[4]) });
                    }
                }
            }
            return versionList;
        }

        /// <summary>
        /// The listed resources that neither path holds as listed; each resource found is taken,
        /// from the read-write path first.
        /// </summary>
        private List<VersionEntry> FindStaleResources(List<VersionEntry> versionList)
        {
            List<VersionEntry> stale = new List<VersionEntry>();
            foreach (VersionEntry entry in versionList)
            {
                string fileName = Utility.Path.GetResourceNameWithSuffix(entry.Name);
                if (Matches(Utility.Path.GetCombinePath(ReadWritePath, fileName), entry))
                {
                    AddResourceInfo(entry.Name, null, null, entry.Length, entry.HashCode, false);
                }
                else if (Matches(Utility.Path.GetCombinePath(ReadOnlyPath, fileName), entry))
                {
                    AddResourceInfo(entry.Name, null, null, entry.Length, entry.HashCode, true);
                }
                else
                {
                    stale.Add(entry);
                }
            }
            return stale;
        }

        private static bool Matches(string path, VersionEntry entry)
        {
            if (!File.Exists(path))
            {
                return false;
            }
            byte[] bytes = File.ReadAllBytes(path);
            return bytes.Length == entry.Length && GetCrc32(bytes) == entry.HashCode;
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
                    return AssetBundle.CreateAsset(assetName, File.ReadAllBytes(path), null, name => FindAsset(name, out string[] unused) as UnityEngine.Object);
                }
            }

            string resourceName = FindResourceHolding(assetName);
            string errorMessage;
            if (resourceName != null && DoLoadResource(resourceName, out errorMessage) == LoadResourceStatus.Success)
            {
                return FindAsset(assetName, out dependencies);
            }
            return null;
        }

        /// <summary>The first resource not yet loaded, under the read-write then the read-only path, that holds the asset; null if none.</summary>
        private string FindResourceHolding(string assetName)
        {
            foreach (string root in new[] { ReadWritePath, ReadOnlyPath })
            {
                if (string.IsNullOrEmpty(root) || !Directory.Exists(root))
                {
                    continue;
                }
                foreach (string file in Directory.GetFiles(root, "*.dat", SearchOption.AllDirectories))
                {
                    string relative = Path.GetRelativePath(root, file).Replace('\\', '/');
                    string resourceName = relative.Substring(0, relative.Length - ".dat".Length);
                    if (!m_LoadedResources.ContainsKey(resourceName) && Holds(file, assetName))
                    {
                        return resourceName;
                    }
                }
            }
            return null;
        }

        /// <summary>Whether the bundle file has an entry of that asset name (in any case), as UnityEngine.AssetBundle finds it.</summary>
        private static bool Holds(string path, string assetName)
        {
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(path))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (string.Equals(entry.FullName, assetName, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
            }
            return false;
        }

        private static string GetFullName(string resourceName, string variant)
        {
            return variant == null ? resourceName : resourceName + "." + variant;
        }

        internal static int GetCrc32(byte[] bytes)
        {
            return unchecked((int)System.IO.Hashing.Crc32.HashToUInt32(bytes));
        }
    }
}
