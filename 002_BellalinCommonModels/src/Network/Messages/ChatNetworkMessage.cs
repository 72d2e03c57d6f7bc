using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Voice chat traffic: starting chat with players, adding, removing and muting one, and a
    /// player's talking, quiet or muted state.
    /// </summary>
    public class ChatNetworkMessage : NetworkMessage
    {
        private static readonly PlayerId[] EmptyPlayerIdArray = new PlayerId[0];

        public readonly PlayerId Player;

        public readonly PlayerId[] Players;

        public readonly bool Muted;

        /// <summary>
        /// Reads in the order Serialize writes, starting after the type byte that CreateFromReader
        /// has already consumed. The sender is not in the stream; the caller supplies it.
        /// </summary>
        public ChatNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader)
            : base(messageType, sender)
        {
            this.Player = new PlayerId(reader);
            this.Muted = reader.ReadBoolean();
            // One byte, so a message holds at most 255 players.
            byte count = reader.ReadByte();
            this.Players = new PlayerId[count];
            for (int i = 0; i < count; i++)
            {
                this.Players[i] = new PlayerId(reader);
            }

            VerifyTrailingGuard(reader);
        }

        public ChatNetworkMessage(NetworkMessageType messageType, PlayerId sender, PlayerId player, PlayerId[] players, bool muted)
            : base(messageType, sender)
        {
            this.Player = player;
            // Null becomes the shared empty array, so Serialize can always write a count.
            this.Players = players == null ? EmptyPlayerIdArray : players;
            this.Muted = muted;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            // Type byte first, so CreateFromReader can pick the class from it.
            writer.Write((byte)MessageType);
            this.Player.Serialize(writer);
            writer.Write(this.Muted);
            // Written as one byte, so Players must number 255 or fewer for the reader to stay in
            // step.
            writer.Write((byte)this.Players.Length);
            foreach (PlayerId player in this.Players)
            {
                player.Serialize(writer);
            }

            AddTrailingGuard(writer);
        }
    }
}
