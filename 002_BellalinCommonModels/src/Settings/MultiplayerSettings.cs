using System.Runtime.Serialization;
using Bellalin.Common.Models.Games.Modes;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The multiplayer modes a player last chose, kept for saving between sessions.
    /// </summary>
    [DataContract]
    public class MultiplayerSettings
    {
        [DataMember]
        public ModeType DefaultModeType { get; set; }

        [DataMember]
        public ModeType BattleModeLastPlayed { get; set; }
    }
}
