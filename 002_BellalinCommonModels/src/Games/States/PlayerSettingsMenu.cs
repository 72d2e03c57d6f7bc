/*
 * Builds the options for one chosen player: a voice toggle, booting, making the player host and
 * viewing the player's profile. Each option is gated by game-service settings and the session's
 * state. HasOptionsForPlayer checks the same gates without building commands, so PlayerListMenu
 * can disable a row exactly when this menu would be empty. The title is chosen at construction
 * from host and guest status, with the name and guest id as arguments. OnUpdate watches host
 * status so that a host change flags the title.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Sounds;
namespace Bellalin.Common.Models.Games.States
{
    public sealed class PlayerSettingsMenu : VersusMenuGameStateBase
    {
        private readonly IPlatformOverlay platformOverlay;
        private readonly ISettings settings;
        private readonly IPlayer player;
        private readonly IVersus versus;
        /// <summary>
        /// Cached host status, compared on each update to detect a change.
        /// </summary>
        private bool isHost;
        public PlayerSettingsMenu(IController hostController, IPlatformOverlay platformOverlay, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlayer player): base(GameStateType.PlayerSettingsMenu, hostController, settings, soundPlayer, versus, StringId.Null)
        {
            this.platformOverlay = platformOverlay;
            this.settings = settings;
            this.player = player;
            this.versus = versus;
            this.TitleChanged = true;
            this.isHost = GetIsHost();
            // Same rule as a PlayerListMenu row: host first, then guest when GuestId is above
            // zero, otherwise the plain player name.
            this.Title = (isHost ? StringId.HostFormat : GuestId > 0 ? StringId.GuestName : StringId.PlayerName);
            this.AdditionalTitleInfo = new object[] { this.PlayerName, this.GuestId };
        }
        public uint GuestId
        {
            get
            {
                return this.player.Profile.GuestId;
            }
        }
        public bool IsHost
        {
            get
            {
                return this.isHost;
            }
        }
        public string PlayerName
        {
            get
            {
                return this.player.Name;
            }
        }
        protected override StringId BackStringId
        {
            get
            {
                return StringId.BackKeyPrompt;
            }
        }
        /// <summary>
        /// Returns true exactly when GetOptions would add at least one command, checking the same
        /// conditions in the same order. The voice setting alone is enough; every other option also
        /// needs a non-local session.
        /// </summary>
        public static bool HasOptionsForPlayer(IPlatformOverlay platformOverlay, ISession currentSession, IPlayer player, ISettings settings)
        {
            if (settings.GameServiceSettings.AllowRemotePlayerVoice)
            {
                return true;
            }
            bool hasRemote = !currentSession.IsLocal;
            bool isLocal = player.PlayerType == PlayerType.Local;
            bool isLocalPlayer = isLocal && player.Profile.PlayerId.SecondaryId == 0;
            bool isNetworkPlayer = player.PlayerType == PlayerType.Network;
            bool isNetworkPlayerLocalDisplay = isNetworkPlayer && player.Profile.PlayerId.SecondaryId == 0;
            bool hasNetwork = player.Profile.HasNetworkProfile;
            if (hasRemote)
            {
                if (currentSession.IsLocalPlayerHost)
                {
                    if (isNetworkPlayer)
                    {
                        if (settings.GameServiceSettings.AllowRemotePlayerBooting)
                        {
                            return true;
                        }
                        if (isNetworkPlayerLocalDisplay && settings.GameServiceSettings.AllowHostMigration)
                        {
                            return true;
                        }
                    }
                }
                if (platformOverlay != null)
                {
                    if (hasNetwork && settings.GameServiceSettings.AllowRemotePlayerProfileViewing)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public override void OnUpdate(ref float elapsedTime)
        {
            // Host status can change while this menu is open, for example through MakePlayerHost.
            // Only a flip sets TitleChanged.
            bool newIsHost = GetIsHost();
            if (newIsHost != this.isHost)
            {
                this.isHost = newIsHost;
                TitleChanged = true;
            }
            base.OnUpdate(ref elapsedTime);
        }
        protected override ICommand[] GetOptions()
        {
            List<ICommand> commands = new List<ICommand>();
            bool hasRemote = !this.versus.SessionManager.CurrentSession.IsLocal;
            bool isLocal = player.PlayerType == PlayerType.Local;
            bool isLocalPlayer = isLocal && player.Profile.PlayerId.SecondaryId == 0;
            bool isNetworkPlayer = player.PlayerType == PlayerType.Network;
            bool isNetworkPlayerLocalDisplay = isNetworkPlayer && player.Profile.PlayerId.SecondaryId == 0;
            // Muting is offered only in a non-local session, and only for a player whose
            // SecondaryId is 0, whether local or network. For any other player the toggle is
            // disabled.
            CommandState mutedState = (hasRemote && (isLocalPlayer || isNetworkPlayerLocalDisplay)) ? CommandState.Enabled : CommandState.Disabled;
            bool hasNetwork = player.Profile.HasNetworkProfile;
            if (settings.GameServiceSettings.AllowRemotePlayerVoice)
            {
                // The label depends on mutedState and player type. The value starts at the
                // player's current VoiceState and cycles between Quiet and Muted. The state lambda
                // ignores its argument and returns the mutedState computed when the options were
                // built.
                commands.Add(new ArgumentCommand<VoiceState>(mutedState == CommandState.Enabled ? (isLocal ? StringId.PlayerMuted : StringId.PlayerMuted_Remote) : StringId.PlayerAllowed, StringId.PlayerSound, ToggleMute, (VoiceState voiceState) =>
                {
                    return mutedState;
                }, player.VoiceState, new VoiceState[] { VoiceState.Quiet, VoiceState.Muted }));
            }
            if (hasRemote)
            {
                if (this.versus.SessionManager.CurrentSession.IsLocalPlayerHost)
                {
                    // Booting and host transfer are offered only to a local host and only for
                    // network players. Host transfer also needs a SecondaryId of 0.
                    if (isNetworkPlayer)
                    {
                        if (settings.GameServiceSettings.AllowRemotePlayerBooting)
                        {
                            commands.Add(new SimpleCommand(StringId.BootPlayer, BootPlayer, (() =>
                            {
                                return CommandState.Enabled;
                            })));
                        }
                        if (isNetworkPlayerLocalDisplay && settings.GameServiceSettings.AllowHostMigration)
                        {
                            commands.Add(new SimpleCommand(StringId.MakePlayerHost, MakePlayerHost, (() =>
                            {
                                return CommandState.Enabled;
                            })));
                        }
                    }
                }
                if (platformOverlay != null)
                {
                    // Profile viewing needs the overlay and the player's network profile, on top
                    // of a non-local session.
                    if (hasNetwork && settings.GameServiceSettings.AllowRemotePlayerProfileViewing)
                    {
                        commands.Add(new ControllerCommand(StringId.ViewPlayerProfile, ViewPlayerProfile, (IController controller) =>
                        {
                            return CommandState.Enabled;
                        }));
                    }
                }
            }
            return commands.ToArray();
        }
        private bool GetIsHost()
        {
            // Compares player ids with the current session host, reading CurrentSession without a
            // null check.
            PlayerId sessionHostPlayerId = this.versus.SessionManager.CurrentSession.Host.Profile.PlayerId;
            return this.player.Profile.PlayerId == sessionHostPlayerId;
        }
        private void BootPlayer()
        {
            // Removes the player from the session, then executes the inherited Back command,
            // because this menu's subject is no longer in the session.
            this.versus.SessionManager.CurrentSession.RemoveNetworkPlayer(this.player);
            Back.Execute();
        }
        private void MakePlayerHost()
        {
            // Assigning Host makes GetIsHost true for this player from then on. The inherited Back
            // command then runs.
            this.versus.SessionManager.CurrentSession.Host = this.player;
            Back.Execute();
        }
        private void ToggleMute(ArgumentCommand<VoiceState> sender, VoiceState voiceState)
        {
            // Receives the value chosen from the Quiet and Muted cycle and writes it directly to
            // the player.
            this.player.VoiceState = voiceState;
        }
        private void ViewPlayerProfile(IController controller)
        {
            // The viewer is the human player on the pressing controller. hostProfile stays null
            // when there is no session or no match, and the viewed player's profile is passed as
            // the target.
            IPlayerProfile hostProfile = null;
            if (this.versus.SessionManager.CurrentSession != null)
            {
                foreach (var sessionPlayer in this.versus.SessionManager.CurrentSession.Players)
                {
                    if (sessionPlayer.PlayerType.IsHuman() && sessionPlayer.LocalController.Equals(controller))
                    {
                        hostProfile = sessionPlayer.Profile;
                        break;
                    }
                }
            }
            this.platformOverlay.ShowProfileUX(controller, hostProfile, this.player.Profile);
        }
    }
}
