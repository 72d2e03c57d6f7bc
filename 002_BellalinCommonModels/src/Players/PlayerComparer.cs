/*
 * Compares player profiles and player ids by PlayerId alone, so two profile objects with the same
 * id are equal and hash alike. Instance lets callers share one comparer.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Players
{
    public class PlayerComparer : IEqualityComparer<IPlayerProfile>, IEqualityComparer<PlayerId>
    {
        public static readonly PlayerComparer Instance = new PlayerComparer();

        /// <summary>
        /// Both profiles must be non-null, since PlayerId is read from each.
        /// </summary>
        public bool Equals(IPlayerProfile x, IPlayerProfile y)
        {
            return x.PlayerId.Equals(y.PlayerId);
        }

        public int GetHashCode(IPlayerProfile obj)
        {
            return obj.PlayerId.GetHashCode();
        }

        public bool Equals(PlayerId x, PlayerId y)
        {
            return x.Equals(y);
        }

        public int GetHashCode(PlayerId obj)
        {
            return obj.GetHashCode();
        }
    }
}
