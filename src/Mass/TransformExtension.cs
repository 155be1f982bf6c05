/*
 * Extension that changes only a transform's local Y, copying the position struct and writing it
 * back.
 */
using UnityEngine;

namespace Mass
{
    public static class TransformExtension
    {
        public static void SetLocalPositionY(this Transform transform, float y)
        {
            Vector3 position = transform.localPosition;
            position.y = y;
            transform.localPosition = position;
        }
    }
}
