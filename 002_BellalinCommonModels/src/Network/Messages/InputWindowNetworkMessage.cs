namespace Bellalin.Common.Models.Network.Messages {
    using Bellalin.Common.Models.Network.Presence;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Players.History;
    using System;
    using System.IO;

    /// <summary>
    /// Message containing an input window for a player.
    /// </summary>
    public class InputWindowNetworkMessage : NetworkMessage {
        /// <summary>
        /// Empty byte array.
        /// </summary>
        private static readonly byte[] EmptyByteArray = new byte[0];

        /// <summary>
        /// Empty HistoryAck array.
        /// </summary>
        private static readonly HistoryAck[] EmptyHistoryAckArray = new HistoryAck[0];

        /// <summary>
        /// Empty HistoryWindow array.
        /// </summary>
        private static readonly HistoryWindow[] EmptyHistoryWindowArray = new HistoryWindow[0];

        /// <summary>
        /// Empty RowRequest array.
        /// </summary>
        private static readonly RowRequest[] EmptyRowRequestArray = new RowRequest[0];

        #region Fields
        /// <summary>
        /// The actual player.
        /// </summary>
        public readonly PlayerId Player;

        /// <summary>
        /// The actual round id.
        /// </summary>
        public readonly int RoundId;

        /// <summary>
        /// Last received ack-frequency acknowledgement.
        /// </summary>
        public readonly uint AckAck;

        /// <summary>
        /// Last received ack history tick.
        /// </summary>
        public readonly uint AckTick;

        /// <summary>
        /// The actual history tick.
        /// </summary>
        public readonly uint HistoryTick;

        /// <summary>
        /// Any history acknowledgements
        /// </summary>
        public readonly HistoryAck[] HistoryAcks;

        /// <summary>
        /// Any history windows.
        /// </summary>
        public readonly HistoryWindow[] HistoryWindows;

        /// <summary>
        /// Any additional add requests.
        /// </summary>
        public readonly RowRequest[] RowRequests;

        /// <summary>
        /// The actual compressed data size.
        /// </summary>
        public readonly UInt32 CompressedDataSize;

        /// <summary>
        /// The actual compressed data.
        /// </summary>
        public readonly byte[] CompressedData;

        /// <summary>
        /// The player ID for the game state.
        /// </summary>
        public readonly PlayerId GameStatePlayer;

        /// <summary>
        /// The game state.
        /// </summary>
        public readonly byte[] GameState;

        /// <summary>
        /// The message queue.
        /// </summary>
        public readonly MessageQueue MessageQueue;

        /// <summary>
        /// The player scores (if any).
        /// </summary>
        public readonly Int32[] Scores;

        /// <summary>
        /// The actual state ack-frequency acknowledgement.
        /// </summary>
        public readonly uint StateAckAck;

        /// <summary>
        /// The actual state ack history tick.
        /// </summary>
        public readonly uint StateAckTick;

        /// <summary>
        /// The actual state history tick.
        /// </summary>
        public readonly uint StateHistoryTick;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes an InputWindowNetworkMessage instance with message data from the given binary reader.
        /// 
        /// Format of InputWindow: RowInfo, AckInfo, HistoryInfo, InputData
        /// RowInfo: RowPlayer, RowIdentifier
        /// AckInfo: HistoryAcks, AckAck, OneAck
        /// HistoryInfo: {(PlayerId, HistoryEntry, HistoryPosition)}*, HistoryTick, {(PlayerId,HistoryPosition,DataLength,Data)}*
        /// InputData: DataLength, CompressedData
        /// </summary>
        /// <param name="messageType">Type of message being sent.</param>
        /// <param name="sender">Sender of this message.</param>
        /// <param name="reader">Reader for the message's data.</param>
        /// <param name="messageFactory">
        /// Factory for the InputWindow's MessageQueue field (if the new type of message 
        /// - InputWindowWithMessaging - is being used)
        /// </param>
        /// <param name="presenceFactory">Presence factory used when deserializing the MessageQueue.</param>
        public InputWindowNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader, INetworkMessageFactory messageFactory, IPresenceFactory presenceFactory)
            : base(messageType, sender) {
            // Fields are read in exactly the order Serialize writes them, after the type byte the
            // caller has already consumed.
            this.Player = new PlayerId(reader);
            this.RoundId = reader.ReadInt32();

            this.AckAck = reader.ReadUInt32();
            this.StateAckAck = reader.ReadUInt32();
            this.StateAckTick = reader.ReadUInt32();

            // One byte packs both counts: low nibble is the ack count, high nibble the window
            // count, so each is 0 to 15. Example: 0x23 means 3 acks and 2 windows.
            byte tmpByte = reader.ReadByte();
            byte acksLen = (byte)(tmpByte & 0x0F);

            // AckTick is on the wire only when there is at least one ack.
            if (acksLen > 0) {
                this.AckTick = reader.ReadUInt32();
                this.HistoryAcks = new HistoryAck[acksLen];
                for (int index = 0; index < acksLen; index++) {
                    HistoryAck ack = new HistoryAck(new PlayerId(reader));
                    ack.HistoryEntry = reader.ReadByte();
                    ack.HistoryPosition = reader.ReadUInt32();
                    this.HistoryAcks[index] = ack;
                }
            } else {
                this.AckTick = 0;
                this.HistoryAcks = InputWindowNetworkMessage.EmptyHistoryAckArray;
            }

            byte historyWindowLength = (byte)(tmpByte >> 4);
            if (historyWindowLength > 0) {
                // HistoryTick is on the wire only when there is at least one window.
                this.HistoryTick = reader.ReadUInt32();
                this.HistoryWindows = new HistoryWindow[historyWindowLength];

                for (int index = 0; index < historyWindowLength; index++) {
                    this.HistoryWindows[index] = new HistoryWindow(this.Player, reader);
                }
            } else {
                this.HistoryTick = 0;
                this.HistoryWindows = InputWindowNetworkMessage.EmptyHistoryWindowArray;
            }

            // The row request count is a full byte, so up to 255 requests.
            byte addReqLength = reader.ReadByte();
            if (addReqLength > 0) {
                this.RowRequests = new RowRequest[addReqLength];
                for (byte index = 0; index < addReqLength; index++) {
                    this.RowRequests[index] = new RowRequest(new PlayerId(reader));
                    this.RowRequests[index].RowsToAdd = reader.ReadUInt32();
                }
            } else {
                this.RowRequests = InputWindowNetworkMessage.EmptyRowRequestArray;
            }

            // Scores are present only for the stats type; other types leave Scores null.
            if (NetworkMessageType.InputWindowWithStats == this.MessageType) {
                byte numScores = reader.ReadByte();
                this.Scores = new Int32[numScores];
                for (int index = 0; index < numScores; index++) {
                    this.Scores[index] = reader.ReadInt32();
                }
            } else {
                this.Scores = null;
            }

            // A zero count means no queue and no StateHistoryTick; the queue field then stays
            // null.
            byte messageLength = reader.ReadByte();
            if (messageLength > 0) {
                this.MessageQueue = new Players.History.MessageQueue(messageLength, sender, reader, messageFactory, presenceFactory);
                this.StateHistoryTick = reader.ReadUInt32();
            }

            // Game state is read only for the two game-state types; a zero size means the sender
            // dropped it for space.
            if (NetworkMessageType.InputWindowWithVoiceDataAndGameState == this.MessageType || NetworkMessageType.InputWindowWithGameState == this.MessageType) {
                UInt16 stateSize = reader.ReadUInt16();
                if (stateSize > 0) {
                    this.GameStatePlayer = new PlayerId(reader, this.Player);
                    this.GameState = reader.ReadBytes(stateSize);
                } else {
                    this.GameStatePlayer = PlayerId.Empty;
                    this.GameState = null;
                }
            } else {
                this.GameStatePlayer = PlayerId.Empty;
                this.GameState = null;
            }

            // Voice data has a 16-bit length, so at most 65535 bytes.
            if (NetworkMessageType.InputWindowWithVoiceDataAndGameState == this.MessageType || NetworkMessageType.InputWindowWithVoiceData == this.MessageType) {
                this.CompressedDataSize = (UInt32)reader.ReadUInt16();
                if (this.CompressedDataSize > 0) {
                    this.CompressedData = reader.ReadBytes((int)this.CompressedDataSize);
                } else {
                    this.CompressedData = EmptyByteArray;
                }
            } else {
                this.CompressedDataSize = 0;
                this.CompressedData = EmptyByteArray;
            }

            // Throws or fails if the fields above consumed a different number of bytes than the
            // sender wrote.
            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Creates a new InputWindow message.
        /// </summary>
        /// <param name="sender">The message sender.</param>
        /// <param name="player">The player receiving the input window.</param>
        /// <param name="roundId">Current round id.</param>
        /// <param name="ackAck">Acknowledgement that data was received successfully.</param>
        /// <param name="ackTick">Most recent history tick acknowledged.</param>
        /// <param name="historyTick">Tick for this input window.</param>
        /// <param name="historyAcks">Other historie's acknowledgements.</param>
        /// <param name="historyWindows">History windows.</param>
        /// <param name="rowRequests">Row requests to this player.</param>
        /// <param name="messageQueue">Message queue as part of this input window.</param>
        /// <param name="compressedDataSize">Uncompressed size of the input window's compressed data field.</param>
        /// <param name="compressedData">Compressed input window data.</param>
        /// <param name="gameStatePlayer">Player ID for the piggy-backed game-state, if any.</param>
        /// <param name="gameState">Game state data to piggy-back on this message, if any.</param>
        /// <param name="scores">The player's scores.</param>
        /// <param name="stateAckAck">State acknowledgement that data was received successfully.</param>
        /// <param name="stateAckTick">Most recent state tick acknowledged.</param>
        /// <param name="stateHistoryTick">State tick for this input window.</param>
        public InputWindowNetworkMessage(
            PlayerId sender,
            PlayerId player,
            int roundId,
            uint ackAck,
            uint ackTick,
            uint historyTick,
            HistoryAck[] historyAcks,
            HistoryWindow[] historyWindows,
            RowRequest[] rowRequests,
            MessageQueue messageQueue,
            UInt32 compressedDataSize,
            byte[] compressedData,
            PlayerId gameStatePlayer,
            byte[] gameState,
            Int32[] scores,
            uint stateAckAck,
            uint stateAckTick,
            uint stateHistoryTick)
            : base(scores != null ? NetworkMessageType.InputWindowWithStats : compressedDataSize > 0 ? gameState != null ? NetworkMessageType.InputWindowWithVoiceDataAndGameState : NetworkMessageType.InputWindowWithVoiceData : gameState != null ? NetworkMessageType.InputWindowWithGameState : NetworkMessageType.InputWindow, sender) {
            // The message type comes from the arguments: scores pick the stats type, otherwise a
            // non-zero compressed size picks a voice type and non-null game state a game-state
            // type. Scores override both, so voice and state are then not serialized.
            this.Player = player;
            this.RoundId = roundId;
            this.AckAck = ackAck;
            this.AckTick = ackTick;
            this.HistoryTick = historyTick;
            // The acks and windows arrays must not be null; Serialize reads their lengths.
            this.HistoryAcks = historyAcks;
            this.HistoryWindows = historyWindows;
            // Only row requests fall back to an empty array here.
            this.RowRequests = rowRequests != null ? rowRequests : EmptyRowRequestArray;
            this.CompressedData = compressedData;
            this.CompressedDataSize = compressedDataSize;
            this.MessageQueue = messageQueue;
            this.GameStatePlayer = gameStatePlayer;
            this.GameState = gameState;
            this.Scores = scores;
            this.StateAckAck = stateAckAck;
            this.StateAckTick = stateAckTick;
            this.StateHistoryTick = stateHistoryTick;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Serializes this InputWindowNetworkMessage instance to the given binary writer.
        /// 
        /// Format of InputWindow: RowInfo, AckInfo, HistoryInfo, InputData
        /// RowInfo: RowPlayer, RowIdentifier
        /// AckInfo: HistoryAcks, AckAck, OneAck
        /// HistoryInfo: {PlayerId, HistoryEntry, HistoryPosition}*, HistoryTick, {PlayerId,HistoryPosition,DataLength,Data}*
        /// InputData: DataLength, CompressedData
        /// </summary>
        /// <param name="writer">Writer to which to serialize.</param>
        /// <param name="serializationSettings">Serialization settings.</param>
        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            // The start position is kept to measure the message so far against MaxMessageLength.
            long startPosition = writer.BaseStream.Position;
            writer.Write((byte)this.MessageType);
            this.Player.Serialize(writer);
            writer.Write(this.RoundId);

            writer.Write(this.AckAck);

            writer.Write(this.StateAckAck);
            writer.Write(this.StateAckTick);

            // More than 15 acks would spill into the window count and more than 15 windows are cut
            // to their low bits, breaking the packed byte, so both counts must stay at 15 or less.
            byte tmpByte = (byte)((this.HistoryAcks.Length) + (this.HistoryWindows.Length << 4));
            writer.Write(tmpByte);
            if (this.HistoryAcks.Length > 0) {
                writer.Write(this.AckTick);
            }

            for (int index = 0; index < this.HistoryAcks.Length; index++) {
                HistoryAck ack = this.HistoryAcks[index];
                ack.PlayerId.Serialize(writer);
                writer.Write(ack.HistoryEntry);
                writer.Write(ack.HistoryPosition);
            }

            if (this.HistoryWindows.Length > 0) {
                writer.Write((uint)this.HistoryTick);
            }

            for (int index = 0; index < this.HistoryWindows.Length; index++) {
                this.HistoryWindows[index].Serialize(this.Player, writer);
            }

            // Write the row request count as a full byte.
            byte addReqCount = (byte)this.RowRequests.Length;
            writer.Write(addReqCount);

            for (int index = 0; index < this.RowRequests.Length; index++) {
                RowRequest request = this.RowRequests[index];
                request.PlayerId.Serialize(writer);
                writer.Write(request.RowsToAdd);
            }

            if (NetworkMessageType.InputWindowWithStats == this.MessageType) {
                // The stats type requires Scores to be non-null, which the builder constructor
                // guarantees.
                writer.Write((byte)this.Scores.Length);
                foreach (Int32 score in this.Scores) {
                    writer.Write(score);
                }
            }

            // Write data for any messages we might be sending.
            if (this.MessageQueue != null && !this.MessageQueue.IsEmpty) {
                this.MessageQueue.Serialize(writer, serializationSettings);
                writer.Write((uint)this.StateHistoryTick);
            } else {
                writer.Write((byte)0x00);
            }

            if (NetworkMessageType.InputWindowWithVoiceDataAndGameState == this.MessageType || NetworkMessageType.InputWindowWithGameState == this.MessageType) {
                // Format of size by piggy-backing a game-state is the same as it is for voice
                long statePos = writer.BaseStream.Position;
                // The 14 counts the size field plus room for the player id; if the state will not
                // fit, a zero size is written and the reader sets game state to empty.
                if (statePos - startPosition + this.GameState.Length + 14 > serializationSettings.MaxMessageLength) {
                    writer.Write((UInt16)0);
                } else {
                    writer.Write((UInt16)this.GameState.Length);
                    this.GameStatePlayer.Serialize(writer, this.Player);
                    writer.Write(this.GameState, 0, this.GameState.Length);
                }
            }

            if (NetworkMessageType.InputWindowWithVoiceDataAndGameState == this.MessageType || NetworkMessageType.InputWindowWithVoiceData == this.MessageType) {
                // Do we fit within our budget?
                long maxCompressedSlot = writer.BaseStream.Position;
                // The 3 covers the 16-bit size and one more byte; voice that would overflow is
                // dropped by writing size 0.
                if (maxCompressedSlot - startPosition + (long)this.CompressedDataSize + 3 > serializationSettings.MaxMessageLength) {
                    writer.Write((UInt16)0);
                } else {
                    writer.Write((UInt16)this.CompressedDataSize);
                    // CompressedData must hold at least CompressedDataSize bytes.
                    writer.Write(this.CompressedData, 0, (int)this.CompressedDataSize);
                }
            }

            // Must match the VerifyTrailingGuard read in the parsing constructor.
            this.AddTrailingGuard(writer);
        }
        #endregion
    }
}
