// Stand-in for the Unity engine: an asset bundle. Here a bundle is a zip file whose entries are
// its assets, named by path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;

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
                asset = CreateAsset(entry, m_Entries[entry], typeof(Object), LoadAsset);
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
        /// asset files load through here too), by the file's extension: ".prefab" a prefab, ".mat"
        /// a material, ".png" a texture, any other a text asset. The asset is named as Unity names
        /// it: the file name without its last extension. Null when that kind does not fit the type
        /// asked for. A prefab finds the assets that it names through findAsset.
        /// </summary>
        internal static Object CreateAsset(string name, byte[] data, Type type, Func<string, Object> findAsset)
        {
            string assetName = Path.GetFileNameWithoutExtension(name);
            string extension = Path.GetExtension(name).ToLowerInvariant();
            Type kind = extension == ".prefab" ? typeof(GameObject) : extension == ".mat" ? typeof(Material) : extension == ".png" ? typeof(Texture2D) : typeof(TextAsset);
            if (type != null && !type.IsAssignableFrom(kind))
            {
                return null;
            }
            if (kind == typeof(GameObject))
            {
                return CreatePrefab(assetName, Encoding.UTF8.GetString(data), findAsset);
            }
            if (kind == typeof(Texture2D))
            {
                Texture2D texture = new Texture2D(0, 0);
                texture.LoadImage(data);
                texture.name = assetName;
                return texture;
            }
            if (kind == typeof(Material))
            {
                return CreateMaterial(assetName, Encoding.UTF8.GetString(data));
            }
            return TextAsset.FromBytes(assetName, data);
        }

        /// <summary>
        /// A prefab: a blank object named after the asset, kept out of the scene and out of the
        /// frames: its own scripts never wake (no Awake, Start or Update), only its instances' do.
        /// Each line of the text is an object under it, as a path of names ("hip/torso"); a path
        /// may be followed by "SkinnedMeshRenderer" and the paths of its bones (named on earlier
        /// lines), the first being its root bone. That renderer gets a blank material named after
        /// its object. Else a path ("." is the prefab's own object) may be followed by a script's
        /// class name and "field=asset" words: the object gets that script, each field the asset of
        /// that name.
        /// </summary>
        private static GameObject CreatePrefab(string name, string text, Func<string, Object> findAsset)
        {
            GameObject root = new GameObject(name);
            root.SetActiveState(false);
            foreach (string line in text.Split('\n'))
            {
                string[] words = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                Transform t = root.transform;
                foreach (string part in words[0].Split('/'))
                {
                    if (part == ".")
                    {
                        continue;
                    }
                    Transform child = t.Find(part);
                    if (child == null)
                    {
                        child = new GameObject(part).transform;
                        child.SetParent(t, false);
                    }
                    t = child;
                }
                if (words.Length > 1 && words[1] == "SkinnedMeshRenderer")
                {
                    SkinnedMeshRenderer skin = t.gameObject.AddComponent<SkinnedMeshRenderer>();
                    skin.sharedMaterial = new Material((Shader)null) { name = t.name };
                    skin.bones = Array.ConvertAll(words[2..], path => root.transform.Find(path));
                    skin.rootBone = skin.bones.Length > 0 ? skin.bones[0] : null;
                }
                else if (words.Length > 1)
                {
                    Type script = typeof(AssetBundle).Assembly.GetType(words[1], true);
                    Component component = t.gameObject.AddComponent(script);
                    foreach (string word in words[2..])
                    {
                        string[] field = word.Split('=', 2);
                        script.GetField(field[0]).SetValue(component, findAsset(field[1]));
                    }
                }
            }
            foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
            {
                EngineLoop.GameObjects.Remove(t.gameObject);
            }
            // Active again without waking anything, so that its instances are made active.
            root.SetActiveState(true);
            return root;
        }

        /// <summary>A material: its text is its colour, "r g b" or "r g b a" from 0 to 1 (white when empty).</summary>
        private static Material CreateMaterial(string name, string text)
        {
            string[] words = text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            float[] c = Array.ConvertAll(words, word => float.Parse(word, CultureInfo.InvariantCulture));
            Material material = new Material((Shader)null);
            material.name = name;
            material.color = c.Length < 3 ? Color.white : new Color(c[0], c[1], c[2], c.Length > 3 ? c[3] : 1f);
            return material;
        }
    }
}
