using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// The reply to a score query or a score submission: one page of a scoreboard.
    /// </summary>
    public class NetworkScoreListNetworkMessage : NetworkMessage
    {
        public readonly ScoreboardId ScoreboardId;
        public readonly ScoreboardType ScoreboardType;
        public readonly ScoreboardResultState ScoreboardResultState;
        public readonly List<NetworkScoreNetworkMessage> Scores;

        public NetworkScoreListNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.NetworkScoreList, sender)
        {
            ScoreboardId = (ScoreboardId)reader.ReadByte();
            ScoreboardType = (ScoreboardType)reader.ReadByte();
            ScoreboardResultState = (ScoreboardResultState)reader.ReadByte();
            byte length = reader.ReadByte();
            Scores = new List<NetworkScoreNetworkMessage>(length);
            for (int i = 0; i < length; i++)
            {
                Scores.Add(new NetworkScoreNetworkMessage(reader));
            }
            VerifyTrailingGuard(reader);
        }

        public NetworkScoreListNetworkMessage(PlayerId sender, ScoreboardId scoreboardId, ScoreboardType scoreboardType, ScoreboardResultState scoreboardResultState, List<NetworkScoreNetworkMessage> scores)
            : base(NetworkMessageType.NetworkScoreList, sender)
        {
            ScoreboardId = scoreboardId;
            ScoreboardType = scoreboardType;
            ScoreboardResultState = scoreboardResultState;
            Scores = scores;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            writer.Write((byte)ScoreboardId);
            writer.Write((byte)ScoreboardType);
            writer.Write((byte)ScoreboardResultState);
            byte length = (byte)Scores.Count;
            writer.Write(length);
            for (int i = 0; i < length; i++)
            {
                Scores[i].Serialize(writer);
            }
            AddTrailingGuard(writer);
        }
    }
}
