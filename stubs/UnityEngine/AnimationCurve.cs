// Stand-in for the Unity engine: a curve of keyframes, edited in the inspector.
using System;

namespace UnityEngine
{
    [Serializable]
    public class AnimationCurve
    {
    }
}
