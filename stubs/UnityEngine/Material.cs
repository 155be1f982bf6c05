// Stand-in for the Unity engine: a material; its shader and colour are kept.
namespace UnityEngine
{
    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }

        public Color color { get; set; } = Color.white;
    }
}
