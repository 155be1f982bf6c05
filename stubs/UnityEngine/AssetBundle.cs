// Stand-in for the Unity engine: an asset bundle. Here a bundle is a zip file whose entries are
// its assets, named by path.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, Object> m_Loaded = new Dictionary<string, Object>();

        private AssetBundle()
        {
        }

        /// <summary>The bundle in the zip file at path, or null (with an error logged) if it can't be read.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            AssetBundle bundle = new AssetBundle();
            bundle.name = Path.GetFileName(path);
            try
            {
                using (ZipArchive zip = ZipFile.OpenRead(path))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.FullName.EndsWith("/", StringComparison.Ordinal))
                        {
                            continue;
                        }
                        using (Stream stream = entry.Open())
                        using (MemoryStream memory = new MemoryStream())
                        {
                            stream.CopyTo(memory);
                            bundle.m_Entries[entry.FullName] = memory.ToArray();
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return bundle;
        }

        /// <summary>The entry name for an asset name: the exact one, else one that differs only in case.</summary>
        private string FindEntry(string assetName)
        {
            if (destroyed || assetName == null)
            {
                return null;
            }
            if (m_Entries.ContainsKey(assetName))
            {
                return assetName;
            }
            foreach (string entry in m_Entries.Keys)
            {
                if (string.Equals(entry, assetName, StringComparison.OrdinalIgnoreCase))
                {
                    return entry;
                }
            }
            return null;
        }

        public bool Contains(string name)
        {
            return FindEntry(name) != null;
        }

        public string[] GetAllAssetNames()
        {
            return new List<string>(m_Entries.Keys).ToArray();
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        /// <summary>The asset of that name and type, or null; loading it again gives the same object.</summary>
        public Object LoadAsset(string name, Type type)
        {
            string entry = FindEntry(name);
            if (entry == null)
            {
                return null;
            }
            Object asset;
            if (!m_Loaded.TryGetValue(entry, out asset) || asset == null)
            {
                asset = CreateAsset(entry, m_Entries[entry], typeof(Object));
                m_Loaded[entry] = asset;
            }
            return asset != null && (type == null || type.IsInstanceOfType(asset)) ? asset : null;
        }

        /// <summary>Drops the bundle's data; with true, also destroys the assets loaded from it.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in m_Loaded.Values)
                {
                    DestroyImmediate(asset);
                }
            }
            m_Loaded.Clear();
            m_Entries.Clear();
            destroyed = true;
        }

        /// <summary>
        /// Makes an asset from a file's bytes: the one place where a kind of asset is chosen (loose
        /// asset files load through here too). The asset is named as Unity names it: the file name
        /// without its last extension. Null when no asset kind fits the type asked for.
        /// </summary>
        internal static Object CreateAsset(string name, byte[] data, Type type)
        {
            if (type == null || type.IsAssignableFrom(typeof(TextAsset)))
            {
                return TextAsset.FromBytes(Path.GetFileNameWithoutExtension(name), data);
            }
            return null;
        }
    }
}
