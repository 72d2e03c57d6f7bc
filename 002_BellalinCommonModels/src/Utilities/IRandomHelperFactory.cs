namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// Hands out the seeds of a player's board generators. With an incrementing seed set, the seeds
    /// follow on from it, so boards given the same seed get the same sequence.
    /// </summary>
    public interface IRandomHelperFactory
    {
        int GetNewRandomSeed();

        /// <summary>
        /// The current incrementing seed; with advance set, it then moves on by one.
        /// </summary>
        int GetIncrementingSeed(bool advance = false);

        /// <summary>
        /// Zero turns the incrementing seed off, so every seed is random.
        /// </summary>
        void SetIncrementingSeed(int seed);
    }
}
