// A plain stand-in for the Unity engine's Time: not the engine, only what the game's scripts call.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        /// <summary>Seconds since the game started, read off the clock at each call.</summary>
        public static float time
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }
    }
}
