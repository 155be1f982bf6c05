// Stand-in for the Unity engine: the base of renderers. Reading material gives the renderer its
// own copy of the material it holds, once, as Unity does; sharedMaterial is the one it holds.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;

        private Material m_Material;
        private Material m_Instance;

        public Material sharedMaterial
        {
            get { return m_Material; }
            set { m_Material = value; }
        }

        public Material material
        {
            get
            {
                if (m_Material != null && !ReferenceEquals(m_Material, m_Instance))
                {
                    m_Instance = new Material(m_Material);
                    m_Material = m_Instance;
                }
                return m_Material;
            }
            set { m_Material = value; }
        }

        /// <summary>The renderer has one material slot.</summary>
        public Material[] materials
        {
            get { return m_Material == null ? new Material[0] : new[] { material }; }
            set { m_Material = value.Length > 0 ? value[0] : null; }
        }
    }
}
