using System.IO;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// One scoreboard entry: added by a player, or returned in a score list.
    /// </summary>
    public class NetworkScoreNetworkMessage : NetworkMessage
    {
        public readonly PlayerId Player;

        public readonly ScoreboardId ScoreboardId;

        public readonly int Character;

        public readonly PlatformServicesType PlatformType;

        public readonly int Rank;

        public readonly int Score;

        /// <summary>
        /// Expects the type byte already read; inside a score list, the list reads it.
        /// </summary>
        public NetworkScoreNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader)
            : base(messageType, sender)
        {
            this.Player = new PlayerId(reader);
            this.ScoreboardId = (ScoreboardId)reader.ReadByte();
            // Character, scoreboard and platform each take one byte, so Character only round-trips
            // in 0 to 255.
            this.Character = reader.ReadByte();
            this.PlatformType = (PlatformServicesType)reader.ReadByte();
            this.Rank = reader.ReadInt32();
            this.Score = reader.ReadInt32();
            VerifyTrailingGuard(reader);
        }

        public NetworkScoreNetworkMessage(NetworkMessageType messageType, PlayerId sender, PlayerId player, ScoreboardId scoreboardId, int character, PlatformServicesType platformType, int rank, int score)
            : base(messageType, sender)
        {
            this.Player = player;
            this.ScoreboardId = scoreboardId;
            this.Character = character;
            this.PlatformType = platformType;
            this.Rank = rank;
            this.Score = score;
        }

        /// <summary>
        /// Writes its own type byte and guard even inside a score list, which the list's reader
        /// relies on.
        /// </summary>
        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            this.Player.Serialize(writer);
            writer.Write((byte)this.ScoreboardId);
            writer.Write((byte)this.Character);
            writer.Write((byte)this.PlatformType);
            writer.Write(this.Rank);
            writer.Write(this.Score);
            AddTrailingGuard(writer);
        }
    }
}
