using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// Helpers over a plain generator, for the code that keeps its own seeded one.
    /// </summary>
    public static class RandomHelperExtensions
    {
        /// <summary>
        /// Fisher-Yates: each order is equally likely.
        /// </summary>
        public static void Shuffle<T>(this Random random, IList<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = random.Next(i + 1);
                T item = list[i];
                list[i] = list[j];
                list[j] = item;
            }
        }
    }
}
