/*
 * Holds the current match and builds each game state the flow moves through, handing it the match,
 * settings, sound, platform services and a resolved controller. CreateMatch and
 * DestroyCurrentMatch retire the old match by shutting it down and parking it in cleanupMatches.
 * Update keeps ticking those matches until they report inactive, and also advances the shared
 * dancing avatars and eases the horizontal offset. CreateGameState records which controller acts
 * as host, so later states built without a controller reuse it. Display properties derive
 * background, avatar and speed from the match, settings and primary profile, and a group of static
 * members is shared by all instances.
 */
namespace Bellalin.Common.Models.Games
{
    using System;
    using System.Collections.Generic;

    using Bellalin.Common.Models.DancingAvatars;
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Games.Modes.Puzzle;
    using Bellalin.Common.Models.Games.States;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Lobby;
    using Bellalin.Common.Models.Matches;
    using Bellalin.Common.Models.Network;
    using Bellalin.Common.Models.Network.Presence;
    using Bellalin.Common.Models.Notifications;
    using Bellalin.Common.Models.PlatformServices;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.Replays;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Sessions;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Simulations;
    using Bellalin.Common.Models.Sounds;
    using Bellalin.Common.Models.Tracing;
    using Bellalin.Common.Models.Utilities;

    public sealed class Versus : IVersus
    {
        private readonly IMatchFactory matchFactory;
        private readonly IInputManager inputManager;
        private readonly INotificationFactory notificationFactory;
        private readonly INotificationManager notificationManager;
        private readonly IPlatformServices platformServices;
        private readonly IPlayerProfileManager profileManager;
        private readonly ISessionManager sessionManager;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        private readonly IRecordingRepository recordingRepository;
        
        /// <summary>
        /// Matches already shut down but still updated by Update until IsActive turns false;
        /// CreateMatch and DestroyCurrentMatch add to it and only Update removes from it.
        /// </summary>
        private List<IMatch> cleanupMatches = new List<IMatch>();

        /// <summary>
        /// Backing field for HostController; write through the property so the IsHost flags are
        /// switched along with it.
        /// </summary>
        private IController hostController;

        private IRandomHelper random;

        public Versus(
            IPlayerProfileManager profileManager,
            IMatchFactory matchFactory,
            IInputManager inputManager,
            INotificationFactory notificationFactory,
            INotificationManager notificationManager,
            IPlatformServices platformServices,
            ISessionManager sessionManager,
            ISettings settings,
            ISoundPlayer soundPlayer,
            IPuzzleModeFactory puzzleFactory,
            IPresenceFactory presenceFactory,
            IRandomHelper random,
            IRecordingRepository recordingRepository)
        {
            this.profileManager = profileManager;
            this.matchFactory = matchFactory;
            this.inputManager = inputManager;
            this.notificationFactory = notificationFactory;
            this.notificationManager = notificationManager;
            this.platformServices = platformServices;
            this.sessionManager = sessionManager;
            this.settings = settings;
            this.soundPlayer = soundPlayer;
            this.PuzzleFactory = puzzleFactory;
            this.PresenceFactory = presenceFactory;
            this.random = random;
            this.recordingRepository = recordingRepository;
        }

        public IMatch Match { get; private set; }

