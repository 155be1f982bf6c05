// Stand-in for the Unity engine: a mesh, which here keeps only how many submeshes it has.
namespace UnityEngine
{
    public class Mesh : Object
    {
        public int subMeshCount = 1;

        /// <summary>Without merging, each combined piece becomes a submesh.</summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            subMeshCount = mergeSubMeshes ? 1 : combine.Length;
        }
    }
}
