namespace Bellalin.Common.Models.Network.Messages {
    using Bellalin.Common.Models.Players;
    using System.IO;

    /// <summary>
    /// Structure to store a window into a player's history.
    /// </summary>
    public struct HistoryWindow {
        #region Fields

        /// <summary>
        /// Contains the player for whom this history window applies.
        /// </summary>
        public readonly PlayerId Player;

        /// <summary>
        /// Contains the history data.
        /// </summary>
        public readonly byte[] HistoryData;

        /// <summary>
        /// Contains the index for the beginning of the window (16 bytes).
        /// </summary>
        public readonly uint HistoryPositionStart;

        /// <summary>
        /// Contains the length of the history window.
        /// </summary>
        public readonly uint HistoryDataLength;

        /// <summary>
        /// Length of the header for the window.
        /// </summary>
        private readonly uint historyDataStart;
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a window by reading data from the given reader.  Caller is responsible for
        /// knowing the remaining length of the reader is sufficiently long.
        /// 
        /// Format of HistoryWindow: PlayerId, WindowStart, WindowLength, (WindowLength * 16 bytes of history data)
        /// </summary>
        /// <param name="parentPlayerId">Player ID of the parent network message.</param>
        /// <param name="reader">Reader from which to read the HistoryWindow.</param>
        public HistoryWindow(PlayerId parentPlayerId, BinaryReader reader) {
            // The player id is read relative to the parent message's player, matching the relative
            // form written by Serialize.
            this.Player = new PlayerId(reader, parentPlayerId);
            // Read windows hold only their own data, so they start copying at offset 0 when
            // serialized again.
            this.historyDataStart = 0;
            this.HistoryPositionStart = reader.ReadUInt32();
            // The length is 16 bits on the wire, so a value read back is never above 65535.
            this.HistoryDataLength = reader.ReadUInt16();
            if (this.HistoryDataLength > 0) {
                this.HistoryData = reader.ReadBytes((int)this.HistoryDataLength);
            } else {
                // A zero length leaves HistoryData null rather than empty.
                this.HistoryData = null;
            }
        }

        /// <summary>
        /// Initializes a window into a player's history.
        /// </summary>
        /// <param name="player">The player whose history this is.</param>
        /// <param name="historyPositionStart">The starting position for the window.</param>
        /// <param name="historyDataLength">Length of history data in bytes.</param>
        /// <param name="playerHistory">The history data within the window.</param>
        public HistoryWindow(PlayerId player, uint historyPositionStart, uint historyDataLength, byte[] playerHistory) {
            this.Player = player;
            // Built windows keep the start position as the offset into playerHistory, so the copy
            // begins at that index of the full history buffer.
            this.historyDataStart = historyPositionStart;
            this.HistoryPositionStart = historyPositionStart;
            this.HistoryDataLength = historyDataLength;
            this.HistoryData = playerHistory;
        }
        #endregion
        #region Serialization

        /// <summary>
        /// Serializes the window to the given writer.
        /// 
        /// Format of HistoryWindow: PlayerId, WindowStart, _WindowLength (16 bytes max), (WindowLength * 16 bytes of history data)
        /// </summary>
        /// <param name="parentPlayerId">Player id of the parent network message.</param>
        /// <param name="writer">The writer to which to serialize the window.</param>
        public void Serialize(PlayerId parentPlayerId, BinaryWriter writer) {
            this.Player.Serialize(writer, parentPlayerId);
            writer.Write(this.HistoryPositionStart);
            // The length is 16 bits on the wire, so lengths above 65535 are capped and the byte
            // copy below uses the same capped length.
            ushort wireLength = this.HistoryDataLength > ushort.MaxValue ? ushort.MaxValue : (ushort)this.HistoryDataLength;
            writer.Write(wireLength);
            if (this.HistoryData != null && wireLength > 0) {
                // Copies the written length of bytes starting at historyDataStart; the buffer must
                // hold both.
                writer.Write(this.HistoryData, (int)this.historyDataStart, wireLength);
            }
        }
        #endregion
    }
}
