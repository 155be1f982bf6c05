// Stand-in for the Unity engine: one piece of a mesh to combine.
namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh;

        public int subMeshIndex;
    }
}
