// Stand-in for the Unity engine: the loaded scenes by name and the active one. Loading a scene
// only records it: engine scenes are not built here.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public static class SceneManager
    {
        private static readonly List<string> s_Loaded = new List<string>();
        private static string s_Active;

        public static Scene GetSceneByName(string name)
        {
            return s_Loaded.Contains(name) ? new Scene(name, true) : default(Scene);
        }

        public static Scene GetActiveScene()
        {
            return GetSceneByName(s_Active);
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.IsValid() || !s_Loaded.Contains(scene.name))
            {
                return false;
            }
            s_Active = scene.name;
            return true;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                s_Loaded.Clear();
            }
            if (!s_Loaded.Contains(sceneName))
            {
                s_Loaded.Add(sceneName);
            }
            // Unity makes a scene loaded in Single mode the active one; here an active name that
            // is already set is kept, even after Single mode clears the list.
            s_Active = s_Active ?? sceneName;
            return new AsyncOperation();
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            return UnloadSceneAsync(scene.name);
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            if (sceneName == null || !s_Loaded.Remove(sceneName))
            {
                return null;
            }
            if (s_Active == sceneName)
            {
                s_Active = s_Loaded.Count > 0 ? s_Loaded[0] : null;
            }
            return new AsyncOperation();
        }

        internal static void Reset()
        {
            s_Loaded.Clear();
            s_Active = null;
        }
    }
}
