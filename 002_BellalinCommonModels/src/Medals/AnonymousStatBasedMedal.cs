using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Medals
{
    /// <summary>
    /// A condition on one stat, used inside a compound medal; it has no name and gives no XP.
    /// The stat is compared to the given value, or, with useInverseValueToCompareTo, to the best
    /// value of the other players, so that only a player ahead of everyone else passes.
    /// </summary>
    class AnonymousStatBasedMedal : MedalBase
    {
        private readonly StatType statTypeToCheck;
        private readonly int valueToCompareTo;
        private readonly StatBasedMedal.ComparisonType comparisonType;
        private readonly bool useInverseValueToCompareTo;

        public AnonymousStatBasedMedal(StatType statTypeToCheck, int valueToCompareTo, StatBasedMedal.ComparisonType comparisonType, bool useInverseValueToCompareTo = false)
            : base(ChallengeAndMedalId.Null, StringId.Empty, false, null, 0)
        {
            this.statTypeToCheck = statTypeToCheck;
            this.valueToCompareTo = valueToCompareTo;
            this.comparisonType = comparisonType;
            this.useInverseValueToCompareTo = useInverseValueToCompareTo;
        }

        public override bool[] ShouldAward(IPlayer[] players)
        {
            var result = new bool[players.Length];
            for (int i = 0; i < players.Length; ++i)
            {
                int target = this.useInverseValueToCompareTo ? this.GetBestOfOthers(players, i) : this.valueToCompareTo;
                result[i] = this.Compare(players[i].Stats.Get(this.statTypeToCheck), target);
            }

            return result;
        }

        public override int GetXpFor(IPlayer player, float multiplier)
        {
            return 0;
        }

        public override object[] GetArgsFor(IPlayer player, float multiplier)
        {
            return new object[0];
        }

        private bool Compare(int value, int target)
        {
            switch (this.comparisonType)
            {
                case StatBasedMedal.ComparisonType.GreaterThan:
                    return value > target;
                case StatBasedMedal.ComparisonType.LessThan:
                    return value < target;
                default:
                    return value == target;
            }
        }

        /// <summary>
        /// With no other player the given value is used.
        /// </summary>
        private int GetBestOfOthers(IPlayer[] players, int index)
        {
            bool found = false;
            int best = this.valueToCompareTo;
            for (int j = 0; j < players.Length; ++j)
            {
                if (j == index)
                {
                    continue;
                }

                int value = players[j].Stats.Get(this.statTypeToCheck);
                if (!found || (this.comparisonType == StatBasedMedal.ComparisonType.LessThan ? value < best : value > best))
                {
                    best = value;
                    found = true;
                }
            }

            return best;
        }
    }
}
