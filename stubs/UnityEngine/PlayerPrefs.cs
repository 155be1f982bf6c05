// Stand-in for the Unity engine: player preferences, kept in a JSON file under persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";

        // Each value is stored as [kind, text]: kind is "int", "float" or "string".
        private static Dictionary<string, string[]> s_Values;
        private static string s_LoadedFrom;

        private static Dictionary<string, string[]> Values
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, FileName);
                if (s_Values == null || s_LoadedFrom != path)
                {
                    s_Values = File.Exists(path)
                        ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(path))
                        : new Dictionary<string, string[]>();
                    s_LoadedFrom = path;
                }
                return s_Values;
            }
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            string text = Get(key, "int");
            return text == null ? defaultValue : int.Parse(text, CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string text = Get(key, "float");
            return text == null ? defaultValue : float.Parse(text, CultureInfo.InvariantCulture);
        }

        public static void SetString(string key, string value)
        {
            Set(key, "string", value);
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return Get(key, "string") ?? defaultValue;
        }

        public static void Save()
        {
            Dictionary<string, string[]> values = Values;
            File.WriteAllText(s_LoadedFrom, JsonSerializer.Serialize(values));
        }

        /// <summary>Drops the loaded values, so that the next use reads the file again.</summary>
        internal static void Unload()
        {
            s_Values = null;
            s_LoadedFrom = null;
        }

        private static void Set(string key, string kind, string text)
        {
            Values[key] = new[] { kind, text };
            // Every set rewrites the whole file at once, so a value survives even without a Save.
            // Unity keeps changes in memory until Save is called or the application quits.
            Save();
        }

        /// <summary>The stored text, or null when the key is missing or holds another kind.</summary>
        private static string Get(string key, string kind)
        {
            string[] entry;
            return Values.TryGetValue(key, out entry) && entry.Length == 2 && entry[0] == kind ? entry[1] : null;
        }
    }
}
