using System.IO;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// One row of a score list: the player, the rank, the character and the score.
    /// </summary>
    public class NetworkScoreNetworkMessage
    {
        public readonly PlayerId Player;
        public readonly int Rank;
        public readonly int Character;
        public readonly int Score;
        public readonly PlatformServicesType PlatformType;

        public NetworkScoreNetworkMessage(BinaryReader reader)
        {
            Player = new PlayerId(reader);
            Rank = reader.ReadInt32();
            Character = reader.ReadByte();
            Score = reader.ReadInt32();
            PlatformType = (PlatformServicesType)reader.ReadByte();
        }

        public NetworkScoreNetworkMessage(PlayerId player, int rank, int character, int score, PlatformServicesType platformType)
        {
            Player = player;
            Rank = rank;
            Character = character;
            Score = score;
            PlatformType = platformType;
        }

        public void Serialize(BinaryWriter writer)
        {
            Player.Serialize(writer);
            writer.Write(Rank);
            writer.Write((byte)Character);
            writer.Write(Score);
            writer.Write((byte)PlatformType);
        }
    }
}
