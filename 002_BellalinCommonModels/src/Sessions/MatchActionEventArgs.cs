using System;
using Bellalin.Common.Models.Matches;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Match action argument container.
    /// </summary>
    public sealed class MatchActionEventArgs : EventArgs
    {
        /// <summary>
        /// Action for this round.
        /// </summary>
        public readonly MatchAction MatchAction;

        /// <summary>
        /// Round number for this match.
        /// </summary>
        public readonly int RoundId;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="matchAction">New match action to perform.</param>
        /// <param name="roundId">Round for this match action.</param>
        public MatchActionEventArgs(MatchAction matchAction, int roundId)
        {
            // Both fields are readonly and assigned only here, so they cannot change after
            // construction and the instance can be shared across handlers.
            MatchAction = matchAction;
            RoundId = roundId;
        }

        /// <summary>
        /// Constructor for a match action outside any counted round.
        /// </summary>
        /// <param name="matchAction">New match action to perform.</param>
        public MatchActionEventArgs(MatchAction matchAction)
            : this(matchAction, 0)
        {
        }
    }
}
