// Stand-in for the ProudNet networking library (Nettention.Proud): the clock the stubs time
// their handlers with.

using System.Diagnostics;

namespace Nettention.Proud
{
    public static class PreciseCurrentTime
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        /// <summary>
        /// Milliseconds on a monotonic clock (counted from the first use of this class); only
        /// differences between two calls mean anything.
        /// </summary>
        public static long GetTimeMs()
        {
            return clock.ElapsedMilliseconds;
        }
    }
}
