// Stand-in for the Unity engine: a material, which keeps its shader, colour and the values set on it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        private readonly Dictionary<string, float> m_Values = new Dictionary<string, float>();

        public Shader shader;

        /// <summary>
        /// A plain field here, kept apart from the values; in Unity, color reads and writes the
        /// _Color property.
        /// </summary>
        public Color color = Color.white;

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            name = source.name + " (Instance)";
            shader = source.shader;
            color = source.color;
            m_Values = new Dictionary<string, float>(source.m_Values);
        }

        public void SetFloat(string name, float value)
        {
            m_Values[name] = value;
        }

        public void SetInt(string name, int value)
        {
            m_Values[name] = value;
        }

        public float GetFloat(string name)
        {
            float value;
            m_Values.TryGetValue(name, out value);
            return value;
        }

        public int GetInt(string name)
        {
            return (int)GetFloat(name);
        }
    }
}
