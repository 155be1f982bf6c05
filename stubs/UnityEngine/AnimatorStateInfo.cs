// Stand-in for the Unity engine: the state an animator layer is in.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        public int fullPathHash { get; internal set; }

        public float normalizedTime { get; internal set; }
    }
}
