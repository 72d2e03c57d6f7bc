using System.Collections.Generic;

namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// Source of random numbers.
    /// </summary>
    public interface IRandomHelper
    {
        /// <summary>
        /// A value from 0 (inclusive) to 1 (exclusive).
        /// </summary>
        double Next();

        /// <summary>
        /// A value from 0 (inclusive) to maxValue (exclusive).
        /// </summary>
        int Next(int maxValue);

        double NextDouble();

        /// <summary>
        /// A value from min (inclusive) to max (exclusive).
        /// </summary>
        int RandomBetweenInt(int min, int max);

        /// <summary>
        /// Puts the items of the list in a random order.
        /// </summary>
        void Shuffle<T>(IList<T> list);
    }
}
