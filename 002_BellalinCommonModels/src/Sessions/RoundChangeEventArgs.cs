/*
 * Event data for a round change: the kind of change, the winning player, a taunt byte and the
 * round id. All are fixed at construction and exposed as readonly fields.
 */
using System;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Sessions
{
    public sealed class RoundChangeEventArgs : EventArgs
    {
        public readonly RoundChangeType RoundChangeType;
        public readonly IPlayer Winner;
        public readonly int RoundId;
        public readonly byte Taunt;

        public RoundChangeEventArgs(RoundChangeType roundChangeType, IPlayer winner, byte taunt, int roundId)
        {
            this.RoundChangeType = roundChangeType;
            this.Winner = winner;
            this.Taunt = taunt;
            this.RoundId = roundId;
        }

        /// <summary>
        /// Use this overload when no round id is known; RoundId is then 0.
        /// </summary>
        public RoundChangeEventArgs(RoundChangeType roundChangeType, IPlayer winner, byte taunt)
            : this(roundChangeType, winner, taunt, 0)
        {
        }
    }
}
