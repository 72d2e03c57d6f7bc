using System.IO;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// The service's answer to a session query: the sessions that may be joined.
    /// </summary>
    public class NetworkSessionListNetworkMessage : NetworkMessage
    {
        public readonly ISessionList SessionsFound;

        /// <summary>
        /// The session list's layout comes first, then this message's guard, so
        /// SessionList.Serialize must write exactly what SessionList's reading constructor takes.
        /// </summary>
        public NetworkSessionListNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.NetworkSessionList, sender)
        {
            this.SessionsFound = new SessionList(reader);
            VerifyTrailingGuard(reader);
        }

        public NetworkSessionListNetworkMessage(PlayerId sender, ISessionList sessionsFound)
            : base(NetworkMessageType.NetworkSessionList, sender)
        {
            this.SessionsFound = sessionsFound;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            SessionList.Serialize(this.SessionsFound, writer);
            AddTrailingGuard(writer);
        }
    }
}
