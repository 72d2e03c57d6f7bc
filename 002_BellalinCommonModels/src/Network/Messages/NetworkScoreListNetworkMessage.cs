using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// A page of a scoreboard: asked for by a player (query and cancel), or returned by the
    /// service with its scores.
    /// </summary>
    public class NetworkScoreListNetworkMessage : NetworkMessage
    {
        public readonly ScoreboardId ScoreboardId;

        public readonly ScoreboardType ScoreboardType;

        public readonly ScoreboardResultState ScoreboardResultState;

        public readonly int PageOffset;

        public readonly int PageSize;

        public readonly List<NetworkScoreNetworkMessage> Scores;

        /// <summary>
        /// Expects the type byte already read. The list's own fields come first, then the scores,
        /// then the list's guard.
        /// </summary>
        public NetworkScoreListNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader)
            : base(messageType, sender)
        {
            this.ScoreboardId = (ScoreboardId)reader.ReadByte();
            this.ScoreboardType = (ScoreboardType)reader.ReadByte();
            this.ScoreboardResultState = (ScoreboardResultState)reader.ReadByte();
            this.PageOffset = reader.ReadInt32();
            this.PageSize = reader.ReadInt32();
            // One byte, so a page carries at most 255 scores.
            byte count = reader.ReadByte();
            this.Scores = new List<NetworkScoreNetworkMessage>(count);
            for (int i = 0; i < count; i++)
            {
                // Each score carries its own type byte and trailing guard, as
                // NetworkScoreNetworkMessage.Serialize writes them. Both are read per entry here,
                // before the list's own guard.
                NetworkMessageType scoreType = (NetworkMessageType)reader.ReadByte();
                this.Scores.Add(new NetworkScoreNetworkMessage(scoreType, sender, reader));
            }

            VerifyTrailingGuard(reader);
        }

        public NetworkScoreListNetworkMessage(NetworkMessageType messageType, PlayerId sender, ScoreboardId scoreboardId, ScoreboardType scoreboardType, ScoreboardResultState scoreboardResultState, int pageOffset, int pageSize, List<NetworkScoreNetworkMessage> scores)
            : base(messageType, sender)
        {
            this.ScoreboardId = scoreboardId;
            this.ScoreboardType = scoreboardType;
            this.ScoreboardResultState = scoreboardResultState;
            this.PageOffset = pageOffset;
            this.PageSize = pageSize;
            // A null list becomes empty so Serialize can always write a count.
            this.Scores = scores == null ? new List<NetworkScoreNetworkMessage>() : scores;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            writer.Write((byte)this.ScoreboardId);
            writer.Write((byte)this.ScoreboardType);
            writer.Write((byte)this.ScoreboardResultState);
            writer.Write(this.PageOffset);
            writer.Write(this.PageSize);
            // Must equal the number of entries the loop below writes, because the reader takes
            // exactly this many.
            writer.Write((byte)this.Scores.Count);
            foreach (NetworkScoreNetworkMessage score in this.Scores)
            {
                score.Serialize(writer, serializationSettings);
            }

            AddTrailingGuard(writer);
        }
    }
}
