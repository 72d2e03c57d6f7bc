using System.Collections.Generic;

namespace Bellalin.Common.Models.Players.History
{
    /// <summary>
    /// What a profile has acknowledged of the other players' histories and states.
    /// </summary>
    public interface IHistoryAckManager
    {
        IEnumerable<HistoryAck> Acks { get; }

        /// <summary>
        /// Each history member has a State counterpart below, so the two sets of ticks and acks are
        /// kept apart.
        /// </summary>
        bool IsAckAckNeeded { get; set; }

        bool IsDirty { get; set; }

        bool NeedsStats { get; set; }

        uint AckAck { get; set; }

        uint AckTick { get; set; }

        uint HistoryTick { get; set; }

        bool IsStateAckAckNeeded { get; set; }

        int UnsolicitedAckAcks { get; set; }

        uint StateAckAck { get; set; }

        uint StateAckTick { get; set; }

        uint StateHistoryTick { get; set; }

        /// <summary>
        /// RowsToAdd, RowsTick and RowsFromPlayer form one group about added rows.
        /// </summary>
        uint RowsToAdd { get; set; }

        uint RowsTick { get; set; }

        PlayerId RowsFromPlayer { get; set; }

        /// <summary>
        /// Acks are per player; AddPlayer and RemovePlayer keep the set of players.
        /// </summary>
        HistoryAck GetHistoryAck(PlayerId playerId);

        void AddPlayer(PlayerId playerId);

        void RemovePlayer(PlayerId playerId);

        void ClearAcks();

        void UpdateAcks(IEnumerable<HistoryAck> acks);
    }
}
