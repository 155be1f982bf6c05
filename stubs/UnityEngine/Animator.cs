// Stand-in for the Unity engine: the animator. Nothing is animated; the state played is kept.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private AnimatorStateInfo m_State;

        public void Play(string stateName)
        {
            m_State = new AnimatorStateInfo { name = stateName };
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return m_State;
        }
    }
}
