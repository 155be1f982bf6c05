// Stand-in for the Unity engine: the keys the game reads.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
        P = 112,
        Home = 278,
    }
}
