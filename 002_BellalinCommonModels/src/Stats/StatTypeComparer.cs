using System.Collections.Generic;

namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// Compares stats by value and hashes them by their integer cast.
    /// </summary>
    public class StatTypeComparer : IEqualityComparer<StatType>
    {
        public static readonly StatTypeComparer Instance = new StatTypeComparer();

        public bool Equals(StatType x, StatType y)
        {
            return x == y;
        }

        public int GetHashCode(StatType obj)
        {
            return (int)obj;
        }
    }
}
