using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// A player joining, leaving or changing in a session, or the session's host changing; the
    /// sender is the player concerned.
    /// </summary>
    public class NetworkPlayerNetworkMessage : NetworkMessage
    {
        public readonly ulong MachineId;

        public readonly PlayerId Host;

        public readonly string PlayerName;

        public readonly int Width;

        public readonly int Height;

        /// <summary>
        /// Picture pixels, four bytes a pixel; null when the picture did not change.
        /// </summary>
        public readonly byte[] Rgba;

        /// <summary>
        /// Expects the type byte already taken off the stream. The fields follow in the order
        /// Serialize writes them.
        /// </summary>
        public NetworkPlayerNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader)
            : base(messageType, sender)
        {
            this.MachineId = reader.ReadUInt64();
            this.Host = new PlayerId(reader);
            this.PlayerName = reader.ReadString();
            this.Width = reader.ReadUInt16();
            this.Height = reader.ReadUInt16();
            int length = reader.ReadInt32();
            // A zero length reads back as null, so an empty picture arrives the same as an
            // unchanged one.
            this.Rgba = length > 0 ? reader.ReadBytes(length) : null;
            VerifyTrailingGuard(reader);
        }

        public NetworkPlayerNetworkMessage(NetworkMessageType messageType, PlayerId sender, ulong machineId, PlayerId host, string playerName, int width, int height, byte[] rgba)
            : base(messageType, sender)
        {
            this.MachineId = machineId;
            this.Host = host;
            this.PlayerName = playerName;
            this.Width = width;
            this.Height = height;
            this.Rgba = rgba;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            writer.Write(this.MachineId);
            this.Host.Serialize(writer);
            // A null name goes out empty and reads back as an empty string, not as null.
            writer.Write(this.PlayerName ?? string.Empty);
            // Width and height take two bytes each on the wire, so only 0 to 65535 arrive as sent.
            writer.Write((ushort)this.Width);
            writer.Write((ushort)this.Height);
            writer.Write(this.Rgba == null ? 0 : this.Rgba.Length);
            if (this.Rgba != null)
            {
                writer.Write(this.Rgba);
            }

            AddTrailingGuard(writer);
        }
    }
}
