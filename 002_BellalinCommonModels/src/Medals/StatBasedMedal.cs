using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Medals
{
    /// <summary>
    /// A medal won by the player with the best value of one stat. The comparison type tells which
    /// way is better, and the value to compare to is a floor the best value must pass; with Equals
    /// the stat must hold exactly that value.
    /// </summary>
    class StatBasedMedal : MedalBase
    {
        public enum ComparisonType
        {
            Equals,
            GreaterThan,
            LessThan
        }

        private readonly Func<int, int, float> experienceCalculator;
        /// <summary>
        /// Player count from the last ShouldAward call, handed to the xp calculator. It is 1 until
        /// then, so GetXpFor depends on ShouldAward having run for the same group.
        /// </summary>
        private int numberOfPlayers;

        public StatBasedMedal(ChallengeAndMedalId challengeAndMedalId, StringId name, Func<int, int, float> experienceCalculator, ModeType[] supportedModes, bool zeroExperienceIsValid = false, StatType statTypeToCheck = StatType.None, int valueToCompareTo = 0, ComparisonType comparisonType = ComparisonType.Equals)
            : base(challengeAndMedalId, name, zeroExperienceIsValid, supportedModes, 0)
        {
            this.experienceCalculator = experienceCalculator;
            this.StatTypeToCheck = statTypeToCheck;
            this.ValueToCompareTo = valueToCompareTo;
            this.Comparison = comparisonType;
            this.numberOfPlayers = 1;
        }

        public StatType StatTypeToCheck { get; private set; }

        public int ValueToCompareTo { get; private set; }

        public ComparisonType Comparison { get; private set; }

        public override bool[] ShouldAward(IPlayer[] players)
        {
            // Must come before the xp checks below, which read it through GetXpFor.
            this.numberOfPlayers = CountHumansOrRobots(players);

            var result = new bool[players.Length];
            bool hasBest = false;
            int best = 0;
            for (int i = 0; i < players.Length; ++i)
            {
                int value;
                int delta;
                // Players without the stat, or not past the floor, can't win. For Equals, not past
                // the floor means any value other than the one to compare to.
                if (!players[i].Stats.TryGet(this.StatTypeToCheck, out value, out delta) || !this.PassesFloor(value))
                {
                    continue;
                }

                // GreaterThan and Equals keep the highest value, LessThan the lowest. Under Equals
                // every passing value is the same.
                if (!hasBest || this.IsBetter(value, best))
                {
                    best = value;
                    hasBest = true;
                }
            }

            // Nobody passed the floor, so all entries stay false.
            if (!hasBest)
            {
                return result;
            }

            for (int i = 0; i < players.Length; ++i)
            {
                int value;
                int delta;
                // Players sharing the best value all get the medal.
                if (players[i].Stats.TryGet(this.StatTypeToCheck, out value, out delta) && value == best)
                {
                    // A player equal to best also passed the floor, since best did. The xp check
                    // can still refuse them.
                    result[i] = this.ZeroExperienceIsValid || this.GetXpFor(players[i], 1f) > 0;
                }
            }

            return result;
        }

        public override int GetXpFor(IPlayer player, float multiplier)
        {
            // The calculator gets the stat value and the player count. Its result is truncated
            // toward zero, so 7.9 at multiplier 1 gives 7.
            return (int)(this.experienceCalculator(player.Stats.Get(this.StatTypeToCheck), this.numberOfPlayers) * multiplier);
        }

        public override object[] GetArgsFor(IPlayer player, float multiplier)
        {
            // The stat value is the only argument.
            return new object[] { player.Stats.Get(this.StatTypeToCheck) };
        }

        private bool PassesFloor(int value)
        {
            if (this.Comparison == ComparisonType.Equals)
            {
                return value == this.ValueToCompareTo;
            }

            // GreaterThan and LessThan both need a value strictly above the floor. With a floor of
            // 0, players at 0 or below drop out.
            return value > this.ValueToCompareTo;
        }

        private bool IsBetter(int value, int best)
        {
            return this.Comparison == ComparisonType.LessThan ? value < best : value > best;
        }
    }
}
