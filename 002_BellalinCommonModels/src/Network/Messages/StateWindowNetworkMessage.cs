using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.History;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// A window into the sender's state history: the state messages not yet acknowledged, the
    /// queued messages, the acks of the receiver's state, and optionally voice.
    /// </summary>
    public class StateWindowNetworkMessage : NetworkMessage
    {
        private static readonly byte[] EmptyByteArray = new byte[0];

        public readonly uint StateAckAck;

        public readonly uint StateAckTick;

        public readonly uint StateHistoryTick;

        public readonly int RoundId;

        /// <summary>
        /// Null when the window carries no state messages.
        /// </summary>
        public readonly List<NetworkMessage> StateMessages;

        /// <summary>
        /// Null when the window carries no queued messages.
        /// </summary>
        public readonly MessageQueue MessageQueue;

        public readonly uint CompressedDataSize;

        public readonly byte[] CompressedData;

        /// <summary>
        /// Reads the fields in the order Serialize writes them, after the type byte; state and
        /// queued messages are read through the message factory.
        /// </summary>
        public StateWindowNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader, INetworkMessageFactory messageFactory, IPresenceFactory presenceFactory)
            : base(messageType, sender)
        {
            // Expects the type byte already read. That type decides below whether voice data
            // follows.
            this.StateAckAck = reader.ReadUInt32();
            this.StateAckTick = reader.ReadUInt32();
            this.StateHistoryTick = reader.ReadUInt32();
            this.RoundId = reader.ReadInt32();

            byte stateMessageCount = reader.ReadByte();
            // A zero count leaves StateMessages null, so an empty list that is sent arrives as
            // null.
            if (stateMessageCount > 0)
            {
                this.StateMessages = new List<NetworkMessage>(stateMessageCount);
                for (int i = 0; i < stateMessageCount; i++)
                {
                    // The factory reads each state message whole, including its type byte and
                    // guard.
                    this.StateMessages.Add(messageFactory.CreateFromReader(sender, reader, presenceFactory));
                }
            }

            // The count byte is taken here and handed on, so MessageQueue.Serialize must start
            // with that count.
            byte queuedMessageCount = reader.ReadByte();
            if (queuedMessageCount > 0)
            {
                this.MessageQueue = new MessageQueue(queuedMessageCount, sender, reader, messageFactory, presenceFactory);
            }

            if (messageType == NetworkMessageType.StateWindowWithVoiceData)
            {
                // The voice size is two bytes on the wire, so at most 65535 bytes of voice data.
                this.CompressedDataSize = reader.ReadUInt16();
                this.CompressedData = reader.ReadBytes((int)this.CompressedDataSize);
            }
            else
            {
                this.CompressedDataSize = 0;
                // Without voice, the data is an empty array rather than null, and the size is
                // zero.
                this.CompressedData = EmptyByteArray;
            }

            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// A non-zero compressed size makes the voice type.
        /// </summary>
        public StateWindowNetworkMessage(PlayerId sender, uint stateAckAck, uint stateAckTick, uint stateHistoryTick, int roundId, List<NetworkMessage> stateMessages, MessageQueue messageQueue, uint compressedDataSize, byte[] compressedData)
            : base(compressedDataSize > 0 ? NetworkMessageType.StateWindowWithVoiceData : NetworkMessageType.StateWindow, sender)
        {
            this.StateAckAck = stateAckAck;
            this.StateAckTick = stateAckTick;
            this.StateHistoryTick = stateHistoryTick;
            this.RoundId = roundId;
            this.StateMessages = stateMessages;
            this.MessageQueue = messageQueue;
            this.CompressedDataSize = compressedDataSize;
            this.CompressedData = compressedData;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            writer.Write(this.StateAckAck);
            writer.Write(this.StateAckTick);
            writer.Write(this.StateHistoryTick);
            writer.Write(this.RoundId);

            if (this.StateMessages != null)
            {
                // The count is one byte, so at most 255 state messages.
                writer.Write((byte)this.StateMessages.Count);
                foreach (NetworkMessage message in this.StateMessages)
                {
                    message.Serialize(writer, serializationSettings);
                }
            }
            else
            {
                writer.Write((byte)0);
            }

            // An empty queue goes out as a zero count, the same as a missing one, and reads back
            // as null.
            if (this.MessageQueue != null && !this.MessageQueue.IsEmpty)
            {
                this.MessageQueue.Serialize(writer, serializationSettings);
            }
            else
            {
                writer.Write((byte)0);
            }

            if (this.MessageType == NetworkMessageType.StateWindowWithVoiceData)
            {
                writer.Write((ushort)this.CompressedDataSize);
                // Writes exactly CompressedDataSize bytes, so the array must hold at least that
                // many.
                writer.Write(this.CompressedData, 0, (int)this.CompressedDataSize);
            }

            AddTrailingGuard(writer);
        }
    }
}
