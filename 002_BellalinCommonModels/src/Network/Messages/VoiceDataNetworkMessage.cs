/*
 * Reads and writes a voice message as a 16-bit length, that many compressed bytes, then a trailing
 * guard. The reader constructor starts at the length, while Serialize first writes the type byte,
 * then the same fields in the same order.
 */
using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Compressed voice of the sender, sent when there is nothing else to send.
    /// </summary>
    public class VoiceDataNetworkMessage : NetworkMessage
    {
        public readonly uint CompressedDataSize;

        public readonly byte[] CompressedData;

        public VoiceDataNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.VoiceData, sender)
        {
            // The length is 16 bits on the wire, so at most 65535 bytes.
            this.CompressedDataSize = reader.ReadUInt16();
            this.CompressedData = reader.ReadBytes((int)this.CompressedDataSize);
            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Builds a message to send; compressedData may be larger than compressedDataSize.
        /// </summary>
        public VoiceDataNetworkMessage(PlayerId sender, uint compressedDataSize, byte[] compressedData)
            : base(NetworkMessageType.VoiceData, sender)
        {
            this.CompressedDataSize = compressedDataSize;
            this.CompressedData = compressedData;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            writer.Write((ushort)this.CompressedDataSize);
            // Only the first CompressedDataSize bytes go out; a 100-byte buffer holding 40 bytes
            // of voice sends 40.
            writer.Write(this.CompressedData, 0, (int)this.CompressedDataSize);
            AddTrailingGuard(writer);
        }
    }
}
