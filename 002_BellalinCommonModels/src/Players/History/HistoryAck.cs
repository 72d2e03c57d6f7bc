/*
 * Records, for one player, the last acknowledged history entry and position, and whether any
 * acknowledgement has arrived.
 */
namespace Bellalin.Common.Models.Players.History
{
    public class HistoryAck
    {
        public HistoryAck(PlayerId playerId)
        {
            this.PlayerId = playerId;
            this.HistoryEntry = 0;
            this.HistoryPosition = 0;
            this.HistorySeen = false;
        }

        public PlayerId PlayerId { get; private set; }

        public byte HistoryEntry { get; set; }

        public uint HistoryPosition { get; set; }

        public bool HistorySeen { get; set; }

        /// <summary>
        /// Copies entry and position only when other has an equal PlayerId, which compares type,
        /// network id, secondary id and the fake flag. It then sets HistorySeen and returns true;
        /// otherwise it returns false.
        /// </summary>
        public bool UpdateTo(HistoryAck other)
        {
            bool ret = false;
            if (other.PlayerId == this.PlayerId)
            {
                this.HistoryEntry = other.HistoryEntry;
                this.HistoryPosition = other.HistoryPosition;
                this.HistorySeen = true;
                ret = true;
            }

            return ret;
        }
    }
}
