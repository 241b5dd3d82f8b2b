using System;
using System.Threading;
using ExpoCanina.Trial;

namespace ExpoCanina.Commons
{
    public static class StaticCommons
    {
        /// <summary>
        /// One TrialManager instance, created on first use of this class, is shared by every
        /// caller in the app domain.
        /// </summary>
        public static TrialManager Trial = new TrialManager();
        /// <summary>
        /// Win32 Beep takes frequency in hertz and duration in milliseconds, and returns false
        /// when the sound cannot be played.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public extern static bool Beep(int frequency, int duration);
        /// <summary>
        /// The seed is only the millisecond part of the clock, so it falls between 0 and 999.
        /// </summary>
        private static Random Random = new Random(DateTime.Now.Millisecond);

        /// <summary>
        /// Returns 0 to max minus 1, and 0 when max is 0. A negative max throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static int GenerateRandom(int max)
        {
            Thread.Sleep(1);
            return Random.Next(max);
        }
    }
}
