// Stand-in for the Unity engine: an animator with one layer. It keeps the state it is told to
// play and its parameters; nothing is animated.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly AnimatorStateInfo[] m_Layers = new AnimatorStateInfo[1];
        private readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();

        public int layerCount
        {
            get { return m_Layers.Length; }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return m_Layers[layerIndex];
        }

        public void Play(string stateName)
        {
            m_Layers[0] = new AnimatorStateInfo { name = stateName };
        }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_Layers[layer] = new AnimatorStateInfo { fullPathHash = stateNameHash, normalizedTime = normalizedTime };
        }

        public void SetBool(string name, bool value)
        {
            m_Bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            m_Bools.TryGetValue(name, out value);
            return value;
        }
    }
}