        /// <summary>
        /// True as soon as any simulation of the current match is Paused; false when there is no
        /// match or none is paused.
        /// </summary>
        public bool IsPaused
        {
            get
            {
                if (null == this.Match)
                {
                    return false;
                }

                foreach (var simulation in this.Match.Simulations)
                {
                    if (simulation.SimulationState == SimulationState.Paused)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public ISessionManager SessionManager
        {
            get
            {
                return this.sessionManager;
            }
        }

        /// <summary>
        /// In story mode the avatar comes from the mode's avatar selector, called with -1 for both
        /// arguments. Otherwise it is the primary profile's character index cast to AvatarType,
        /// falling back to GoblinKing when no primary profile is set.
        /// </summary>
        public AvatarType CurrentAvatar
        {
            get
            {
                if (this.settings.MatchModeSettings.ModeType.IsStoryMode())
                {
                    return (AvatarType)this.settings.MatchModeSettings.AvatarSelector.GetCharacterIndex(-1, -1);
                }

                if (this.profileManager.PrimaryProfile == null)
                {
                    return AvatarType.GoblinKing;
                }

                return (AvatarType)this.profileManager.PrimaryProfile.CharacterIndex;
            }
        }

        /// <summary>
        /// Null when there is no match or no primary profile. Story mode uses the background of the
        /// avatar mapped from the profile's selected world; other modes use the background for the
        /// match's active avatar.
        /// </summary>
        public BackgroundType? CurrentBackground
        {
            get
            {
                if (this.Match == null || this.profileManager.PrimaryProfile == null)
                {
                    return null;
                }

                if (this.settings.MatchModeSettings.ModeType.IsStoryMode())
                {
                    return States.Overworld.ToAvatar(this.profileManager.PrimaryProfile.SelectedWorld).GetBackgroundForAvatar();
                }

                return this.GetAvatarTypeForMatch().GetBackgroundForAvatar();
            }
        }

        /// <summary>
        /// Returns 1 with no match and 0 while any simulation is paused. Otherwise speeds up to 1.0
        /// are used as they are and faster speeds are doubled, then truncated to int: 1.0 gives 1,
        /// 1.5 gives 3, 2.0 gives 4 and 0.5 gives 0.
        /// </summary>
        public int CurrentBackgroundSpeed
        {
            get
            {
                if (this.Match == null)
                {
                    return 1;
                }

                var paused = false;
                foreach (var simulation in this.Match.Simulations)
                {
                    if (simulation.SimulationState == SimulationState.Paused)
                    {
                        paused = true;
                        break;
                    }
                }

                return paused ? 0 : (int)(this.Match.GameSpeed <= 1.0f ? this.Match.GameSpeed : this.Match.GameSpeed * 2.0f);
            }
        }

        public ForegroundType CurrentForeground
        {
            get
            {
                if (!this.settings.MatchPlayerSettings.IsMultiplayer)
                {
                    return ForegroundType.Singleplayer;
                }

                return ForegroundType.Multiplayer;
            }
        }

        public bool AutomaticallyStartNextMatch { get; set; }

        public bool LevelJustCleared { get; set; }

        public bool AutomaticallyMoveToNextPuzzle { get; set; }

        public bool AutomaticallyStartPracticePuzzle { get; set; }

        public bool AutomaticallyLaunchDifficultySelectionMenu { get; set; }

        public IPuzzleModeFactory PuzzleFactory { get; private set; }

        public IPresenceFactory PresenceFactory { get; private set; }

        public MatchModeSettings MatchSettings
        {
            get
            {
                return this.settings.MatchModeSettings;
            }
        }

        public GameServiceSettings GameServiceSettings
        {
            get
            {
                return this.settings.GameServiceSettings;
            }
        }

        public float XOffset { get; set; }

        public float TargetXOffset { get; set; }

        public ISoundPlayer SoundPlayer
        {
            get
            {
                return this.soundPlayer;
            }
        }

        /// <summary>
        /// Setting a different controller clears IsHost on the previous one before setting it on
        /// the new one, so the controller losing the role is unflagged. Assigning the same
        /// controller changes nothing, and assigning null only clears the old flag.
        /// </summary>
        private IController HostController
        {
            get
            {
                return this.hostController;
            }

            set
            {
                if (this.hostController != value)
                {
                    if (this.hostController != null)
                    {
                        this.hostController.IsHost = false;
                    }

                    this.hostController = value;
                    if (this.hostController != null)
                    {
                        this.hostController.IsHost = true;
                    }
                }
            }
        }

        /// <summary>
        /// Static, so shared by every instance: each Update call on any instance advances every
        /// avatar, and HideAvatars flags them all.
        /// </summary>
        public static readonly List<DancingAvatar> DancingAvatars =
            new List<DancingAvatar>();

        public static int FireworksToLaunch
        {
            get;
            set;
        }

        public static bool CanShowFireworks
        {
            get;
            set;
        }

        public static bool IsPlaying
        {
            get;
            set;
        }

        public static int WildcardFireworksToLaunch
        {
            get;
            set;
        }

        /// <summary>
        /// Only sets ShouldHide; the avatars stay in the list and Update keeps advancing them.
        /// </summary>
        public static void HideAvatars()
        {
            for (int i = 0; i < DancingAvatars.Count; i++)
            {
                DancingAvatars[i].ShouldHide = true;
            }
        }

        /// <summary>
        /// Starts from the connection-lost title and message. Booted replaces both, suspended
        /// replaces only the message, no-connectivity replaces both, and any other state keeps the
        /// defaults. The match and session are cleared before the alert is built, unless a practice
        /// puzzle is set to start automatically (see ClearMatch). Backing out of the alert leads to
        /// multiplayer mode selection.
        /// </summary>
        public IGameState CreateAlertMenuForSessionState(SessionState sessionState, IController hostController)
        {
            var title = StringId.ErrorConnectionLostFormalTitle;
            var message = StringId.ErrorConnectionLostExplanation;
            switch (sessionState)
            {
                case SessionState.ErrorBooted:
                    title = StringId.ErrorBooted;
                    message = StringId.ErrorBootedExplanation;
                    break;

                case SessionState.ErrorSuspended:
                    message = StringId.ErrorSuspendedExplanation;
                    break;

                case SessionState.ErrorNoNetworkConnectivity:
                    title = StringId.ErrorNoNetworkConnectivity;
                    message = StringId.ErrorNoNetworkConnectivityExplanation;
                    break;
                    
                default:
                    break;
            }

            this.ClearMatch();

            return new AlertMenu(hostController, this.soundPlayer, this, this.platformServices.PlatformOverlay, settings.GameServiceSettings.PlatformServicesType, title, new ContentString(message))
            {
                BackTargetState = GameStateType.SelectMultiplayerMode
            };
        }

        /// <summary>
        /// The new match is created from the current session before the old one is shut down. The
        /// old match then goes to cleanupMatches, so Update keeps ticking it until it reports
        /// inactive. With no existing match this just creates one.
        /// </summary>
        public void CreateMatch()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Versus, "Creating Match");

            var oldMatch = this.Match;

            this.Match = this.matchFactory.CreateMatch(this.sessionManager.CurrentSession);

            if (oldMatch != null)
            {
                oldMatch.Shutdown();

                this.cleanupMatches.Add(oldMatch);
            }
        }

        /// <summary>
        /// Does nothing when no match exists. Otherwise it shuts the match down, hands it to
        /// cleanupMatches for further updates and leaves Match null, which the display properties
        /// treat as the no-match case.
        /// </summary>
        public void DestroyCurrentMatch()
        {
            if (this.Match != null)
            {
                this.Match.Shutdown();

                this.cleanupMatches.Add(this.Match);
                this.Match = null;
            }
        }

        /// <summary>
        /// The controller is resolved in order: the given one, then the current host, then the
        /// input manager's touch controller, with NullController.Instance counting as none at each
        /// step. A linked partner then replaces it, and a non-null result becomes the new host.
        /// State types without a case throw ArgumentException. Some states, such as Playing,
        /// Configuring and the unlock menus, ignore the controller, though the host is still
        /// updated.
        /// </summary>
        public IGameState CreateGameState(GameStateType gameStateType, IController controller = null)
        {
            var activeController = controller;
            if (activeController == null || activeController.Equals(NullController.Instance))
            {
                activeController = this.HostController;
            }
            if (activeController == null || activeController.Equals(NullController.Instance))
            {
                activeController = this.inputManager.TouchController;
            }

            // Special case for controllers acting as proxies for their
            // partner, such as d-pad '2' nav controller allowing button '2' to
            // accept for vsCPU.
            if (activeController != null && activeController.LinkedController != null)
            {
                activeController = activeController.LinkedController;
            }

            // A null result leaves the existing host in place rather than clearing it.
            if (activeController != null)
            {
                this.HostController = activeController;
            }

            switch (gameStateType)
            {
                case GameStateType.AwayFromKeyboardMenu:
                    return new AwayFromKeyboardMenu(this, activeController, this.soundPlayer, this.settings);
                case GameStateType.Configuring:
                    return new Configuring(this, this.notificationFactory, this.notificationManager, this.settings, this.soundPlayer, this.platformServices, this.platformServices.ScoreboardService, this.platformServices.PlatformOverlay, this.platformServices.EntitlementManager);
                case GameStateType.ConnectToPendingSession:
                    return new ConnectToPendingSession(this, activeController, this.soundPlayer, settings.GameServiceSettings.PlatformServicesType);
                case GameStateType.LobbyMenu:
                    return new LobbyMenu(activeController, this.soundPlayer, this, this.settings, this.profileManager.PrimaryProfile, platformServices.PlatformOverlay);
                case GameStateType.LobbySettings:
                    // Battle and Elimination modes get their own settings screen; all other modes
                    // share LobbySettings.
                    if (this.settings.MatchModeSettings.ModeType == ModeType.Battle
                        || this.settings.MatchModeSettings.ModeType == ModeType.Elimination)
                    {
                        return new BattleSettings(activeController, this.soundPlayer, this, this.settings, this.profileManager.PrimaryProfile);
                    }
                    return new LobbySettings(activeController, this.soundPlayer, this, this.settings, this.profileManager.PrimaryProfile);
                case GameStateType.OnlineSettingsMenu:
                    return new OnlineSettingsMenu(activeController, this.soundPlayer, this, this.settings);
                case GameStateType.PlayerListMenu:
                    return new PlayerListMenu(activeController, platformServices.PlatformOverlay, this.soundPlayer, this, this.settings);
                case GameStateType.Playing:
                    return new Playing(this, this.Match, this.platformServices, this.settings, this.soundPlayer, this.platformServices.EntitlementManager);
                case GameStateType.Pausing:
                    return new Pausing(this, activeController, this.settings, this.soundPlayer, this.platformServices.PlatformOverlay);
                case GameStateType.WaitingOnSession:
                    // The session getters are passed as delegates, so the waiting state reads the
                    // session manager's current state, code and message each time it calls them
                    // rather than values captured now.
                    return new WaitingOnSession(this, activeController, this.platformServices, this.GetSessionState, this.GetSessionErrorCode, this.GetSessionErrorMessage);
                case GameStateType.SigningIn:
                    return new SigningIn();
                case GameStateType.Overworld:
                    return new States.Overworld(this, activeController, this.soundPlayer, this.profileManager.PrimaryProfile, this.settings.MatchModeSettings.AvatarSelector as PuzzleAvatarSelector, this.settings.PuzzleSettings, this.settings.MatchModeSettings, this.settings, this.random, this.platformServices.EntitlementManager);
                case GameStateType.ConfigureModifiersMenu:
                    return new ConfigureModifiersMenu(activeController, this.soundPlayer, this, this.settings, this.profileManager.PrimaryProfile);
                // Both state types open the same modifier flow menu.
                case GameStateType.SelectModifierFlow:
                case GameStateType.PuzzleModifierSelectionMenu:
                    return new SelectModifierFlowMenu(activeController, this.soundPlayer, this, this.settings, this.profileManager.PrimaryProfile);
                case GameStateType.ChallengeUnlockedMenu:
                    return new ChallengeUnlockedMenu(activeController, this.soundPlayer, this, this.settings, platformServices, recordingRepository);
                case GameStateType.PracticePuzzleDifficultySelectionMenu:
                    return new PracticePuzzleDifficultySelectionMenu(activeController, this.soundPlayer, this, this.settings, this.profileManager.PrimaryProfile, this.settings.PuzzleSettings, this.random);
                case GameStateType.AvatarUnlockedMenu:
                    return new AvatarUnlockedMenu(this.profileManager.PrimaryProfile);
                case GameStateType.ModifierUnlockedMenu:
                    return new ModifierUnlockedMenu(this.profileManager.PrimaryProfile);
                case GameStateType.PersonalBestMenu:
                    return new PersonalBestMenu(activeController, this.soundPlayer, this, this.settings, platformServices, recordingRepository);
                case GameStateType.SkipTokenUnlockedMenu:
                    return new SkipTokenUnlockedMenu(this.profileManager.PrimaryProfile);
                case GameStateType.MaxModifiersUnlockedMenu:
                    return new MaxModifiersUnlockedMenu(this.profileManager.PrimaryProfile);
                case GameStateType.Credits:
                    return new Credits(this.soundPlayer, this.GameServiceSettings, true);
                default:
                    throw new ArgumentException("GameStateType " + gameStateType + " is not implemented in Versus.CreateGameState");
            }
        }

        /// <summary>
        /// While AutomaticallyStartPracticePuzzle is set this does nothing, keeping the match and
        /// the session open. Otherwise it destroys the match and closes the current session.
        /// </summary>
        public void ClearMatch()
        {
            if (!this.AutomaticallyStartPracticePuzzle)
            {
                this.DestroyCurrentMatch();

                this.sessionManager.CloseCurrentSession();
            }
        }

        /// <summary>
        /// Walks cleanupMatches from the end so RemoveAt never shifts an entry the loop has yet to
        /// visit.
        /// </summary>
        public void Update(float elapsedTime)
        {
            for (var i = this.cleanupMatches.Count - 1; i >= 0; i--)
            {
                this.cleanupMatches[i].Update(elapsedTime);
                if (!this.cleanupMatches[i].IsActive)
                {
                    this.cleanupMatches.RemoveAt(i);
                }
            }

            for (var i = 0; i < Versus.DancingAvatars.Count; i++)
            {
                Versus.DancingAvatars[i].Update(elapsedTime);
            }

            // XOffset eases toward TargetXOffset, moving eight times the remaining gap per second,
            // so steps shrink as it closes in. From 0 to 100 with 0.05 s frames it moves 40, then
            // 24, then 14.4. When one step would overshoot, which happens once elapsedTime exceeds
            // 0.125 s, it snaps to the target instead.
            if (this.TargetXOffset != this.XOffset)
            {
                var totalDiff = this.TargetXOffset - this.XOffset;

                // this many pixels per second, times elapsed time makes the speed framerate independent
                var thisDiff = totalDiff * elapsedTime * 8;

                if (Math.Abs(thisDiff) > Math.Abs(totalDiff))
                {
                    thisDiff = totalDiff;
                    this.XOffset = this.TargetXOffset;
                }
                else
                {
                    this.XOffset += thisDiff;
                }
            }
        }

        /// <summary>
        /// Ranks simulations by PrimaryStat in competition style: tied players share a place and
        /// the next place skips past them. Only human or robot players are ranked; the others keep
        /// 0. With stats 50, 80, 80, 20 the result is 3, 1, 1, 4. Without a match it returns four
        /// zeros with the no-winner flag set.
        /// </summary>
        public int[] CalculatePlacements(out bool previousGameHadNoWinner)
        {
            // No match? Avoid the null reference and go set to 0
            if (this.Match == null)
            {
                previousGameHadNoWinner = true;
                return new int[4];
            }

            // Placements line up with the enumeration order of Match.Simulations. A 0 means not
            // placed yet, and it stays 0 for players that are not ranked.
            var playerPlacements = new int[this.Match.Simulations.Count];

            var players = this.Match.Simulations.Count;
            var index = 1;
            // Each pass finds the highest PrimaryStat among unplaced ranked players and gives
            // every player with that stat the current place. It then advances the place by the
            // number of players tied. The outer loop runs once per simulation.
            for (var x = 0; x < players; x++)
            {
                var bestPrimaryStat = -1;
                var playerIndex = 0;
                foreach (var simulation in this.Match.Simulations)
                {
                    if (playerPlacements[playerIndex] == 0 && simulation.Player.PlayerType.IsHumanOrRobot() && simulation.PrimaryStat > bestPrimaryStat)
                    {
                        bestPrimaryStat = simulation.PrimaryStat;
                    }
                    playerIndex++;
                }

                var retIndex = index;
                playerIndex = 0;
                foreach (var simulation in this.Match.Simulations)
                {
                    if (playerPlacements[playerIndex] == 0
                        && simulation.PrimaryStat == bestPrimaryStat
                        && simulation.Player.PlayerType.IsHumanOrRobot())
                    {
                        playerPlacements[playerIndex] = index;
                        retIndex++;
                    }
                    playerIndex++;
                }

                index = retIndex;
            }

            // When no player is placed below first, because every ranked player tied for first or
            // nobody was ranked, the game counts as having no winner and all placements are reset
            // to 0. Two players both on 80 go from 1, 1 to 0, 0.
            var sameValue = true;

            for (var i = 0; i < playerPlacements.Length; i++)
            {
                if (playerPlacements[i] > 1)
                {
                    sameValue = false;
                    break;
                }
            }

            previousGameHadNoWinner = false;

            if (sameValue)
            {
                previousGameHadNoWinner = true;

                for (var i = 0; i < playerPlacements.Length; i++)
                {
                    playerPlacements[i] = 0;
                }
            }

            // When a best-highscore stat is configured, the first player is placed first and
            // counted as a winner whenever their current highscore stat equals their best. This
            // overrides the no-winner reset above.
            if (this.MatchSettings.BestHighscoreStat != null)
            {
                var current = this.Match.Players[0].Stats.Get(this.settings.MatchModeSettings.HighscoreStat.Value);

                var best = this.Match.Players[0].Stats.Get(this.settings.MatchModeSettings.BestHighscoreStat.Value);

                if (current == best)
                {
                    playerPlacements[0] = 1;
                    previousGameHadNoWinner = false;
                }
            }

            return playerPlacements;
        }

        /// <summary>
        /// Party mode is pushed to both the entitlement manager and the profile manager, so after
        /// this call both hold the same value.
        /// </summary>
        public void SetPartyMode(bool enabled)
        {
            this.platformServices.EntitlementManager.SetPartyMode(enabled);
            this.profileManager.PartyMode = enabled;
        }

        /// <summary>
        /// Null without a match; otherwise the match's active avatar.
        /// </summary>
        private AvatarType? GetAvatarTypeForMatch()
        {
            if (this.Match == null)
            {
                return null;
            }

            return this.Match.ActiveAvatar;
        }

        private SessionState GetSessionState()
        {
            return this.sessionManager.SessionState;
        }
        private int GetSessionErrorCode()
        {
            return this.sessionManager.ErrorCode;
        }

        private string GetSessionErrorMessage()
        {
            return this.sessionManager.ErrorMessage;
        }
    }
}
