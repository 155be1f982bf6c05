// Stand-in for the Unity engine: a box collider, here always lined up with the world axes.
using System;

namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center;

        public Vector3 size = Vector3.one;

        /// <summary>Slab test; a ray that starts inside the box does not hit it.</summary>
        internal override bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, out float distance)
        {
            Vector3 c = transform.position + center;
            Vector3 h = Vector3.Scale(size, transform.localScale) * 0.5f;
            float[] o = { origin.x - c.x, origin.y - c.y, origin.z - c.z };
            float[] d = { direction.x, direction.y, direction.z };
            float[] half = { Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z) };
            float near = 0f;
            float far = maxDistance;
            for (int i = 0; i < 3 && near <= far; i++)
            {
                if (d[i] == 0f)
                {
                    near = Math.Abs(o[i]) > half[i] ? float.PositiveInfinity : near;
                    continue;
                }
                float t1 = (-half[i] - o[i]) / d[i];
                float t2 = (half[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near > 0f && near <= far;
        }
    }
}
