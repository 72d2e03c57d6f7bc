namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// Seeds from an incrementing seed when one is set, random seeds otherwise.
    /// </summary>
    public class RandomHelperFactory : IRandomHelperFactory
    {
        private int incrementingSeed;

        public int GetNewRandomSeed()
        {
            // Zero means no incrementing seed is set, and every seed is then random.
            if (incrementingSeed == 0)
            {
                return RandomHelper.GetNewRandomSeed();
            }

            return GetIncrementingSeed(true);
        }

        public int GetIncrementingSeed(bool advance = false)
        {
            int seed = incrementingSeed;
            if (advance && incrementingSeed != 0)
            {
                // From int.MaxValue it goes to 1 instead of overflowing. A negative seed counts up
                // and, on reaching 0, switches to random seeds.
                incrementingSeed = incrementingSeed == int.MaxValue ? 1 : incrementingSeed + 1;
            }

            return seed;
        }

        public void SetIncrementingSeed(int seed)
        {
            incrementingSeed = seed;
        }
    }
}
