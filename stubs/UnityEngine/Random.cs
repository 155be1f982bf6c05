// Stand-in for the Unity engine: random numbers.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random s_Random = new System.Random();

        /// <summary>From min up to max, max excluded.</summary>
        public static int Range(int min, int max)
        {
            return min < max ? s_Random.Next(min, max) : min;
        }
    }
}
