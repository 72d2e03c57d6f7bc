using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Medals
{
    /// <summary>
    /// Holds what every medal shares: its id and name, the modes it can be earned in and the
    /// number of rounds that must have been won.
    /// </summary>
    abstract class MedalBase : IMedal
    {
        private readonly ModeType[] supportedModes;
        private readonly int minimumRoundCount;

        protected MedalBase(ChallengeAndMedalId id, StringId name, bool zeroExperienceIsValid, ModeType[] supportedModes, int minimumRoundCount)
        {
            this.Id = id;
            this.Name = name;
            this.ZeroExperienceIsValid = zeroExperienceIsValid;
            this.supportedModes = supportedModes;
            this.minimumRoundCount = minimumRoundCount;
        }

        public ChallengeAndMedalId Id { get; private set; }

        public StringId Name { get; private set; }

        /// <summary>
        /// When false, a player whose experience for this medal comes to zero is not awarded it.
        /// </summary>
        public bool ZeroExperienceIsValid { get; private set; }

        /// <summary>
        /// A medal without a mode list, such as a restriction inside a compound medal, fits every
        /// mode.
        /// </summary>
        public bool IsSupportedIn(ModeType modeType)
        {
            return this.supportedModes == null || Array.IndexOf(this.supportedModes, modeType) >= 0;
        }

        public bool IsMinimumRoundCountSatisfied(int totalRoundsWon)
        {
            return totalRoundsWon >= this.minimumRoundCount;
        }

        public abstract bool[] ShouldAward(IPlayer[] players);

        public abstract int GetXpFor(IPlayer player, float multiplier);

        public abstract object[] GetArgsFor(IPlayer player, float multiplier);

        /// <summary>
        /// Counts the players that are humans or robots, as the medal restrictions do.
        /// </summary>
        protected static int CountHumansOrRobots(IPlayer[] players)
        {
            int count = 0;
            for (int i = 0; i < players.Length; ++i)
            {
                if (players[i].PlayerTypeForDisplay.IsHumanOrRobot())
                {
                    count += 1;
                }
            }

            return count;
        }
    }
}
