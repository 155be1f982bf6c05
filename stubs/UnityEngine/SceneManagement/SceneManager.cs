// Stand-in for the Unity engine: the scene manager. No scene is loaded by name, so none is found.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Scene GetSceneByName(string name)
        {
            return new Scene();
        }

        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            return new AsyncOperation();
        }
    }
}
