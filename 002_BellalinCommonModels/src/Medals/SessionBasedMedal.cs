/*
 * A medal whose award is decided for each player by a predicate on that player's profile, and
 * whose experience is either a fixed amount or a computed one.
 */
using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Medals
{
    class SessionBasedMedal : MedalBase
    {
        /// <summary>
        /// Either wraps the fixed xp from the first constructor, or is the caller's function from
        /// the second. The caller's function is evaluated again on each GetXpFor call.
        /// </summary>
        private readonly Func<int> experienceCalculator;
        private readonly Func<IPlayerProfile, bool> shouldAward;

        public SessionBasedMedal( ChallengeAndMedalId challengeAndMedalId, StringId name, int xp, ModeType[] supportedModes, Func<IPlayerProfile, bool> shouldAward )
            :base(challengeAndMedalId, name, false, supportedModes, 0)
        {
            this.experienceCalculator = () => xp;
            this.shouldAward = shouldAward;
        }

        public SessionBasedMedal( ChallengeAndMedalId challengeAndMedalId, StringId name, Func<int> xp, ModeType[] supportedModes, Func<IPlayerProfile, bool> shouldAward )
            :base(challengeAndMedalId, name, false, supportedModes, 0)
        {
            this.experienceCalculator = xp;
            this.shouldAward = shouldAward;
        }

        /// <summary>
        /// Returns one flag per player, in the same order, from the predicate applied to each
        /// player's profile.
        /// </summary>
        public override bool[] ShouldAward( IPlayer[] players )
        {
            var result = new bool[players.Length];

            for (int i = 0; i < players.Length; ++i)
            {
                result[i] = shouldAward(players[i].Profile);
            }

            return result;
        }

        /// <summary>
        /// Every player gets the same amount; the player and the multiplier are not used.
        /// </summary>
        public override int GetXpFor( IPlayer player, float multiplier )
        {
            return experienceCalculator();
        }

        public override object[] GetArgsFor(IPlayer player, float multiplier)
        {
            return new object[0];
        }
    }
}
