// A plain stand-in for the Unity engine's Random: not the engine, only what the game's scripts and
// its tests call.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>Starts the sequence again from a seed, so that the same seed gives the same draws.</summary>
        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>A whole number from min up to max, max excluded.</summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}
