using System.IO;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// A player's changed presence, for the online service.
    /// </summary>
    public class NetworkPresenceNetworkMessage : NetworkMessage
    {
        public readonly PresenceData PresenceData;

        /// <summary>
        /// Reads the layout PresenceData.WriteData writes; the localized strings are not sent.
        /// </summary>
        public NetworkPresenceNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.NetworkPresenceChange, sender)
        {
            // The sender doubles as the presence's player. These reads must follow
            // PresenceData.WriteData byte for byte, or every later field and the guard check
            // shift.
            this.PresenceData = new PresenceData(
                sender,
                (PresenceType)reader.ReadByte(),
                (ModeType)reader.ReadByte(),
                reader.ReadInt32(),
                (SessionState)reader.ReadByte(),
                (GameStateType)reader.ReadByte(),
                reader.ReadInt16(),
                reader.ReadByte(),
                (SessionPrivacy)reader.ReadByte(),
                reader.ReadByte(),
                null,
                null);
            VerifyTrailingGuard(reader);
        }

        public NetworkPresenceNetworkMessage(PlayerId sender, PresenceData presenceData)
            : base(NetworkMessageType.NetworkPresenceChange, sender)
        {
            this.PresenceData = presenceData;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            // Only the type byte comes before the presence data. The sender is not written here;
            // the reader gets it from the caller.
            writer.Write((byte)MessageType);
            this.PresenceData.WriteData(writer);
            AddTrailingGuard(writer);
        }
    }
}
