using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// Random numbers from a System.Random. The static members use one shared generator.
    /// </summary>
    public class RandomHelper : IRandomHelper
    {
        private static readonly Random SeedSource = new Random();
        private static readonly RandomHelper Shared = new RandomHelper();

        private readonly Random random;

        public RandomHelper()
            : this(new Random(GetNewRandomSeed()))
        {
        }

        private RandomHelper(Random random)
        {
            this.random = random;
        }

        public static IRandomHelper SharedRandom
        {
            get { return Shared; }
        }

        public static int GetNewRandomSeed()
        {
            lock (SeedSource)
            {
                return SeedSource.Next();
            }
        }

        public static Random GetRandomFromSeed(int seed)
        {
            return new Random(seed);
        }

        /// <summary>
        /// A value from min (inclusive) to max (exclusive), from the shared generator.
        /// </summary>
        public static float RandomBetween(float min, float max)
        {
            return min + ((float)Shared.NextDouble() * (max - min));
        }

        public double Next()
        {
            return random.NextDouble();
        }

        public int Next(int maxValue)
        {
            return random.Next(maxValue);
        }

        public double NextDouble()
        {
            return random.NextDouble();
        }

        /// <summary>
        /// A value from min (inclusive) to max (exclusive).
        /// </summary>
        int IRandomHelper.RandomBetweenInt(int min, int max)
        {
            return random.Next(min, max);
        }

        public void Shuffle<T>(IList<T> list)
        {
            random.Shuffle(list);
        }

        /// <summary>
        /// A value from min (inclusive) to max (exclusive), from the shared generator.
        /// </summary>
        public static int RandomBetweenInt(int min, int max)
        {
            return Shared.random.Next(min, max);
        }
    }
}
