// Stand-in for the Unity engine: the base of colliders, which rays can hit.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;

        /// <summary>The distance along the ray (direction of length 1) to where it enters the collider.</summary>
        internal virtual bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, out float distance)
        {
            distance = 0f;
            return false;
        }
    }
}
