// Stand-in for the Unity engine: the state an animator layer is in.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string name;

        public int fullPathHash { get; internal set; }

        public float normalizedTime { get; internal set; }
    }
}
