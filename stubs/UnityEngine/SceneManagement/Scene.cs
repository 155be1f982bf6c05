// Stand-in for the Unity engine: a scene, known by its name; it holds no objects here.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, bool loaded)
        {
            this.name = name;
            isLoaded = loaded;
        }

        public string name { get; }

        public bool isLoaded { get; }

        public bool IsValid()
        {
            return name != null;
        }
    }
}
