// Stand-in for the Unity engine: a renderer of a mesh bent by bones, which it keeps.
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones = new Transform[0];

        public Transform rootBone;

        public Mesh sharedMesh;
    }
}
