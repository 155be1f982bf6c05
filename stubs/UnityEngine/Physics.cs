// Stand-in for the Unity engine: physics queries. A ray is tested against the enabled colliders
// of the active objects on the layers of the mask; the nearest hit wins.
namespace UnityEngine
{
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            Vector3 dir = direction.normalized;
            foreach (GameObject go in EngineLoop.GameObjects.ToArray())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
                {
                    continue;
                }
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    float distance;
                    if (c.enabled && c.Raycast(origin, dir, maxDistance, out distance) && (hitInfo.collider == null || distance < hitInfo.distance))
                    {
                        hitInfo = new RaycastHit { point = origin + dir * distance, distance = distance, collider = c };
                    }
                }
            }
            return hitInfo.collider != null;
        }
    }
}
