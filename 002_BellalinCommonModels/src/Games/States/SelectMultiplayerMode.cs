/*
 * Runs the multiplayer menu, turning each choice into a session request and a navigation to the
 * next state. Online choices first ask the platform service whether the active players may go
 * online. A two-second input lock ignores repeated choices while that asynchronous answer is
 * pending, and networkLobbyCreationCancelled lets a later back or local choice discard the answer.
 * The modifierOfTheDay flag, set to true only by its own option, steers the shared lobby path
 * toward puzzle race with the daily modifier and a public session. EnsureModeIsLegal writes the
 * chosen mode and player settings into the shared settings before a session is created or joined.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public class SelectMultiplayerMode : MenuGameStateBase
    {
        /// <summary>
        /// Seconds during which further online choices are ignored after a permission check starts.
        /// OnUpdate counts it down, and a refusal clears it at once.
        /// </summary>
        private const float DefaultInputLockTimeForOnlineCheckAPICallback = 2f;

        private readonly ISettings settings;

        private readonly IVersus versus;
        private readonly IPlatformServices platformServices;
        private readonly IPlayerProfileManager profileManager;

        /// <summary>
        /// Drops by the elapsed time on each update and may go below zero; only values above zero
        /// block online choices.
        /// </summary>
        private float timeUntilInputUnlocked;

        /// <summary>
        /// Set by back and by the local choice so that a permission answer arriving afterwards
        /// starts no online lobby or match. Each answer resets it to false.
        /// </summary>
        private bool networkLobbyCreationCancelled;

        /// <summary>
        /// Marks the current online request as the modifier of the day. It forces puzzle race in
        /// EnsureModeIsLegal and a public session in CreateSession.
        /// </summary>
        private bool modifierOfTheDay;

        public SelectMultiplayerMode(IVersus versus, IController hostController, ISettings settings, ISoundPlayer soundPlayer, IPlatformServices platformServices, IPlayerProfileManager profileManager)
            : base(GameStateType.SelectMultiplayerMode, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.Null)
        {
            this.settings = settings;

            this.versus = versus;
            this.platformServices = platformServices;
            this.profileManager = profileManager;

            this.timeUntilInputUnlocked = 0f;
            this.SuppressBackOnTouch = true;

            this.networkLobbyCreationCancelled = false;
            this.modifierOfTheDay = false;
        }

        public override Music? Music { get { return Sounds.Music.Title; } }
        public override AttractModeType AttractModeType { get { return AttractModeType.Title; } }

        public override void OnUpdate(ref float elapsedTime)
        {
            base.OnUpdate(ref elapsedTime);

            this.timeUntilInputUnlocked -= elapsedTime;
        }

        /// <summary>
        /// When the platform service rejects the action for this controller, the input is reported
        /// unhandled and the base menu never sees it.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (platformServices.OnTitleMenuAction(controller) == false)
            {
                return false;
            }

            return base.OnInput(controller, inputType);
        }

        /// <summary>
        /// Each entry turns the daily modifier off for puzzle race, clears any current match, and
        /// resets the lock and both flags. A return to this menu therefore starts with no lock and
        /// no pending request state.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            settings.MatchModesAvailable[(int)ModeType.PuzzleRace].MatchLimitSetting.ConfigurationModifierSettings.IsDailyModifierEnabled = false;

            if (this.versus != null)
            {
                this.versus.XOffset = 0.0f;

                this.versus.ClearMatch();
            }

            Versus.HideAvatars();
            Versus.CanShowFireworks = false;

            this.timeUntilInputUnlocked = 0f;

            this.networkLobbyCreationCancelled = false;
            this.modifierOfTheDay = false;
        }

        protected override ICommand[] GetOptions()
        {
            // The local choice uses one of two label ids, depending on whether local multiplayer
            // is available; its action is the same either way.
            StringId createLocalGameId = settings.GameServiceSettings.LocalMultiplayerAvailable ? StringId.LocalMatch : StringId.OnScreenKeyboardGamertag;

            return new ICommand[]
                {
                    new ControllerCommand(StringId.QuickMatch, c => { CheckOnlinePermissionsAndPossiblyExecuteQuickMatch(c); }, c => CommandState.Enabled),
                    new ControllerCommand(StringId.CreateOnlineGame, c => { CheckOnlinePermissionsAndPossiblyExecuteOnlineLobby(c); }, c => AllowPrivateMatch() ? CommandState.Enabled : CommandState.Hidden),
                    new ControllerCommand(StringId.ModifierOfTheDay, c => CreateModifierOfTheDayLobby(c), c => CommandState.Enabled),
                    new ControllerCommand(createLocalGameId, c => { TryCreateLocalLobby(c); }, c => CommandState.Enabled),
                    new ControllerCommand(StringId.GiveSteamKey, GiveSteamkey, c => this.profileManager.PrimaryProfile.Entitlement.CanGiveSteamKeys == FeatureAvailability.Unlocked && this.settings.GameServiceSettings.SupportsKeySharing ? CommandState.Enabled : CommandState.Hidden),
                    GetBack()
                };
        }

        protected override ICommand GetBack()
        {
            return new SimpleCommand(StringId.GoBack, TryNavigateBack, () => CommandState.Enabled);
        }

        /// <summary>
        /// Lists every profile's player id, then appends the primary profile's id only if no
        /// profile already carries it, so the primary player is never left out. For example,
        /// profiles A and B with primary C give A, B, C, while primary A gives A, B.
        /// </summary>
        private List<PlayerId> GetActivePlayerIds()
        {
            List<PlayerId> playerIds = new List<PlayerId>();

            bool hasPrimaryProfile = false;
            foreach (IPlayerProfile profile in this.profileManager.Profiles)
            {
                playerIds.Add(profile.PlayerId);

                if(profile.PlayerId == this.profileManager.PrimaryProfile.PlayerId)
                {
                    hasPrimaryProfile = true;
                }
            }

            if(hasPrimaryProfile == false)
            {
                playerIds.Add(this.profileManager.PrimaryProfile.PlayerId);
            }

            return playerIds;
        }

        /// <summary>
        /// Ignores the choice while the lock is running, then locks input and asks the platform. On
        /// approval the quick match starts unless back or the local choice came first, and the lock
        /// is left to run out. On refusal the lock is lifted so the player can try again at once.
        /// </summary>
        private void CheckOnlinePermissionsAndPossiblyExecuteQuickMatch(IController hostController)
        {
            if (this.timeUntilInputUnlocked > 0.0f)
            {
                return;
            }

            this.timeUntilInputUnlocked = DefaultInputLockTimeForOnlineCheckAPICallback;

            this.platformServices.CheckOnlineAllowed(this.GetActivePlayerIds(), allowed =>
                {
                    if (allowed)
                    {
                        if (this.networkLobbyCreationCancelled == false)
                        {
                            QuickMatch(hostController);
                        }
                    }
                    else
                    {
                        this.timeUntilInputUnlocked = 0.0f;
                    }

                    this.networkLobbyCreationCancelled = false;
                });
        }

        /// <summary>
        /// Follows the same pattern as the quick-match check but ends in an online lobby. A refusal
        /// also clears the modifier-of-the-day flag, so a later plain lobby request is not treated
        /// as one.
        /// </summary>
        private void CheckOnlinePermissionsAndPossiblyExecuteOnlineLobby(IController hostController)
        {
            if (this.timeUntilInputUnlocked > 0.0f)
            {
                return;
            }

            this.timeUntilInputUnlocked = DefaultInputLockTimeForOnlineCheckAPICallback;

            this.platformServices.CheckOnlineAllowed(this.GetActivePlayerIds(), allowed =>
                {
                    if (allowed)
                    {
                        if (this.networkLobbyCreationCancelled == false)
                        {
                            CreateLobby(hostController, true);
                        }
                    }
                    else
                    {
                        this.timeUntilInputUnlocked = 0.0f;
                        this.modifierOfTheDay = false;
                    }

                    this.networkLobbyCreationCancelled = false;
                });
        }

        private void CreateModifierOfTheDayLobby(IController hostController)
        {
            if (this.timeUntilInputUnlocked > 0.0f)
            {
                return;
            }

            // The flag is set before the online check and cleared if the check refuses, when back
            // is chosen, or when the menu is re-entered.
            this.modifierOfTheDay = true;

            // Reuses the online lobby path, so the lock, the permission check and the cancel flag
            // apply just as for a private lobby. If the lock is running, this method returns
            // before the flag is set.
            CheckOnlinePermissionsAndPossiblyExecuteOnlineLobby(hostController);
        }

        private void TryNavigateBack()
        {
            // Marks any pending permission answer as stale, so an answer arriving after this
            // choice starts no online play.
            this.networkLobbyCreationCancelled = true;
            this.modifierOfTheDay = false;

            NavigateBack();
        }

        private void TryCreateLocalLobby(IController hostController)
        { 
            // Setting the cancel flag means that an online permission answer still pending when
            // the local lobby is chosen is ignored.
            this.networkLobbyCreationCancelled = true;

            CreateLobby(hostController, false);
        }

        /// <summary>
        /// Routes by the current session state. A lobby pushes the configuring state; a running
        /// game creates the match and pushes the playing state; anything else, including no
        /// session, pushes WaitingOnSession. Local play creates its local session here first, after
        /// EnsureModeIsLegal, so the state check sees it. Online play creates its network session
        /// only inside CreateSession.
        /// </summary>
        private void CreateLobby(IController hostController, bool online)
        {
            if(online == false)
            {
                EnsureModeIsLegal(online);
                this.versus.SessionManager.CreateLocalSession(hostController);
            }

            if (this.versus.SessionManager.CurrentSession != null &&
                SessionState.InLobby == this.versus.SessionManager.CurrentSession.SessionState)
            {
                this.CreateSession(hostController, online);
                this.NavigateTo(this.versus.CreateGameState(GameStateType.Configuring, hostController), GameStateChangeType.Push);
            }
            else if (this.versus.SessionManager.CurrentSession != null && SessionState.InGame == this.versus.SessionManager.CurrentSession.SessionState)
            {
                this.CreateSession(hostController, online);
                this.versus.CreateMatch();
                this.NavigateTo(this.versus.CreateGameState(GameStateType.Playing, hostController), GameStateChangeType.Push);
            }
            else
            {
                // The session is created by OnReadyAction, which WaitingOnSession runs once the
                // platform reports no outstanding network session work.
                WaitingOnSession target = this.versus.CreateGameState(GameStateType.WaitingOnSession, hostController) as WaitingOnSession;
                target.OnReadyAction = () => 
                    {
                        this.CreateSession(hostController, online);
                    };

                this.NavigateTo(target, GameStateChangeType.Push);
            }
        }

        /// <summary>
        /// Does nothing for local play, whose session already exists. For online play it settles
        /// the mode first, then picks privacy: modifier-of-the-day lobbies stay public; otherwise
        /// friends-only wins when allowed and preferred, then private when allowed, then
        /// friends-only when allowed, else public. For example, friends-only allowed but not
        /// preferred, with private allowed, gives a private session.
        /// </summary>
        private void CreateSession(IController hostController, bool online)
        {
            if(online)
            {
                EnsureModeIsLegal(online);
                SessionPrivacy privacy = SessionPrivacy.Public;

                if(this.modifierOfTheDay == false)
                {
                    if(this.settings.GameServiceSettings.AllowFriendOnlyPrivacy && this.settings.GameServiceSettings.PreferFriendsOnlyPrivacyOverPrivatePrivacy)
                    {
                        privacy = SessionPrivacy.FriendsOnly;
                    }
                    else if (this.settings.GameServiceSettings.AllowPrivatePrivacy)
                    {
                        privacy = SessionPrivacy.Private;
                    }
                    else if (this.settings.GameServiceSettings.AllowFriendOnlyPrivacy)
                    {
                        privacy = SessionPrivacy.FriendsOnly;
                    }
                }

                this.versus.SessionManager.CreateNetworkSession(hostController, privacy);
            }
        }

        /// <summary>
        /// Defers both mode setup and matchmaking into OnReadyAction, so nothing connects until
        /// WaitingOnSession finds the pending network work finished.
        /// </summary>
        private void QuickMatch(IController hostController)
        {
            WaitingOnSession target = this.versus.CreateGameState(GameStateType.WaitingOnSession, hostController) as WaitingOnSession;
            target.OnReadyAction = () =>
                {
                    this.EnsureModeIsLegal(true);
                    this.versus.SessionManager.ConnectToMatchmakingSession(hostController);
                };

            NavigateTo(target, GameStateChangeType.Push);
        }

        /// <summary>
        /// Picks the mode: puzzle race for the modifier of the day, otherwise the primary profile's
        /// default. The pick is kept only if it appears in the online or offline mode list, and is
        /// replaced by that list's first entry if not. That list must not be empty, or the fallback
        /// index throws.
        /// </summary>
        private void EnsureModeIsLegal(bool online)
        {
            IPlayerProfile player = this.profileManager.PrimaryProfile;
            ModeType modeType = this.modifierOfTheDay ? ModeType.PuzzleRace : player.MultiplayerSettings.DefaultModeType;

            ModeType? legalModeType = null;
            ModeType[] modes = online ? settings.OnlineMultiPlayerModes : settings.MultiPlayerModes;
            for(int i = 0; i < modes.Length; ++i)
            {
                ModeType mode = modes[i];
                if (mode == modeType)
                {
                    legalModeType = modeType;
                    break;
                }
            }

            if(legalModeType.HasValue == false)
            {
                legalModeType = modes[0];
            }

            LimitSettings.UpdateMatchModeLimitSettings(player.FreeplaySettings, settings.MatchModesAvailable[(int)ModeType.Freeplay].MatchLimitSetting);
            LimitSettings.UpdateMatchModeLimitSettings(player.EliminationSettings, settings.MatchModesAvailable[(int)ModeType.Elimination].MatchLimitSetting);
            LimitSettings.UpdateMatchModeLimitSettings(player.PuzzleRaceSettings, settings.MatchModesAvailable[(int)ModeType.PuzzleRace].MatchLimitSetting);
            LimitSettings.UpdateMatchModeLimitSettings(player.TugOfWarSettings, settings.MatchModesAvailable[(int)ModeType.TugOfWar].MatchLimitSetting);

            // Runs after the profile limits are copied in, so puzzle race ends up with the daily
            // modifier turned on; Enter turns it back off.
            if(this.modifierOfTheDay)
            {
                ConfigurationModifierSettings configurationSettings = settings.MatchModesAvailable[(int)ModeType.PuzzleRace].MatchLimitSetting.ConfigurationModifierSettings;
                configurationSettings.IsDailyModifierEnabled = true;
                configurationSettings.UpdateToDailyModifier();
            }

            settings.MatchModeSettings = settings.MatchModesAvailable[(int)legalModeType.Value];
            settings.MatchPlayerSettings.OnlineSession = online;

            // With the idle-robot setting on, local players may revert to a robot only when the
            // match allows more than one player.
            if (settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong)
            {
                settings.LocalPlayerSettings.ShouldRevertToRobot = settings.MatchPlayerSettings.MaxPlayers > 1;
            }

            // Each lobby or match starts with new puzzle settings.
            settings.PuzzleSettings = new PuzzleSettings();
        }

        private void GiveSteamkey(IController argument)
        {
            NavigateTo(new GenerateKeyMenu(SoundPlayer, this.profileManager.PrimaryProfile, argument, this.ForegroundType, false), GameStateChangeType.Push);
        }

        /// <summary>
        /// Mirrors the privacy choices in CreateSession: true when either non-public privacy is
        /// allowed.
        /// </summary>
        private bool AllowPrivateMatch()
        {
            return this.settings.GameServiceSettings.AllowPrivatePrivacy || this.settings.GameServiceSettings.AllowFriendOnlyPrivacy;
        }
    }
}
