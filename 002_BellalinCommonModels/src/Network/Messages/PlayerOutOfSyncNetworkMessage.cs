using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Reports that a player's game state differs from the sender's copy of it.
    /// </summary>
    public class PlayerOutOfSyncNetworkMessage : NetworkMessage
    {
        public readonly PlayerId Player;

        public readonly uint Tick;

        public readonly int RoundId;

        public readonly bool IsLengthProblem;

        public readonly byte Position;

        public readonly byte LocalValue;

        public readonly byte NetworkValue;

        /// <summary>
        /// Expects the type byte already read. The fields follow in the order Serialize writes
        /// them.
        /// </summary>
        public PlayerOutOfSyncNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.PlayerOutOfSync, sender)
        {
            this.Player = new PlayerId(reader);
            this.Tick = reader.ReadUInt32();
            this.RoundId = reader.ReadInt32();
            this.IsLengthProblem = reader.ReadBoolean();
            // Position and both values are single bytes. Changing the width of any field here
            // shifts every field after it and the guard.
            this.Position = reader.ReadByte();
            this.LocalValue = reader.ReadByte();
            this.NetworkValue = reader.ReadByte();
            VerifyTrailingGuard(reader);
        }

        public PlayerOutOfSyncNetworkMessage(PlayerId sender, PlayerId player, uint tick, int roundId, bool isLengthProblem, byte position, byte localValue, byte networkValue)
            : base(NetworkMessageType.PlayerOutOfSync, sender)
        {
            this.Player = player;
            this.Tick = tick;
            this.RoundId = roundId;
            this.IsLengthProblem = isLengthProblem;
            this.Position = position;
            this.LocalValue = localValue;
            this.NetworkValue = networkValue;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            this.Player.Serialize(writer);
            writer.Write(this.Tick);
            writer.Write(this.RoundId);
            writer.Write(this.IsLengthProblem);
            writer.Write(this.Position);
            writer.Write(this.LocalValue);
            writer.Write(this.NetworkValue);
            AddTrailingGuard(writer);
        }
    }
}
