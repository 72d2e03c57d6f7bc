using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Asks that a player's profile be taken out of the session.
    /// </summary>
    public class RemoveProfileNetworkMessage : NetworkMessage
    {
        public readonly PlayerId Player;

        /// <summary>
        /// Expects the type byte already read; only the player id and the guard follow.
        /// </summary>
        public RemoveProfileNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.RemoveProfile, sender)
        {
            this.Player = new PlayerId(reader);
            VerifyTrailingGuard(reader);
        }

        public RemoveProfileNetworkMessage(PlayerId sender, PlayerId player)
            : base(NetworkMessageType.RemoveProfile, sender)
        {
            this.Player = player;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            // The sender is not written; the reader gets it from the caller.
            writer.Write((byte)MessageType);
            this.Player.Serialize(writer);
            AddTrailingGuard(writer);
        }
    }
}
