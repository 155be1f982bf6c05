// Stand-in for the Unity engine: a collider; only its switch is kept.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
}
