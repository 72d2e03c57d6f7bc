using System;

namespace Bellalin.Common.Models.Utilities
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// The elements from startIndex to the end, as a new array.
        /// </summary>
        public static T[] Sub<T>(this T[] array, int startIndex)
        {
            T[] result = new T[array.Length - startIndex];
            Array.Copy(array, startIndex, result, 0, result.Length);
            return result;
        }
    }
}
