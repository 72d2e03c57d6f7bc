using System.IO;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// The settings a session is created, found and kept with on the online service.
    /// </summary>
    public class NetworkSessionSettings
    {
        public readonly int MaxTotalPlayers;
        public readonly ModeType ModeType;
        public readonly SessionPrivacy SessionPrivacy;
        public readonly bool TreatBotSlotsAsClosed;
        public readonly string Version;
        public readonly bool AllowPartySessions;

        public NetworkSessionSettings(int maxTotalPlayers, ModeType modeType, SessionPrivacy sessionPrivacy, bool treatBotSlotsAsClosed, string version, bool allowPartySessions)
        {
            this.MaxTotalPlayers = maxTotalPlayers;
            this.ModeType = modeType;
            this.SessionPrivacy = sessionPrivacy;
            this.TreatBotSlotsAsClosed = treatBotSlotsAsClosed;
            this.Version = version;
            this.AllowPartySessions = allowPartySessions;
        }

        /// <summary>
        /// Reads the layout Serialize writes. There is no guard of its own; the enclosing message
        /// checks its guard after these fields.
        /// </summary>
        public NetworkSessionSettings(BinaryReader reader)
        {
            // One byte on the wire, so 0 to 255 players.
            this.MaxTotalPlayers = reader.ReadByte();
            this.ModeType = (ModeType)reader.ReadByte();
            this.SessionPrivacy = (SessionPrivacy)reader.ReadByte();
            this.TreatBotSlotsAsClosed = reader.ReadBoolean();
            this.Version = reader.ReadString();
            this.AllowPartySessions = reader.ReadBoolean();
        }

        /// <summary>
        /// Gets whether the session was made by another version of the game.
        /// </summary>
        public bool VersionMismatch
        {
            // An ordinal, case-sensitive string comparison, so any difference at all counts as a
            // mismatch.
            get { return this.Version != NetworkSession.MatchmakingVersion; }
        }

        public void Serialize(BinaryWriter writer)
        {
            writer.Write((byte)this.MaxTotalPlayers);
            writer.Write((byte)this.ModeType);
            writer.Write((byte)this.SessionPrivacy);
            writer.Write(this.TreatBotSlotsAsClosed);
            // BinaryWriter throws on a null string, so Version must be set before these settings
            // are sent.
            writer.Write(this.Version);
            writer.Write(this.AllowPartySessions);
        }
    }
}
