using System.IO;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Session traffic between a machine and the online service: create, join, leave and the
    /// service's replies. Which fields go on the wire depends on the message type, so the reading
    /// constructor and Serialize check the same types in the same order.
    /// </summary>
    public class NetworkSessionNetworkMessage : NetworkMessage
    {
        private static readonly PlayerId[] EmptyPlayerIdArray = new PlayerId[0];
        private static readonly ulong[] EmptyMachineIdArray = new ulong[0];
        private static readonly int[] EmptyRankArray = new int[0];

        public readonly SessionId SessionId;

        public readonly NetworkSessionSettings Settings;

        public readonly PlayerId[] Players;

        public readonly ulong[] MachineIds;

        public readonly int[] Ranks;

        public readonly int MaxNetworkPlayers;

        public readonly PlayerId Host;

        public readonly SessionState Error;

        public readonly int ErrorCode;

        /// <summary>
        /// Expects the type byte already read. Every field below is read whatever the message type,
        /// matching Serialize.
        /// </summary>
        public NetworkSessionNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader)
            : base(messageType, sender)
        {
            this.SessionId = new SessionId(reader.ReadUInt64());
            this.Host = new PlayerId(reader);
            this.MaxNetworkPlayers = reader.ReadByte();
            this.Error = (SessionState)reader.ReadByte();
            this.ErrorCode = reader.ReadInt32();

            // A flag says whether settings follow; without them Settings stays null.
            if (reader.ReadBoolean())
            {
                this.Settings = new NetworkSessionSettings(reader);
            }

            // Players, machine ids and ranks arrive as one record per player, so the three arrays
            // always come out the same length.
            byte count = reader.ReadByte();
            this.Players = new PlayerId[count];
            this.MachineIds = new ulong[count];
            this.Ranks = new int[count];
            for (int i = 0; i < count; i++)
            {
                this.Players[i] = new PlayerId(reader);
                this.MachineIds[i] = reader.ReadUInt64();
                this.Ranks[i] = reader.ReadInt32();
            }

            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Players, machine ids and ranks are matched by index; a null array stands for none.
        /// </summary>
        public NetworkSessionNetworkMessage(
            NetworkMessageType messageType,
            PlayerId sender,
            SessionId sessionId,
            NetworkSessionSettings settings,
            PlayerId[] players,
            ulong[] machineIds,
            int[] ranks,
            int maxNetworkPlayers,
            PlayerId host,
            SessionState error,
            int errorCode)
            : base(messageType, sender)
        {
            this.SessionId = sessionId;
            this.Settings = settings;
            // Null arrays become empty so Serialize can take Length without checks.
            this.Players = players == null ? EmptyPlayerIdArray : players;
            this.MachineIds = machineIds == null ? EmptyMachineIdArray : machineIds;
            this.Ranks = ranks == null ? EmptyRankArray : ranks;
            this.MaxNetworkPlayers = maxNetworkPlayers;
            this.Host = host;
            this.Error = error;
            this.ErrorCode = errorCode;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            writer.Write(this.SessionId.NetworkId);
            this.Host.Serialize(writer);
            writer.Write((byte)this.MaxNetworkPlayers);
            writer.Write((byte)this.Error);
            writer.Write(this.ErrorCode);

            writer.Write(this.Settings != null);
            if (this.Settings != null)
            {
                this.Settings.Serialize(writer);
            }

            // The player count alone drives the loop and takes one byte, so at most 255 players.
            byte count = (byte)this.Players.Length;
            writer.Write(count);
            for (int i = 0; i < count; i++)
            {
                this.Players[i].Serialize(writer);
                // When the machine id or rank array is shorter than Players, the missing value
                // goes out as zero so each record stays whole.
                writer.Write(i < this.MachineIds.Length ? this.MachineIds[i] : 0UL);
                writer.Write(i < this.Ranks.Length ? this.Ranks[i] : 0);
            }

            AddTrailingGuard(writer);
        }
    }
}
