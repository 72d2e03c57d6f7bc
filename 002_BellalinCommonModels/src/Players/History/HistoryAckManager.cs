/*
 * Keeps one HistoryAck per player, plus flags and tick counters for the acknowledgement exchange.
 * Players are added and removed by PlayerId, and lookups scan the list and act on the first match.
 * UpdateAcks merges incoming acks into the stored ones and raises IsDirty when any of them match.
 * ClearAcks resets the per-player acks and the main counters but keeps the player list.
 */
namespace Bellalin.Common.Models.Players.History
{
    using System.Collections.Generic;

    public class HistoryAckManager : IHistoryAckManager
    {
        private List<HistoryAck> acks;

        public HistoryAckManager()
        {
            // This is only the initial capacity, and the list grows past four players.
            this.acks = new List<HistoryAck>(4);
        }

        public IEnumerable<HistoryAck> Acks 
        { 
            get
            {
                return this.acks;
            }
        }

        public bool IsAckAckNeeded { get; set; }

        public bool IsDirty { get; set; }

        public bool NeedsStats { get; set; }

        public uint AckAck { get; set; }

        public uint AckTick { get; set; }

        public uint HistoryTick { get; set; }

        public bool IsStateAckAckNeeded { get; set; }

        public int UnsolicitedAckAcks { get; set; }

        public uint StateAckAck { get; set; }

        public uint StateAckTick { get; set; }

        public uint StateHistoryTick { get; set; }

        public uint RowsToAdd { get; set; }

        public uint RowsTick { get; set; }

        public PlayerId RowsFromPlayer { get; set; }

        /// <summary>
        /// Gets the player history ack.
        /// </summary>
        /// <param name="playerId">
        /// The player Id.
        /// </param>
        /// <returns>
        /// The player history ack.
        /// </returns>
        public HistoryAck GetHistoryAck(PlayerId playerId)
        {
            // A linear scan that returns the first matching ack, or null when the player was never
            // added or has been removed.
            for (int i = 0; i < this.acks.Count; i++)
            {
                if (this.acks[i].PlayerId == playerId)
                {
                    return this.acks[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Adds a player
        /// </summary>
        /// <param name="playerId"></param>
        public void AddPlayer(PlayerId playerId)
        {
            // There is no duplicate check, so adding a player twice stores two acks, and lookups
            // and removal only reach the first of them.
            this.acks.Add(new HistoryAck(playerId));
        }

        /// <summary>
        /// Removes a player
        /// </summary>
        /// <param name="playerId"></param>
        public void RemovePlayer(PlayerId playerId)
        {
            // Removes only the first matching ack, and does nothing when the player is absent.
            for (int i = 0; i < this.acks.Count; i++)
            {
                if (this.acks[i].PlayerId == playerId)
                {
                    this.acks.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Resets all acks
        /// </summary>
        public void ClearAcks()
        {
            // The StateAck values, UnsolicitedAckAcks and RowsFromPlayer are left as they are.
            this.IsAckAckNeeded = false;
            this.IsDirty = false;
            this.NeedsStats = false;
            this.AckAck = 0;
            this.AckTick = 0;
            this.HistoryTick = 0;
            this.RowsToAdd = 0;
            this.RowsTick = 0;

            foreach (HistoryAck ack in this.acks)
            {
                ack.HistoryEntry = 0;
                ack.HistoryPosition = 0;
                ack.HistorySeen = false;
            }
        }

        /// <summary>
        /// Updates this manager with the acks contained the event
        /// </summary>
        /// <param name="acks"></param>
        public void UpdateAcks(IEnumerable<HistoryAck> acks)
        {
            foreach (HistoryAck ourAck in this.acks)
            {
                foreach (HistoryAck ack in acks)
                {
                    // UpdateTo sits before the || so that it runs for every pair even once IsDirty
                    // is true; with the operands swapped, updates would be skipped. If the
                    // incoming acks hold the same player twice, the last one wins.
                    this.IsDirty = ourAck.UpdateTo(ack) || this.IsDirty;
                }
            }

            // NeedsStats stays set only when no incoming ack matched a stored player.
            this.NeedsStats = this.NeedsStats && !this.IsDirty;
        }
    }
}
