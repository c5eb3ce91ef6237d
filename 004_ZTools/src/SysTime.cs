using System.Diagnostics;

namespace ZTools
{
    /// <summary>Monotonic time for timeouts, unaffected by changes of the wall clock.</summary>
    public static class SysTime
    {
        /// <summary>Milliseconds from an arbitrary fixed start.</summary>
        public static long CurrentTickMs()
        {
            long ticks = Stopwatch.GetTimestamp();
            return ticks / Stopwatch.Frequency * 1000 + ticks % Stopwatch.Frequency * 1000 / Stopwatch.Frequency;
        }
    }
}
