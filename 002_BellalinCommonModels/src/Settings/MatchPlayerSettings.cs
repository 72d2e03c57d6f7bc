using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// How many players a mode takes, and how its empty slots are filled.
    /// </summary>
    public sealed class MatchPlayerSettings
    {
        private readonly PlayerType[] playerTypes;

        /// <summary>
        /// Without player types, each slot takes the type that the host profile last chose for it.
        /// </summary>
        public MatchPlayerSettings(int maxPlayers, int minPlayers, bool showMultiplayerMenu, bool tournamentMode = false, PlayerType[] playerTypes = null)
        {
            this.MaxPlayers = maxPlayers;
            this.MinPlayers = minPlayers;
            this.ShowMultiplayerMenu = showMultiplayerMenu;
            this.TournamentMode = tournamentMode;
            this.playerTypes = playerTypes;
        }

        public int MaxPlayers { get; private set; }

        public int MinPlayers { get; private set; }

        public bool IsMultiplayer
        {
            get { return this.MaxPlayers > 1; }
        }

        public bool ShowMultiplayerMenu { get; private set; }

        public bool TournamentMode { get; private set; }

        public bool OnlineSession { get; set; }

        /// <summary>
        /// Players join a match in progress only in a multiplayer mode and when the host's
        /// entitlement allows it.
        /// </summary>
        public bool JoinInProgressSupported(IPlayerProfile hostProfile)
        {
            return this.IsMultiplayer && hostProfile.Entitlement.CanJoinInProgress;
        }

        public PlayerType GetPlayerTypeFor(int slot, IPlayerProfile hostProfile)
        {
            PlayerType[] types = this.playerTypes ?? hostProfile.DefaultPlayerTypes;
            return types[slot];
        }
    }
}
