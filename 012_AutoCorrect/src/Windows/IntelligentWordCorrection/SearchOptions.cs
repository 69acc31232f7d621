using System;

namespace AutoCorrect.Windows.IntelligentWordCorrection
{
    /// <summary>
    /// These options make the spell checker use a much bigger disk buffer (~30MB) 
    /// to avoid the performance penalty of having to read from disk all the time. 
    /// The workload was previously reading and writing a lot back and forth to disk.
    /// </summary>
    [Flags]
    public enum SearchOptions
    {
        /// <summary>
        /// Language flags can be combined with BestPerformance, for example ENGB | BestPerformance
        /// gives 257.
        /// </summary>
        ENGB = 1,
        ENUS = 2,
        BestPerformance = 256
    }
}
