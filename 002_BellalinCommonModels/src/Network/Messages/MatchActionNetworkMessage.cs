namespace Bellalin.Common.Models.Network.Messages {
    using Bellalin.Common.Models.Matches;
    using Bellalin.Common.Models.Players;
    using System.IO;
    
    /// <summary>
    /// Message informing peers of a match action.
    /// </summary>
    public class MatchActionNetworkMessage : NetworkMessage {
        /// <summary>
        /// The type of match action.
        /// </summary>
        public readonly MatchActionType MatchActionType;

        /// <summary>
        /// The source player for the message.
        /// </summary>
        public readonly PlayerId SourcePlayer;

        /// <summary>
        /// The target player for the message.
        /// </summary>
        public readonly PlayerId TargetPlayer;

        /// <summary>
        /// The target slot for the message.
        /// </summary>
        public readonly int TargetSlot;

        /// <summary>
        /// The target tick.
        /// </summary>
        public readonly uint Tick;

        /// <summary>
        /// The actual game state data.
        /// </summary>
        public readonly byte[] GameState;

        /// <summary>
        /// Array of scores.
        /// </summary>
        public readonly int[] Scores;
        
        /// <summary>
        /// Round ID of the source of this action.
        /// </summary>
        public readonly int RoundId;

        /// <summary>
        /// 1st additional info field.
        /// </summary>
        public readonly int AdditionalInfo1;

        /// <summary>
        /// 2nd additional info field.
        /// </summary>
        public readonly int AdditionalInfo2;

        /// <summary>
        /// Creates a new instance of a MatchActionNetworkMessage by parsing the given data.
        /// 
        /// Format of MatchActionNetworkMessage: MatchActionType, Tick, RoundId, SourcePlayer, TargetPlayer, TargetSlot, GameState, Scores
        /// </summary>
        /// <param name="sender">Network message sender.</param>
        /// <param name="reader">Reader containing the message.</param>
        public MatchActionNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.MatchAction, sender) {
            // Order matches Serialize after the type byte, which the caller has already read.
            this.MatchActionType = (MatchActionType)reader.ReadByte();
            this.Tick = reader.ReadUInt32();
            this.RoundId = reader.ReadInt32();
            this.SourcePlayer = new PlayerId(reader);
            this.TargetPlayer = new PlayerId(reader);
            // The slot is one byte on the wire, so only 0 to 255 survive a round trip.
            this.TargetSlot = (int)reader.ReadByte();
            byte stateLength = reader.ReadByte();
            if (stateLength > 0) {
                // A zero length leaves GameState null; state longer than 255 bytes does not
                // survive, since the length byte is cut.
                this.GameState = reader.ReadBytes(stateLength);
            }

            byte numScores = reader.ReadByte();
            // No scores leaves Scores null rather than empty.
            if (numScores > 0) {
                this.Scores = new int[numScores];
                for (int index = 0; index < numScores; ++index) {
                    this.Scores[index] = reader.ReadInt32();
                }
            }

            // Only HardDrop carries the two extra ints; other types read them as 0 regardless of
            // what was set.
            if (this.MatchActionType == MatchActionType.HardDrop) {
                this.AdditionalInfo1 = reader.ReadInt32();
                this.AdditionalInfo2 = reader.ReadInt32();
            } else {
                this.AdditionalInfo1 = 0;
                this.AdditionalInfo2 = 0;
            }

            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Creates a new instance of a MatchActionNetworkMessage.
        /// </summary>
        /// <param name="sender">Creator of the message.</param>
        /// <param name="sourcePlayer">Source of the action.</param>
        /// <param name="targetPlayer">Target of the action (if any).</param>
        /// <param name="targetSlot">Target slot (if any) for the action.</param>
        /// <param name="tick">Target tick.</param>
        /// <param name="matchActionType">Type of action.</param>
        /// <param name="gameState">The game state at the time of issuance.</param>
        /// <param name="scores">Scores at the time of issuance.</param>
        /// <param name="roundId">Source round ID.</param>
        /// <param name="additionalInfo1">Additional info 1 value.</param>
        /// <param name="additionalInfo2">Additional info 2 value.</param>
        public MatchActionNetworkMessage(PlayerId sender, PlayerId sourcePlayer, PlayerId targetPlayer, int targetSlot, uint tick, MatchActionType matchActionType, byte[] gameState, int[] scores, int roundId, int additionalInfo1, int additionalInfo2)
            : base(NetworkMessageType.MatchAction, sender) {
            this.MatchActionType = matchActionType;
            this.Tick = tick;
            this.RoundId = roundId;
            this.SourcePlayer = sourcePlayer;
            this.TargetPlayer = targetPlayer;
            this.TargetSlot = targetSlot;
            this.GameState = gameState;
            this.Scores = scores;
            this.AdditionalInfo1 = additionalInfo1;
            this.AdditionalInfo2 = additionalInfo2;
        }

        /// <summary>
        /// Serializes this message to the given binary writer.
        /// 
        /// Format of MatchActionNetworkMessage: MatchActionType, Tick, RoundId, SourcePlayer, TargetPlayer, TargetSlot, GameState, Scores
        /// </summary>
        /// <param name="writer">Writer to which to serialize.</param>
        /// <param name="serializationSettings">Serialization settings.</param>
        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte)this.MessageType);
            writer.Write((byte)this.MatchActionType);
            writer.Write(this.Tick);
            writer.Write(this.RoundId);
            this.SourcePlayer.Serialize(writer);
            this.TargetPlayer.Serialize(writer);

            // TargetSlot and the state and score lengths are each one byte, so values above 255
            // are cut to their low byte.
            writer.Write((byte)this.TargetSlot);
            if (this.GameState != null) {
                // A game state longer than 255 bytes gets a cut length byte but is written whole,
                // which misaligns every later field.
                writer.Write((byte)this.GameState.Length);
                writer.Write(this.GameState);
            } else {
                writer.Write((byte)0);
            }

            if (this.Scores != null) {
                writer.Write((byte)this.Scores.Length);
                foreach (int score in this.Scores) {
                    writer.Write(score);
                }
            } else {
                writer.Write((byte)0);
            }

            // Must stay in step with the HardDrop check in the parsing constructor.
            if (this.MatchActionType == MatchActionType.HardDrop) {
                writer.Write(this.AdditionalInfo1);
                writer.Write(this.AdditionalInfo2);
            }

            this.AddTrailingGuard(writer);
        }
    }
}
