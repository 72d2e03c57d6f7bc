using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Medals
{
    /// <summary>
    /// A medal awarded to the players that every one of its sub-medals awards.
    /// </summary>
    class CompoundMedal : MedalBase
    {
        private readonly Func<float> experienceCalculator;
        private readonly int minimumNumberOfPlayers;
        private readonly IMedal[] subMedals;

        /// <summary>
        /// A fixed xp value is wrapped in a calculator that always returns it.
        /// </summary>
        public CompoundMedal(ChallengeAndMedalId challengeAndMedalId, StringId name, int xp, ModeType[] supportedModes, bool zeroExperienceIsValid = false, int minimumRoundCount = 0, int minimumNumberOfPlayers = 0, IMedal[] subMedals = null)
            : this(challengeAndMedalId, name, () => xp, supportedModes, zeroExperienceIsValid, minimumRoundCount, minimumNumberOfPlayers, subMedals)
        {
        }

        public CompoundMedal(ChallengeAndMedalId challengeAndMedalId, StringId name, Func<float> xp, ModeType[] supportedModes, bool zeroExperienceIsValid = false, int minimumRoundCount = 0, int minimumNumberOfPlayers = 0, IMedal[] subMedals = null)
            : base(challengeAndMedalId, name, zeroExperienceIsValid, supportedModes, minimumRoundCount)
        {
            this.experienceCalculator = xp;
            this.minimumNumberOfPlayers = minimumNumberOfPlayers;
            // With no sub-medals, only the player count and xp checks decide.
            this.subMedals = subMedals ?? new IMedal[0];
        }

        /// <summary>
        /// A player is awarded only when enough humans or robots took part, their xp at multiplier
        /// 1 is above 0 or zero xp is allowed, and every sub-medal awards them. Each sub-medal must
        /// return an array as long as players.
        /// </summary>
        public override bool[] ShouldAward(IPlayer[] players)
        {
            var result = new bool[players.Length];
            bool enoughPlayers = CountHumansOrRobots(players) >= this.minimumNumberOfPlayers;
            for (int i = 0; i < result.Length; ++i)
            {
                result[i] = enoughPlayers && (this.ZeroExperienceIsValid || this.GetXpFor(players[i], 1f) > 0);
            }

            // Every sub-medal's ShouldAward runs even when the result is already all false. A
            // sub-medal may record state there that its xp needs later.
            for (int m = 0; m < this.subMedals.Length; ++m)
            {
                var awarded = this.subMedals[m].ShouldAward(players);
                for (int i = 0; i < result.Length; ++i)
                {
                    result[i] = result[i] && awarded[i];
                }
            }

            return result;
        }

        public override int GetXpFor(IPlayer player, float multiplier)
        {
            // The player is not used, so all players get the same xp. It truncates toward zero:
            // 12.5 xp at multiplier 1.5 is 18.75 and gives 18.
            return (int)(this.experienceCalculator() * multiplier);
        }

        public override object[] GetArgsFor(IPlayer player, float multiplier)
        {
            return new object[0];
        }
    }
}
