// Stand-in for the Unity engine: the profiler, which here records nothing.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
    }
}
