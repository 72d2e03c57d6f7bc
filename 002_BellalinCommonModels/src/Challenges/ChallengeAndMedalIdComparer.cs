/*
 * Compares ChallengeAndMedalId values with == and hashes them by their int conversion; the static
 * Instance lets dictionaries and sets share one comparer.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
    public class ChallengeAndMedalIdComparer : IEqualityComparer<ChallengeAndMedalId>
    {
        public static readonly ChallengeAndMedalIdComparer Instance = new ChallengeAndMedalIdComparer();

        public bool Equals(ChallengeAndMedalId x, ChallengeAndMedalId y)
        {
            return x == y;
        }

        public int GetHashCode(ChallengeAndMedalId obj)
        {
            return (int)obj;
        }
    }
}
