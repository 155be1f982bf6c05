// Stand-in for the Unity engine: a scene. The stand-in loads no scene by name, so none is loaded.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public bool isLoaded
        {
            get { return false; }
        }
    }
}
