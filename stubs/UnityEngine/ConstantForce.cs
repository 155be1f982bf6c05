// Stand-in for the Unity engine: a force applied each physics step; only its switch is kept.
namespace UnityEngine
{
    public class ConstantForce : Behaviour
    {
    }
}
