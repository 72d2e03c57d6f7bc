/*
 * Runs the lobby state where players gather before a match and where the previous match's results
 * are shown. Enter does several things in order. It snapshots player states and scores a finished
 * match: placements, medals, experience and achievements. It then builds one lobby slot per
 * player, picks the background and rebuilds the dancing avatars. OnUpdate and
 * UpdateWhenBelowOverlay then keep avatars, descriptions, ready states and host selection in step
 * on every frame. OnInput routes controller actions to slot movement, avatar selection, readying,
 * player-type changes, bragging and leaving. The Simulations list, the activeAvatars map and
 * previousPlayerState are shared across these calls. Exit tears them down unless the lobby is only
 * being covered by an alert or menu that returns to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Bragging;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// The menu used for picking gamemodes and gameflow settings. 
    /// </summary>
    public class Configuring : GameStateBase
    {
        /// <summary>
        /// Seconds added to several navigations. StartGame uses it as the whole transition delay
        /// outside the multiplayer menu, and as an extra delay on top of the per-player delay
        /// inside it.
        /// </summary>
        public const float TimeToDelayForSinglePlayer = 0.25f;

        /// <summary>
        /// Static flag read by Enter. When it is set and a match exists, Enter scores that match
        /// and every slot starts on the pedestal view instead of the configuration view. Exit
        /// always clears it, so it applies to a single entry.
        /// </summary>
        public static bool ShowChallenges { get; set; }

        /// <summary>
        /// Central game object used for the session, match creation, state creation, offsets and
        /// the shared dancing-avatar list.
        /// </summary>
        private readonly IVersus versus;

        private readonly INotificationFactory notificationFactory;
        private readonly INotificationManager notificationManager;
        private readonly IPlatformServices platformServices;

        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        /// <summary>
        /// Last seen PlayerState for each player index. Enter writes it and UpdatePlayerState
        /// compares against it to detect Waiting/Ready changes. Its length is fixed at construction
        /// as the larger of MaxPlayers and four, and Enter writes one entry per session player.
        /// </summary>
        private readonly PlayerState[] previousPlayerState;
        /// <summary>
        /// Polled in OnUpdate. A non-null result is an alert state to push because a controller
        /// used by a player has disconnected.
        /// </summary>
        private readonly ControllerDisconnectWatcher controllerDisconnectWatcher;
        
        /// <summary>
        /// -1 means no slot is selected. It is changed through SelectedIndex so that the slots'
        /// IsSelected flags follow it.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// Copied from MaxPlayers on a fresh entry. It bounds the wraparound of the host's
        /// MenuLeft/MenuRight selection and gates the MenuUp/MenuDown player-type changes, which
        /// need more than one slot.
        /// </summary>
        private int numberOfSlots;
        /// <summary>
        /// Host status seen on the previous check. UpdateHostSelection changes the selection only
        /// when the current status differs from this.
        /// </summary>
        private bool previousIsHostMachine;
        /// <summary>
        /// Backing value of the public IsNavigatingToSettings flag.
        /// </summary>
        private bool navigatedToSettings = false;
        /// <summary>
        /// Set together with navigatedToSettings by the IsNavigatingToSettings setter, but it can
        /// also be set alone: by Exit for an alert, or by the leaderboard push. While it is true,
        /// the next Enter counts as a return rather than a fresh entry. Exit also keeps the slots,
        /// notifications and match-action handler. Enter clears it through IsNavigatingToSettings.
        /// </summary>
        private bool navigatedToSettingsInternalOnly = false;
        /// <summary>
        /// Returned by BackgroundType. Enter and a committed single-player avatar change replace it
        /// with the background of the chosen avatar.
        /// </summary>
        private BackgroundType? backgroundType = Bellalin.Common.Models.Games.BackgroundType.Default;
        private MedalMaker medalMaker;
        /// <summary>
        /// True after a story-mode result where a human placed first or only one human or robot
        /// took part. It drives the brag button, the ready shortcut for practice and story, the
        /// avatar emotion and the exit routing.
        /// </summary>
        private bool isSinglePlayerWinner;
        /// <summary>
        /// Accumulated in OnUpdate and compared with TimeInLobbyBeforeAwayFromKeyboard before the
        /// away-from-keyboard check may fire.
        /// </summary>
        private float timeInConfiguring;
        /// <summary>
        /// Filled by CalculatePlacements when a match is scored. It suppresses fireworks and is
        /// cleared on every Exit.
        /// </summary>
        private bool previousGameHadNoWinner;
        /// <summary>
        /// Set by StartGame so that UpdateWhenBelowOverlay stops touching avatars and slots while
        /// the Playing state takes over. Enter clears it.
        /// </summary>
        private bool startingGame = false;
        private IScoreboardService scoreboardService;
        private IPlatformOverlay platformOverlay;
        /// <summary>
        /// Snapshot of the modifier settings last described. UpdateDescription rebuilds its strings
        /// only when the live settings stop being equal to this.
        /// </summary>
        private ConfigurationModifierSettings previousConfigurationModifierSettings;
        /// <summary>
        /// Mode name last used to build SettingsStringDescription, so a mode change triggers a
        /// rebuild.
        /// </summary>
        private StringId previousModeName;
        /// <summary>
        /// Score-to-win last used to build SettingsStringDescription, so a changed limit triggers a
        /// rebuild.
        /// </summary>
        private int previousScoreToWin;
        /// <summary>
        /// Offset used by XOffset when the game is not in portrait mode.
        /// </summary>
        private float xOffset;
        private EntitlementManager entitlementManager;
        /// <summary>
        /// Countdown set to 0.5 seconds on a fresh Enter and reduced in OnUpdate. SetReady input is
        /// ignored until it reaches zero or below, so a ready press in the first half second after
        /// entering has no effect.
        /// </summary>
        private float setReadyDelay;
        /// <summary>
        /// True while OnMatchAction is attached to the session's MatchAction event. Every subscribe
        /// and unsubscribe checks it, so the handler is attached at most once and only detached
        /// when attached.
        /// </summary>
        private bool registeredForMatchAction;
        /// <summary>
        /// Set when OnUpdate sends the lobby to a disconnect alert. Exit then does not mark the
        /// alert as an internal navigation, and UpdateWhenBelowOverlay stops updating.
        /// </summary>
        private bool isExitingAlert;
        /// <summary>
        /// Maps each player to the DancingAvatar this state shows for them. Every avatar created
        /// here is also added to Versus.DancingAvatars. RemoveAvatar hides the avatar and drops the
        /// entry, while GetAvatarForSlot searches it by slot.
        /// </summary>
        private readonly Dictionary<IPlayer, DancingAvatar> activeAvatars = new Dictionary<IPlayer, DancingAvatar>();

        /// <summary>
        /// Stores the services and creates the per-state helpers. The lobby slots themselves are
        /// not built until Enter, and previousPlayerState is sized once here from MaxPlayers with a
        /// floor of four.
        /// </summary>
        public Configuring(
            IVersus versus,
            INotificationFactory notificationFactory,
            INotificationManager notificationManager,
            ISettings settings,
            ISoundPlayer soundPlayer,
            IPlatformServices platformServices,
            IScoreboardService scoreboardService,
            IPlatformOverlay platformOverlay,
            EntitlementManager entitlementManager)
            : base(GameStateType.Configuring)
        {
            this.versus = versus;
            this.notificationFactory = notificationFactory;
            this.notificationManager = notificationManager;

            this.settings = settings;
            this.soundPlayer = soundPlayer;
            numberOfSlots = 0;
            medalMaker = new MedalMaker();
            this.platformServices = platformServices;
            this.scoreboardService = scoreboardService;
            this.platformOverlay = platformOverlay;
            this.entitlementManager = entitlementManager;
            previousConfigurationModifierSettings = new ConfigurationModifierSettings();
            // The watcher receives this state's type along with the shared services it needs to
            // build its alert.
            controllerDisconnectWatcher = new ControllerDisconnectWatcher(GameStateType, versus, soundPlayer, settings);
            // Math.Max keeps at least four entries even when the settings allow fewer players,
            // matching the four-entry arrays used elsewhere in this class.
            previousPlayerState = new PlayerState[Math.Max(this.settings.MatchPlayerSettings.MaxPlayers, 4)];
        }

        /// <summary>
        /// In portrait mode the offset is read from and written to versus.XOffset, so it follows
        /// the shared value. Otherwise the private xOffset field is used.
        /// </summary>
        public float XOffset
        {
            get => settings.GameServiceSettings.IsInPortraitMode ? versus.XOffset : xOffset;
            set
            {
                if (settings.GameServiceSettings.IsInPortraitMode)
                {
                    versus.XOffset = value;
                }
                else
                {
                    xOffset = value;
                }
            }
        }

        /// <summary>
        /// The foreground comes from whatever versus currently reports, not from state kept here.
        /// </summary>
        public override ForegroundType? ForegroundType => versus.CurrentForeground;

        public override BackgroundType? BackgroundType => backgroundType;

        public override bool BringAvatarToForeground => true;

        public override bool IsGui => true;

        /// <summary>
        /// True for the four puzzle story mode types, the same set for which Music plays the host's
        /// selected world music.
        /// </summary>
        public override bool IsStory
        {
            get
            {
                switch (settings.MatchModeSettings.ModeType)
                {
                    case ModeType.StandardStoryPuzzle:
                    case ModeType.PracticePuzzle:
                    case ModeType.PuzzleBossBattle:
                    case ModeType.InfinitePuzzleStory:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// True if this menu has traditionally been for multiplayer.
        /// </summary>
        public bool IsMultiplayerMenu => settings.MatchPlayerSettings.IsMultiplayer;

        /// <summary>
        /// True if a game has been played already
        /// </summary>
        public bool HasGameBeenPlayed { get; private set; }

        /// <summary>
        /// True if we're on touch
        /// </summary>
        public override bool IsTouch
        {
            // True as soon as any local player's controller reports touch or keyboard-and-mouse
            // input. False when there is no session or no such player.
            get
            {
                if (Players != null)
                    foreach (IPlayer player in Players)
                        if (player.LocalController != null && player.PlayerType == PlayerType.Local)
                            if (player.LocalController.PlatformInputType == PlatformType.Touch ||
                                player.LocalController.PlatformInputType == PlatformType.KeyboardMouse)
                                return true;
                return false;
            }
        }

        /// <summary>
        /// One lobby slot per session player, in the same order as Players when built. Enter builds
        /// it when null and a full Exit sets it back to null. SwapSimulations rewrites entries by
        /// slot index, and SelectedIndex indexes into it.
        /// </summary>
        public List<ILobbySlot> Simulations { get; private set; }

        /// <summary>
        /// Linear search for the slot whose controller is the host. It throws
        /// ArgumentOutOfRangeException when no slot's controller is host, so callers rely on the
        /// host having a slot. The result is cast to SimulationToConfigure.
        /// </summary>
        public SimulationToConfigure HostSimulation
        {
            get
            {
                for (int i = 0; i < Simulations.Count; i++)
                {
                    if (Simulations[i].Controller.IsHost)
                    {
                        return (SimulationToConfigure) Simulations[i];
                    }
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The private setter assigns both navigation flags at once. Setting it to false also
        /// clears the internal-only flag that Exit and Enter read.
        /// </summary>
        public bool IsNavigatingToSettings
        {
            get => navigatedToSettings;
            private set => navigatedToSettings = navigatedToSettingsInternalOnly = value;
        }

        /// <summary>
        /// Set true on Enter and false on Exit.
        /// </summary>
        public bool CanGoBack { get; set; }

        public StringId ModeName => settings.MatchModeSettings.ModeName;

        /// <summary>
        /// Set by UpdateDescription from the mode's win-limit string whenever the description is
        /// rebuilt.
        /// </summary>
        public StringId ModeWinLimit { get; private set; }

        /// <summary>
        /// Header string chosen by UpdateDescription for the modifier area, based on the mode type.
        /// </summary>
        public StringId ModifierLabel { get; private set; }

        /// <summary>
        /// Rebuilt by UpdateDescription whenever the modifier settings change. It stays null until
        /// the first description is built for a mode that uses it.
        /// </summary>
        public ConfigurationModifierDescription ActiveModifiers { get; private set; }

        /// <summary>
        /// Set by UpdateDescription to the score-to-win of the current match limit.
        /// </summary>
        public int WinsNeededForMatch { get; set; }

        /// <summary>
        /// Falls back to the platform's default type when the session, its host or the host
        /// controller is missing, or when there are no players. If this machine is not the host, or
        /// the host controller is touch, it returns the first local player whose controller is real
        /// and not touch. Otherwise it returns the host controller's type. Example: a remote host
        /// plus a local gamepad player gives the gamepad's type.
        /// </summary>
        public PlatformType PlatformInputType
        {
            get
            {
                if (versus == null ||
                  versus.SessionManager == null ||
                  versus.SessionManager.CurrentSession == null ||
                  versus.SessionManager.CurrentSession.Host == null ||
                  versus.SessionManager.CurrentSession.Host.LocalController == null ||
                  Players == null)
                {
                    return settings.GameServiceSettings.PlatformType;
                }
                if (!versus.SessionManager.CurrentSession.IsLocalPlayerHost ||
                  versus.SessionManager.CurrentSession.Host.LocalController.PlatformInputType ==
                  PlatformType.Touch)
                {
                    IPlayer ins = null;
                    for (int i = 0; i < Players.Count; i++)
                    {
                        IPlayer player = Players[i];
                        if (player.PlayerType != PlayerType.Local ||
                          player.LocalController.Equals(NullController.Instance) ||
                          player.LocalController.PlatformInputType == PlatformType.Touch)
                        {
                            continue;
                        }
                        ins = player;
                        break;
                    }
                    if (ins != null)
                    {
                        return ins.LocalController.PlatformInputType;
                    }
                }
                return versus.SessionManager.CurrentSession.Host.LocalController.PlatformInputType;
            }
        }

        public ISoundPlayer SoundPlayer => soundPlayer;

        /// <summary>
        /// Setter clears IsSelected on the previously selected slot, stores the value, then sets
        /// IsSelected on the new slot. Out-of-range values such as -1 store the index but highlight
        /// nothing. Highlighting also happens only in multiplayer, non-story menus.
        /// </summary>
        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (selectedIndex == value) return;
                if (selectedIndex >= 0 && selectedIndex < Simulations.Count)
                {
                    ILobbySlot slot = Simulations[selectedIndex];
                    if (slot != null)
                        slot.IsSelected = false;
                }
                
                selectedIndex = value;

                if (selectedIndex >= 0 && selectedIndex < Simulations.Count && IsMultiplayerMenu &&
                    !settings.MatchModeSettings.ModeType.IsStoryMode())
                {
                    ILobbySlot slot = Simulations[selectedIndex];
                    if (slot != null)
                        slot.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Returns true if the leaderboard is currently plumbed to this menu, and this game mode
        /// supports a leaderboard.
        /// </summary>
        public bool ShouldShowLeaderboard => settings.GameServiceSettings.AllowLeaderboardsDynamicallyPlumbed && settings.MatchModeSettings.ShowScoreboard;

        /// <summary>
        /// Should this menu pan to the front before the match starts.
        /// </summary>
        public bool ShouldPan => !IsMultiplayerMenu || settings.GameServiceSettings.IsInPortraitMode;

        /// <summary>
        /// Story puzzle modes play the music of the host profile's selected world, so they need a
        /// host slot to exist. Marathon, Heartbeat and InfinitePuzzle use the default track. All
        /// other modes defer to the base state.
        /// </summary>
        public override Music? Music
        {
            get
            {
                switch (settings.MatchModeSettings.ModeType)
                {
                    case ModeType.StandardStoryPuzzle:
                    case ModeType.PracticePuzzle:
                    case ModeType.PuzzleBossBattle:
                    case ModeType.InfinitePuzzleStory:
                        return Overworld.GetWorld(
                            HostSimulation.Profile.SelectedWorld).Music;
                    case ModeType.Marathon:
                    case ModeType.Heartbeat:
                    case ModeType.InfinitePuzzle:
                        return Sounds.Music.Default;
                    default:
                        return base.Music;
                }
            }
        }

        /// <summary>
        /// Rebuilt by UpdateDescription. It stays null for mode types that have no mode
        /// description.
        /// </summary>
        public IStringDescription SettingsStringDescription { get; private set; }

        /// <summary>
        /// Shown only in the multiplayer menu and only for one specific platform services type.
        /// </summary>
        public bool ShowSelectProfileButton => IsMultiplayerMenu &&
                                               settings.GameServiceSettings.PlatformServicesType ==
                                               PlatformServicesType.XboxOne;

        /// <summary>
        /// Returns an empty id when the button should be hidden, and OnInput checks for that before
        /// bragging. Only modes outside the multiplayer menu that are not practice puzzles qualify.
        /// With a scoreboard, the first slot's profile must have a high-score stat above zero.
        /// Without one, only a single-player winner whose current level status is below Win
        /// qualifies. Example: scoreboard mode with a high score of 0 hides it.
        /// </summary>
        public StringId BragButtonString
        {
            get
            {
                var showBragButton = !IsMultiplayerMenu &&
                                     !(settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle);
                if (showBragButton)
                {
                    if (settings.MatchModeSettings.ShowScoreboard)
                    {
                        showBragButton = Simulations.Count > 0 && (Simulations[0].Profile != null) &&
                                     (settings.MatchModeSettings.HighscoreStat != null) &&
                                     (Simulations[0].Profile.Stats.Get(settings.MatchModeSettings.HighscoreStat.Value) > 0);
                    }
                    else if (isSinglePlayerWinner)
                    {
                        var isLevelCompleted = HostSimulation.Profile.GetCurrentLevelStatus().Type >= Bellalin.Common.Models.PuzzleMode.LevelStatusType.Win;
                        showBragButton = !isLevelCompleted;
                    }
                    else
                    {
                        showBragButton = false;
                    }
                }
                return showBragButton
                ? settings.GameServiceSettings.PlatformSpecificBragButtonText
                : StringId.Empty;
            }
        }

        /// <summary>
        /// Null when there is no session manager or current session. Many callers iterate it
        /// without a null check and so assume a session exists.
        /// </summary>
        private List<IPlayer> Players
        {
            get
            {
                if (versus.SessionManager == null || versus.SessionManager.CurrentSession == null)
                {
                    return null;
                }
                return versus.SessionManager.CurrentSession.Players;
            }
        }

        /// <summary>
        /// True when exactly one player is human or robot. Zero such players gives false, as does
        /// two or more.
        /// </summary>
        private bool NotEnoughPlayers
        {
            get
            {
                int humans = 0;
                for (int i = 0; i < Players.Count; i++)
                {
                    if (Players[i].PlayerType.IsHumanOrRobot())
                    {
                        humans++;
                    }
                }
                return humans == 1;
            }
        }

        /// <summary>
        /// Takes the smallest time since last input over all local controllers, so any one recently
        /// active local player keeps the machine counted as present. With no local controllers the
        /// minimum stays float.MaxValue, and the result is true.
        /// </summary>
        public static bool IsLocalMachineAwayFromKeyboard(ISession session, ISettings settings)
        {
            var localControllerInactiveTime = float.MaxValue;
            for (int i = 0; i < session.Players.Count; i++)
            {
                var player = session.Players[i];
                if (player.PlayerType == PlayerType.Local && player.LocalController != null)
                {
                    localControllerInactiveTime = Math.Min(localControllerInactiveTime, player.LocalController.TimeSinceLastInput);
                }
            }
            return localControllerInactiveTime >= settings.ConfiguringSettings.TimeTillAwayFromKeyboard;
        }

        /// <summary>
        /// Uses Heartbeat when the mode has no scoreboard id. For Infinipuzzle, the first enabled
        /// modifier in the fixed order below picks a modifier-specific board, so Sprouts together
        /// with RowShift gives InfinipuzzleSprouts. With none enabled it stays Infinipuzzle. Any
        /// other id is returned unchanged.
        /// </summary>
        public static ScoreboardId CalculateScoreboardId(ISettings settings)
        {
            var scoreboardId = settings.MatchModeSettings.ScoreboardId ?? ScoreboardId.Heartbeat;

            switch (scoreboardId)
            {
                case ScoreboardId.Infinipuzzle:
                    var config = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                    if (config.HasModifierEnabled(ConfigurationModifier.Wildcards))
                    {
                        return ScoreboardId.InfinipuzzleWildcards;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.ShotBlockers))
                    {
                        return ScoreboardId.InfinipuzzleShotBlockers;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.FloatingBlockers))
                    {
                        return ScoreboardId.InfinipuzzleFloatingBlockers;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                    {
                        return ScoreboardId.InfinipuzzleDoubleShot;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
                    {
                        return ScoreboardId.InfinipuzzleRepeatedColorLock;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.Sprouts))
                    {
                        return ScoreboardId.InfinipuzzleSprouts;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                    {
                        return ScoreboardId.InfinipuzzleStaggeredBlockLock;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.ColumnFlip))
                    {
                        return ScoreboardId.InfinipuzzleColumnFlip;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                    {
                        return ScoreboardId.InfinipuzzleSecondShotPassThrough;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
                    {
                        return ScoreboardId.InfinipuzzleNoRepeatedColumns3;
                    }
                    if (config.HasModifierEnabled(ConfigurationModifier.RowShift))
                    {
                        return ScoreboardId.InfinipuzzleRowShift;
                    }
                    break;
            }
            return scoreboardId;
        }

        /// <summary>
        /// Works in a fixed order. It first snapshots player states and detaches simulations, then
        /// decides between a fresh entry and a return from an overlay. Next it scores any finished
        /// match, builds the slots and clamps the modifier ranges. Finally it picks the background,
        /// subscribes to match actions, rebuilds avatars and raises pending achievement prompts.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            // A missing session is only logged. The code below still reads the current session and
            // will fail without one.
            if (versus == null || versus.SessionManager == null ||
                versus.SessionManager.CurrentSession == null)
            {
                Trace.Log(TraceLevel.Error, TraceComponent.Configuring, "Configuring in a bad state!");
            }
            base.Enter(previousGameState);
            CanGoBack = true;
            startingGame = false;
                
            // Placement per player index, with 1 for first place. It stays all zeros when no match
            // is scored, and those zeros then feed the pedestal types of the new slots.
            var robotsThatEscaped = new int[4];
            // Medal results per player index. It stays four nulls unless a match is scored, in
            // which case each slot receives an empty medal array.
            var robotsTypes = new Bellalin.Common.Models.Utilities.Tuple<IPlayer, IMedal[]>[4];
            Versus.CanShowFireworks = true;

            int count = 0;
            int humanPlayers = 0;
            if (Players != null)
                foreach (var player in Players)
                {
                    // Records best-in-round stats only for players shown as human or robot, and
                    // counts them. That count is used for single-player checks, pedestal types and
                    // achievement rules below.
                    if (player.PlayerTypeForDisplay.IsHumanOrRobot())
                    {
                        player.Stats.RecordBestInRound();
                        humanPlayers++;
                    }

                    // Kept so that UpdatePlayerState reacts only to state changes made after
                    // entering.
                    previousPlayerState[count] = player.PlayerState;

                    // Detaches every player from its match simulation before the lobby slots are
                    // built.
                    player.SetSimulation(null);
                    count++;
                }

            // A return from an internal overlay, or from an alert state, keeps the slots,
            // selection and avatars. Anything else, including a null previous state, is a fresh
            // entry that resets lobby state.
            bool isFreshEntry = !navigatedToSettingsInternalOnly &&
                                (previousGameState == null || !previousGameState.IsAlert);
            bool autoSelectFirstPlayer = false;
            bool showNewPlayerNotification = false;
            if (isFreshEntry)
            {
                int numberOfPlayers = settings.MatchPlayerSettings.MaxPlayers;
                // Puts the session back into its lobby state before the host status is read.
                versus.SessionManager.CurrentSession.ReturnToLobby();
                previousIsHostMachine = versus.SessionManager.CurrentSession.IsLocalPlayerHost;
                // Only the host machine starts with the first slot selected. The selection is
                // applied after the slots exist, near the end of Enter.
                autoSelectFirstPlayer = previousIsHostMachine;
                showNewPlayerNotification = true;
                numberOfSlots = numberOfPlayers;
                isSinglePlayerWinner = false;
                // Starts the half-second window in which SetReady input is ignored.
                setReadyDelay = 0.5f;
                // The round stinger plays only for the solo and puzzle mode types listed here.
                switch (settings.MatchModeSettings.ModeType)
                {
                    case ModeType.Marathon:
                    case ModeType.StandardStoryPuzzle:
                    case ModeType.PracticePuzzle:
                    case ModeType.Heartbeat:
                    case ModeType.InfinitePuzzle:
                    case ModeType.PuzzleBossBattle:
                    case ModeType.InfinitePuzzleStory:
                        soundPlayer.Play(SoundEffect.StartRoundStinger);
                        break;
                }
            }
            else
            {
                // On a return, only the host selection is re-checked, so a host change seen while
                // away still updates the selection.
                UpdateHostSelection();
            }
            // Clears both navigation flags. From here on, an Exit counts as a full exit unless
            // something sets them again.
            IsNavigatingToSettings = false;
                
            // Do this before creating the simulations so we use the right profile for building the avatar
            if (versus.Match != null && ShowChallenges)
            {
                // Stays true for the lifetime of this state object once a match has been scored.
                HasGameBeenPlayed = true;
                // IsMultiplayerMenu reads the same setting as the next check, so both the victory
                // sound and the crowd chant play together in multiplayer.
                if (IsMultiplayerMenu) 
                {
                    soundPlayer.Play(SoundEffect.MultiplayerVictory);
                }
                if (settings.MatchPlayerSettings.IsMultiplayer)
                {
                    PlayCrowdChantSoundForWinningPlayer();
                }

                // 
                // Run through each simulation, determine it's rank, and tell the 
                // player about how they've done.
                // 
                IPlayer[] plrs = Players.ToArray();
                int roundsPlayed = 0;
                // Falls back to the first player when no one is placed first, for example when the
                // match had no winner.
                IPlayer winningPlayer = plrs[0];
                
                foreach (IPlayer player in plrs)
                {
                    // Placeholder players have their match and round stats reset, so nothing stale
                    // reaches medals or experience.
                    if (!player.PlayerTypeForDisplay.IsHumanOrRobot())
                    {
                        player.Stats.ResetMatchStats();
                        player.Stats.ResetRoundStats();
                    }
                }
                    
                bool localPlayerWon = false;
                // Returns one place per player, indexed in the same order as plrs. The out value
                // reports whether there was no winner.
                robotsThatEscaped = versus.CalculatePlacements(out previousGameHadNoWinner);
                for (int i = 0; i < robotsThatEscaped.Length; i++)
                {
                    // A human placed first marks a local win, and whoever is placed first becomes
                    // winningPlayer. roundsPlayed sums every player's WinsInSession, so wins of 2
                    // and 1 give 3. TrySetMin keeps each player's best (lowest) place in the
                    // session.
                    if (robotsThatEscaped[i] == 1 && plrs[i].IsHuman)
                    {
                        localPlayerWon = true;
                    }
                    if (robotsThatEscaped[i] == 1)
                    {
                        winningPlayer = plrs[i];
                    }
                    roundsPlayed += plrs[i].Stats.Get(StatType.WinsInSession);
                    plrs[i].Stats.TrySetMin(StatType.PlaceInSession, robotsThatEscaped[i]);
                }

                // Practice puzzles at difficulty index 2 or above award the achievement to
                // winningPlayer's profile.
                if (settings.PuzzleSettings.IsPracticePuzzle &&
                    PracticePuzzleDifficultySelectionMenu.DifficultyIndex >= 2)
                {
                    AchievementTracker.Instance.CompleteAchievementDirect(
                        winningPlayer.Profile, AchievementId.Complete3StarPuzzle);
                }
                // In story modes, a single-player winner is any local human win or a match with
                // only one human or robot. The world achievements below need more than one human
                // or robot, a human win and selected level index 29. The world index then picks
                // the achievement; indexes outside 0 to 11 award none.
                if (settings.MatchModeSettings.ModeType.IsStoryMode())
                {
                    isSinglePlayerWinner = localPlayerWon || humanPlayers == 1;
                    if (humanPlayers > 1)
                    {
                        if (localPlayerWon && settings.PuzzleSettings.SelectedLevelIndex == 29)
                        {
                            switch (settings.PuzzleSettings.SelectedWorld.Index)
                            {
                                case 0:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld1);
                                    break;
                                case 1:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld2);
                                    break;
                                case 2:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld3);
                                    break;
                                case 3:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld4);
                                    break;
                                case 4:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld5);
                                    break;
                                case 5:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld6);
                                    break;
                                case 6:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld7);
                                    break;
                                case 7:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld8);
                                    break;
                                case 8:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld9);
                                    break;
                                case 9:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld10);
                                    break;
                                case 10:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteWorld11);
                                    break;
                                case 11:
                                    AchievementTracker.Instance.CompleteAchievementDirect(
                                        winningPlayer.Profile, AchievementId.CompleteStory);
                                    break;
                            }

                            // Every player's cleared stat for this world is offered today's date.
                            // TrySetMin keeps the earlier date if one is already stored.
                            var stat = settings.PuzzleSettings.SelectedWorld.ClearedStat;
                            var today = Constants.Today();
                            for (var i = 0; i < robotsThatEscaped.Length; i++)
                            {
                                plrs[i].Stats.TrySetMin(stat, today);
                            }
                        }
                    }
                }

                // Award medals
                robotsTypes = medalMaker.AwardMedals(settings.MatchModeSettings.ModeType, roundsPlayed, plrs);

                // 
                // Award XP for the completed match
                // 
                for (int i = 0; i < robotsTypes.Length; i++)
                {
                    // Each medal's experience is scaled by the player's multiplier from
                    // CalculateMedalMultiplierFor. The loop condition skips entries with no medal
                    // array.
                    var robotType = robotsTypes[i];
                    for (var j = 0; robotType.Two != null && j < robotType.Two.Length; j++)
                    {
                        var medalId = robotType.Two[j];
                        var experience = medalId.GetXpFor(
                            plrs[i], CalculateMedalMultiplierFor(plrs[i]));
                        plrs[i].Challenges.Progress.AddExperience(
                            medalId.Id, experience);
                    }
                }

                // Writes each player's challenge progress to the leaderboard after all experience
                // has been added.
                foreach (var player in plrs)
                    player.Challenges.Progress.RecordToLeaderboard();
            }

            // Simulations is null on the first entry and after a full Exit. A return from an
            // overlay keeps the existing slots, so their sub-state, such as avatar selection,
            // survives.
            if (Simulations == null)
            {
                Simulations = new List<ILobbySlot>();

                var playerIndex = 0;
                var host = versus.SessionManager.CurrentSession.Host;
                foreach (var candidate in Players)
                {
                    // After a scored match every slot opens on the pedestal; otherwise it opens on
                    // the configuration view.
                    var state = ShowChallenges
                        ? ConfiguringState.ShowingPedestal
                        : ConfiguringState.ShowingConfiguration;
                    // Each slot receives its pedestal from its placement and a single-player flag.
                    // It also gets a flag set when its place equals the human/robot count (place 3
                    // of 3, for example), its medals or an empty array, and an avatar selector
                    // built from the host profile. The slot also takes the player's medal
                    // multiplier.
                    Simulations.Add(new SimulationToConfigure(candidate, state,
                        PedestalTypeHelper.PlaceToPedestalType(robotsThatEscaped[playerIndex], humanPlayers, robotsThatEscaped),
                        isSinglePlayerWinner || !IsMultiplayerMenu, robotsThatEscaped[playerIndex] == humanPlayers,
                        robotsTypes[playerIndex] != null ? robotsTypes[playerIndex].Two : new IMedal[0],
                        humanPlayers,
                        settings,
                        new AvatarSelector(host.Profile, 
                                           candidate, 
                                           Players, 
                                           settings.AvatarsAvailable, 
                                           soundPlayer),
                        CalculateMedalMultiplierFor(candidate)));
                    playerIndex++;
                }

                // Launch fireworks unless the host lost a solo game
                if (HasGameBeenPlayed && !previousGameHadNoWinner)
                    if (!HostSimulation.IsSinglePlayer || HostSimulation.Player.GamePerformance.IsSoloWinner)
                        Versus.FireworksToLaunch += 12;
            }

            // For PuzzleRace and TugOfWar, modifier limits are reset to the range 0..unlock when
            // the total allowed is 0 or exceeds what the host has unlocked. Example: unlock 2 and
            // a total of 5 becomes ranges 0..2. A total between 1 and the unlock is left
            // unchanged.
            if (settings.MatchModeSettings.ModeType == ModeType.PuzzleRace ||
                settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
            {
                var modifiers = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                var unlock = (byte) HostSimulation.Profile.UnlockableSettings.MaxNumberOfConcurrentModifiers;
                if (modifiers.MaximumTotalPropAndModifierCount == 0)
                {
                    modifiers.SetMinMaxRanges(0, unlock, 0, unlock, 0, unlock);
                }
                else if (modifiers.MaximumTotalPropAndModifierCount >
                         HostSimulation.Profile.UnlockableSettings.MaxNumberOfConcurrentModifiers)
                {
                    modifiers.SetMinMaxRanges(0, unlock, 0, unlock, 0, unlock);
                }
            }

            var activeAvatar = versus.SessionManager.CurrentSession.ActiveAvatar;
            // Story and non-multiplayer modes use the host's character for the background.
            // Multiplayer uses the session's active avatar when there is one, and otherwise keeps
            // the previous background.
            if (settings.MatchModeSettings.ModeType.IsStoryMode() ||
                !settings.MatchPlayerSettings.IsMultiplayer)
            {
                var avatarType = (AvatarType) versus.SessionManager.CurrentSession.Host.CharacterIndex;
                backgroundType = avatarType.GetBackgroundForAvatar();
            }
            else if (activeAvatar != null)
            {
                backgroundType = ((AvatarType)activeAvatar).GetBackgroundForAvatar();
            }

            if (autoSelectFirstPlayer)
            {
                // Done after the slots exist, so the SelectedIndex setter can highlight slot 0.
                SelectedIndex = 0;
            }
            // Destroyed only after scoring, which reads versus.Match above.
            versus.DestroyCurrentMatch();

            // Subscribes only once, even when Enter runs again after an overlay.
            if (!registeredForMatchAction)
            {
                registeredForMatchAction = true;
                versus.SessionManager.CurrentSession.MatchAction += OnMatchAction;
            }

            // Re-links avatars that already dance in the shared list to their players by PlayerId.
            // On a fresh entry their Slot becomes -1, so GetAvatarForSlot stops matching them
            // until a slot is assigned below. The break stops at the first player that matches
            // each avatar.
            for (var i = 0; i < Versus.DancingAvatars.Count; i++)
            {
                foreach (var configuring in Players)
                    if (Versus.DancingAvatars[i].Player != null &&
                        configuring.Profile.PlayerId == Versus.DancingAvatars[i].Player.Profile.PlayerId)
                    {
                        activeAvatars[configuring] = Versus.DancingAvatars[i];

                        if (isFreshEntry)
                        {
                            activeAvatars[configuring].Slot = -1;
                        }
                        break;
                    }
            }

            //
            // Settings Reset
            // NOTE: This must happen before all avatars are updated, as
            //       those rely on the settings reset state!!!
            //
            if (isFreshEntry &&
                    settings.ExpoSettings.ResetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame &&
                    Players.Count > 1
               )
            {
                // Recreates the mode settings, selects entry 6 of the available modes and applies
                // expo mode. This happens only on a fresh entry after a game with more than one
                // player when the expo setting asks for it.
                settings.CreateMatchModeSettings();
                settings.MatchModeSettings = settings.MatchModesAvailable[6];
                settings.SetToExpoMode();

                foreach (var player in Players)
                {
                    // Robots above RobotBeginner are stepped down to RobotEasy. Their match stats
                    // are copied out first and back afterwards, so they end unchanged whatever the
                    // type steps do to Stats.
                    if (player.PlayerType.IsRobot() && 
                        player.PlayerType != PlayerType.RobotBeginner)
                    {
                        var tmpStats = new StatTracker(player.Profile);
                        StatTracker.CopyMatchStats(player.Stats, tmpStats);

                        // Relies on the PlayerType ordering: stepping back continues while the
                        // type compares greater than RobotEasy.
                        while (player.PlayerType > PlayerType.RobotEasy)
                        {
                            player.AdvanceToPreviousType();
                        }

                        StatTracker.CopyMatchStats(tmpStats, player.Stats);   
                    }
                }
            }                    
            
            // On a fresh entry, each player shown as human or robot gets an avatar. Players
            // without one get a new avatar. An existing avatar is recreated if the character
            // changed or it is hidden, then placed at the player's slot. Its pose is victory for a
            // winner's pedestal, ready for robots, and unready for everyone else.
            if (isFreshEntry)
            {
                foreach (var configuring in Players)
                {
                    //
                    // Only add a player if it is human / isn't a placeholder.
                    //
                    if (!configuring.PlayerTypeForDisplay.IsHumanOrRobot())
                    {
                        continue;
                    }
                    
                    if (!activeAvatars.ContainsKey(configuring))
                    {
                        CreateAvatar(configuring, true);
                    }
                    else
                    {
                        var avatar = activeAvatars[configuring];
                        if (avatar.CharacterIndex != configuring.CharacterIndex || avatar.ShouldHide)
                        {
                            RemoveAvatar(configuring);
                            avatar = CreateAvatar(configuring, false);
                            avatar.Delay = 0.1f; // Even entrances don't look good
                        }
                                
                        // Replaces the -1 slot given above, so GetAvatarForSlot finds this avatar
                        // again.
                        avatar.Slot = configuring.Slot;
                        if (avatar.PedestalType != null &&
                            avatar.PedestalType.Value.IsWinner())
                        {
                            avatar.OnVictory(configuring.IsRobot);
                        }
                        else if (configuring.IsRobot)
                        {
                            avatar.OnReady();
                        }
                        else
                        {
                            avatar.OnUnready();
                        }
                    }
                }
            }

            // Builds the mode description now, so it is available before the first update.
            UpdateDescription();
            if (showNewPlayerNotification)
            {
                // Achievement upsell prompts are raised only on a fresh entry, not when returning
                // from an overlay.
                TestForPendingAchievements();
            }
            
            // Pending achievements are cleared for any player whose entitlement unlocks at least
            // one award category. Players with none unlocked keep theirs pending.
            if (AchievementTracker.PendingAchievements.Count > 0 && Players != null)
            {
                for (var i = 0; i < Players.Count; i++)
                {
                    var configuring = Players[i];
                    if (AchievementTracker.ContainsPlayerId(AchievementTracker.PendingAchievements, configuring.Profile.PlayerId))
                    {
                        var entitlement = configuring.Profile.Entitlement;

                        if (entitlement.CanAwardArcadeAchievements == FeatureAvailability.Unlocked ||
                            entitlement.CanAwardMultiplayerAchievements == FeatureAvailability.Unlocked ||
                            entitlement.CanAwardGeneralAchievements == FeatureAvailability.Unlocked ||
                            entitlement.CanAwardStoryAchievements == FeatureAvailability.Unlocked )
                        {
                            AchievementTracker.ClearPendingAchievements(configuring.Profile, entitlement);
                        }
                    }
                }
            }

            // A single-player lobby shifts the target offset to -4 and flags the music to advance.
            if (settings.MatchPlayerSettings.MaxPlayers == 1)
            {
                versus.TargetXOffset = -4f;
                MusicExtensions.ShouldAdvanceMusic = true;
            }
        }

        /// <summary>
        /// An alert other than the disconnect alert counts as an internal navigation, so the slots
        /// and handler survive until the lobby returns. On every exit, pending experience is
        /// flushed and the per-visit flags are reset. Only a full exit clears notifications,
        /// disposes scoreboard slots, drops Simulations, resets the offset and clears pending
        /// achievements.
        /// </summary>
        public override void Exit(IGameState nextGameState)
        {
            if (nextGameState != null && nextGameState.IsAlert && !isExitingAlert)
            {
                navigatedToSettingsInternalOnly = true;
            }

            // Unsubscribes only on a full exit. An internal navigation keeps the handler, so slot
            // swaps still arrive while an overlay is up.
            if (versus.SessionManager.CurrentSession != null && registeredForMatchAction && !navigatedToSettingsInternalOnly)
            {
                registeredForMatchAction = false;
                versus.SessionManager.CurrentSession.MatchAction -= OnMatchAction;
            }

            // Runs on every exit, including internal ones.
            for (int i = 0; i < Simulations.Count; i++)
            {
                // Save our level up multipliers when we leave configuring, so we can show the ???? for
                // our level until we lose another match.
                if (Simulations[i].ChallengeMaker != null)
                {
                    Simulations[i].ChallengeMaker.Progress.FlushPendingExperience();
                }
            }
            base.Exit(nextGameState);
            CanGoBack = false;
            // The pedestal view and challenge scoring apply to one visit only.
            ShowChallenges = false;
            previousGameHadNoWinner = false;
            if (!navigatedToSettingsInternalOnly)
            {
                notificationManager.Clear();
                
                for (int i = 0; i < Simulations.Count; i++)
                {
                    // Only slots that are Scoreboard instances own resources that need Dispose.
                    if (Simulations[i] is Scoreboard)
                        ((Scoreboard) Simulations[i]).Dispose();
                }
                // Forces the next Enter to rebuild the slots from the current players.
                Simulations = null;
                versus.TargetXOffset = 0;
                
                if (AchievementTracker.PendingAchievements.Count > 0)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Achievements, "Clearing all pending achievements");
                    AchievementTracker.PendingAchievements.Clear();
                }            
            }
        }

        /// <summary>
        /// Mirrors the unsubscribe in Exit for the case where this state leaves while an overlay
        /// covers it.
        /// </summary>
        public override void ExitWhenBelowOverlay()
        {
            base.ExitWhenBelowOverlay();
            if (versus.SessionManager.CurrentSession != null && registeredForMatchAction && !navigatedToSettingsInternalOnly)
            {
                registeredForMatchAction = false;
                versus.SessionManager.CurrentSession.MatchAction -= OnMatchAction;
            }
        }

        /// <summary>
        /// During a transition only the slots advance. The elapsed time is not consumed here.
        /// </summary>
        public override void UpdateAfterTransition(ref float elapsedTime)
        {
            for (int i = 0; i < Simulations.Count; i++)
            {
                Simulations[i].Update(elapsedTime);
            }
        }

        /// <summary>
        /// Keeps avatars, descriptions, ready states and host selection current while an overlay
        /// covers the lobby. It stops once the game is starting or the lobby is leaving for a
        /// disconnect alert.
        /// </summary>
        public override void UpdateWhenBelowOverlay(float elapsedTime)
        {
            if (startingGame || isExitingAlert)
                return;
            UpdateDancingAvatars();
            UpdateDescription();
            UpdatePlayerState();
            UpdateHostSelection();
        }

        /// <summary>
        /// Updates the slots, then sets the ref elapsedTime to zero after adding it to
        /// timeInConfiguring. The session is checked in priority order: InGame starts the game, and
        /// a lost connection opens an alert. An idle host of a private online session is sent to
        /// the away menu once both the idle limit and the minimum lobby time have passed. Per-frame
        /// updates run only if none of these completed the state.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime)
        {
            if (IsComplete)
                return;
            // Counts down the ready-input block set on a fresh Enter. It may go negative, which
            // still counts as elapsed.
            if (setReadyDelay > 0)
            {
                setReadyDelay -= elapsedTime;
            }
            for (int i = 0; i < Simulations.Count; i++)
            {
                Simulations[i].Update(elapsedTime);
            }
            timeInConfiguring += elapsedTime;
            elapsedTime = 0;

            SessionState sessionState = versus.SessionManager.CurrentSession.SessionState;
            if (sessionState == SessionState.InGame)
            {
                StartGame();
            }
            else if (!versus.SessionManager.CurrentSession.IsSessionConnected)
            {
                // Being forced out of the session to join an invite raises no alert from here.
                if (sessionState != SessionState.ErrorForcedOutOfSessionToJoinInvite)
                {
                    // 
                    // If the session is disconnected, navigate to an alert with the
                    // appropriate alert message. 
                    // 
                    isExitingAlert = true;
                    IGameState gameState = versus.CreateAlertMenuForSessionState(sessionState, HostSimulation.Controller);
                    NavigateTo(gameState, GameStateChangeType.Alert);
                }
            }
            else if (versus.SessionManager.CurrentSession.IsLocalPlayerHost && 
                     settings.MatchPlayerSettings.OnlineSession &&
                     versus.SessionManager.CurrentSession.SessionPrivacy == SessionPrivacy.Private && 
                     IsLocalMachineAwayFromKeyboard(versus.SessionManager.CurrentSession, settings) &&
                     timeInConfiguring >= settings.ConfiguringSettings.TimeInLobbyBeforeAwayFromKeyboard)
            {
                //
                // One of the players that is signed in locally and in our session is no longer active,
                // so navigate to a AwayFromKeyboard alert state.
                //
                IsNavigatingToSettings = true;
                IGameState gameState = versus.CreateGameState(GameStateType.AwayFromKeyboardMenu, versus.SessionManager.CurrentSession.Host.LocalController);
                NavigateTo(gameState, GameStateChangeType.Alert);
            }
            //
            // Check to see if the game state became complete. If so, we can return from updating this
            // state as it is no longer the active state in the state engine.
            //
            if (!IsComplete)
            {
                // Check each controller that we've used as a player (in other words we
                // click Add Player and we get a LocalPlayer back)
                //
                // So - are all of those controllers still connected? We can swap the "disconnected"
                // slot with a computer player and provide a listing back if we found disconnected
                // controllers.
                //
                var state = controllerDisconnectWatcher.CheckForDisconnects();
                if (state != null)
                {
                    IsNavigatingToSettings = true;
                    NavigateTo(state, GameStateChangeType.Alert);
                    return;
                }
                
                UpdateDancingAvatars();
                UpdateDescription();
                UpdatePlayerState();
                UpdateHostSelection();
            }
        }

        /// <summary>
        /// Handlers run in a fixed order and most return true as soon as they act. The selected
        /// slot and avatar selection come first, then menus, slot moves and readying. After those
        /// come selection, handicap, brag/profile, removal and player type. Only the ready handler
        /// sets wasMenuEventHandled; the other fall-through branches leave it false.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            // If game state has already been shunted off to the next state, dont bother with input.
            if (IsComplete)
                return false;

            //
            // If our controller has a linked controller (as in a pair of joycons), we just
            // want to treat it as the singular option since we support movement of the lobby
            // slot between both types of controllers.
            //
            if (controller.LinkedController != null)
            {
                controller = controller.LinkedController;
            }

            //  Always check if we're talking to a player. Only the host can control others
            //  that are subbed in for AFK
            IPlayer player = null;
            // Finds the local player owned by this controller. It stays null for controllers that
            // have not joined and for touch or mouse input without a player.
            for (int i = 0; i < Players.Count; i++)
            {
                if (Players[i].PlayerType == PlayerType.Local &&
                    Players[i].LocalController.Equals(controller))
                {
                    player = Players[i];
                    break;
                }
            }

            // Null whenever player is null, so code guarded by a non-null configuringSim can also
            // use player.
            var configuringSim = SimulationForPlayer(player);
            bool isHostMachine = versus.SessionManager.CurrentSession.IsLocalPlayerHost;
            bool wasMenuEventHandled = false;
            
            bool isStoryMode = settings.MatchModeSettings.ModeType.IsStoryMode();

            // Allow the player to manipulate whatever is currently selected to this profile
            if((SelectedIndex >= 0) && (SelectedIndex < Simulations.Count))
                if(Simulations[SelectedIndex].OnInput(inputType))
                    return true;

            // 
            // Check to see if we're currently in the avatar selection menu, in which case
            // we may have to pass events off to the correct sub-system.
            // 
            if ((null != configuringSim) &&
                (configuringSim.CurrentConfiguringState == ConfiguringState.ShowingAvatarSelection))
            {
                configuringSim.AvatarSelector.OnInput(inputType);

                if (inputType.Matches(ActionType.Change) ||
                    inputType.Matches(ActionType.SetReady))
                {
                    // Change and SetReady try to commit the choice. A rejected commit adds 0.1 to
                    // the slot's shake time instead. In single player, a changed character also
                    // switches the background to the new avatar's.
                    var initialCharacterIndex = player.CharacterIndex;
                    IPlayer type = null;
                    var selectedModifier = -1;
                    if (configuringSim.AvatarSelector.CommitChanges(out type, out selectedModifier))
                    {
                        player.AvatarType = configuringSim.AvatarSelector.CurrentAvatar;
                        configuringSim.ExitAvatarSelect();
                        if (initialCharacterIndex != player.CharacterIndex &&
                            settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer == false)
                        {
                            backgroundType = configuringSim.AvatarSelector.CurrentAvatar.GetBackgroundForAvatar();
                        }
                    }
                    else
                    {
                        configuringSim.TimeToShake += 0.1f;
                    }
                }
                else if (inputType.Matches(ActionType.CloseMenu))
                {
                    configuringSim.AvatarSelector.DiscardChanges();
                    configuringSim.ExitAvatarSelect();
                }
                // While this player is in avatar selection, every action is consumed here,
                // including those the selector ignored.
                return true;
            }

            if (!IsComplete)
            {
                if (!isStoryMode)
                {
                    // Show the pause menu on the default controller 
                    if (inputType.Matches(ActionType.Pause))
                        if (settings.MatchPlayerSettings.MaxPlayers > 1)
                            if (player != null)
                            {
                                IsNavigatingToSettings = true;
                                var state = versus.CreateGameState(GameStateType.LobbyMenu);
                                var lobbyMenu = state as LobbyMenu;
                                lobbyMenu.Opener = player.Profile;
                                NavigateTo(state, GameStateChangeType.Push);
                                return true;
                            }
                }
            }

            // Infinite Puzzle Settings
            if (!IsComplete)
            {
                if (!isStoryMode)
                {
                    // In InfinitePuzzle, the keyboard opens the modifier menu with its dedicated
                    // action and other controllers use Pause. The Pause check above runs first
                    // whenever more than one player is allowed.
                    if (settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle)
                        if (configuringSim != null && 
                            ((player.LocalController.Id == ControllerId.Keyboard && inputType.Matches(ActionType.ChangeModifierKeyboard)) ||
                             (player.LocalController.Id != ControllerId.Keyboard && inputType.Matches(ActionType.Pause))))
                        {
                            IsNavigatingToSettings = true;
                            var state = versus.CreateGameState(GameStateType.ConfigureModifiersMenu);
                            NavigateTo(state, GameStateChangeType.Push);
                            return true;
                        }
                }
            }

            // 
            // These next two calls are for handling the movement of the simulation slots. The
            // host slot can be moved to the right side allowing multiple guests to exist on
            // the left.
            // 
            // Clients are allowed to swap slots with one another, but NOT with the host.
            // 

            // Multplayer inputs

            if (versus.SessionManager.CurrentSession.IsLocal)
            {
                if (!IsComplete)
                {
                    // Move simulation to right side
                    if (!isStoryMode)
                    {
                        if (inputType.Matches(ActionType.SnapRight))
                            if (settings.MatchPlayerSettings.MaxPlayers > 1)
                                if (player != null)
                                    if (configuringSim.CanChangeAvatar)
                                    {
                                        MoveSimulation(configuringSim, true);
                                        return true;
                                    }
                    }
                }

                if (!IsComplete)
                {
                    // Move simulation to left side
                    if (!isStoryMode)
                    {
                        if (inputType.Matches(ActionType.SnapLeft))
                            if (settings.MatchPlayerSettings.MaxPlayers > 1)
                                if (player != null)
                                    if (configuringSim.CanChangeAvatar)
                                    {
                                        MoveSimulation(configuringSim, false);
                                        return true;
                                    }
                    }
                }
            }

            // Change opens avatar selection. Without an unlocked character entitlement it pushes
            // the character upsell instead. Otherwise selection opens in the multiplayer menu, or
            // in single player when slot 0 is selected.
            if (!isStoryMode)
            {
                // 
                // Enter avatar selection mode
                // 
                if (configuringSim != null)
                    if (inputType.Matches(ActionType.Change))
                        if (configuringSim.CurrentConfiguringState != ConfiguringState.ShowingAvatarSelection)
                        {
                            if (player.Profile.Entitlement.CanChangeCharacter != FeatureAvailability.Unlocked)
                            {
                                IsNavigatingToSettings = true;
                                // Both upsell outcomes pop back to this lobby state.
                                var goBackToLobby = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                                var closeMenu = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                                
                                NavigateTo(new TrialExpired(soundPlayer, versus, player.Profile, player.LocalController, entitlement => entitlement.CanChangeCharacter == FeatureAvailability.Unlocked, goBackToLobby, closeMenu,
                                    entitlementManager, 
                                    StringId.TrialExpiredHeaderCharacters, 
                                    StringId.TrialExpiredSubheaderCharacters, 
                                    StringId.StarterUpgradeHeaderViral,
                                    StringId.TrialInfiniteExplanation,
                                    StringId.StarterPackerUpgradeHeader1,
                                    StringId.StarterPackerUpgradeHeader2,
                                    StringId.StarterPackerUpgradeBullet1,
                                    StringId.StarterPackerUpgradeBullet2,
                                    new IconId[] { IconId.UpsellCharacters, IconId.UpsellNoLimit, IconId.UpsellExtras },
                                    new StringId[] { StringId.TrialCharactersBlurb, StringId.TrialNoLimitsBlurb, StringId.TrialExtrasBlurb },
                                    true,
                                    TrialExpired.UpsellReason.ChangeCharacter), GameStateChangeType.Push);
                                return true;
                            }
                            else if (IsMultiplayerMenu || SelectedIndex == 0)
                            {
                                configuringSim.MoveToAvatarSelect();
                                return true;
                            }
                        }
            }

            // 
            // Toggles the readiness of this player
            // 
            if (inputType.Matches(ActionType.SetReady) && setReadyDelay <= 0)
            {
                // 
                // If this isn't a valid player we want to add this local controller
                // to the players.
                // 
                if (player == null)
                {
                    if (!isStoryMode)
                    {
                        if (HostSimulation.Profile.Entitlement.CanJoinInProgress)
                        {
                            if (versus.SessionManager.CurrentSession.AddLocalPlayer(controller))
                            {
                                soundPlayer.Play(SoundEffect.PlayerJoin);
                                // The new slot is looked up by controller right after joining.
                                // Nothing is marked if no slot exists yet.
                                var sim = SimulationForPlayer(controller);
                                if (null != sim)
                                {
                                    Trace.Log(TraceLevel.Info, TraceComponent.Configuring, "Adding local player");
                                    sim.MarkPlayerActive();
                                }
                            }
                        }
                        else
                        {
                            IsNavigatingToSettings = true;
                            var goBackToLobby = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                            var closeMenu = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                            NavigateTo(new TrialExpired(soundPlayer, versus, HostSimulation.Profile, HostSimulation.Player.LocalController, entitlement =>
                                entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked, goBackToLobby, closeMenu,
                                entitlementManager,
                                StringId.TrialExpiredHeaderViral, 
                                StringId.TrialExpiredSubheaderViral, 
                                StringId.StarterUpgradeHeaderViral,
                                StringId.TrialInfiniteExplanation,
                                StringId.StarterPackerUpgradeHeader1,
                                StringId.StarterPackerUpgradeHeader2,
                                StringId.StarterPackerUpgradeBullet1,
                                StringId.StarterPackerUpgradeBullet2,
                                new IconId[] { IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellExtras },
                                new StringId[] { StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialExtrasBlurb },
                                true,
                                TrialExpired.UpsellReason.LocalGuestJoined), GameStateChangeType.Push);
                        }
                    }
                }
                else if (player.PlayerState == PlayerState.Waiting)
                {
                    soundPlayer.Play(SoundEffect.Confirm);
                    wasMenuEventHandled = true;

                    // A practice-puzzle winner skips waiting. The player confirms, and a match is
                    // created and started. Difficulty bounds come from the practice difficulty
                    // index, and the next puzzle id is picked before the lobby is replaced with
                    // Playing.
                    if (settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle && isSinglePlayerWinner)
                    {
                        player.Confirm();
                        versus.CreateMatch();
                        versus.SessionManager.CurrentSession.StartGame();
                        Overworld.SetDifficultyBoundsBasedOnPracticePuzzleDifficultyIndex(
                            settings.PuzzleSettings,
                            settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings);
                        settings.PuzzleSettings.PuzzleId = versus.PuzzleFactory.GetNextPuzzleID(new RandomHelper(),
                                                                settings.PuzzleSettings,
                                                                settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings);
                        NavigateTo(versus.CreateGameState(GameStateType.Playing), GameStateChangeType.Replace);
                    }
                    else if (isStoryMode && isSinglePlayerWinner)
                    {
                        // Read before Confirm, so LevelJustCleared is true only when the level had
                        // not already reached Win.
                        var hasLevelBeenCompleted = HostSimulation.Profile.GetCurrentLevelStatus().Type >= Bellalin.Common.Models.PuzzleMode.LevelStatusType.Win;
                        player.Confirm();
                        versus.AutomaticallyStartNextMatch = true;
                        versus.AutomaticallyMoveToNextPuzzle = true;
                        versus.LevelJustCleared = isSinglePlayerWinner && !hasLevelBeenCompleted;
                        CutscenePlayer cutscenePlayer = null;
                        if (settings.GameServiceSettings.SupportsCutscenes &&
                            settings.PuzzleSettings.SelectedLevelCutscenes.Length > 0)
                        {
                            cutscenePlayer = TryNavigateToCutscene(player);
                        }
                        GameStateType fromGameStateType;
                        if (NotificationStateManager.CanShowState(GameStateType, versus, out fromGameStateType))
                        {
                            NotificationStateManager.PendingCutscene = cutscenePlayer;
                            var request = new GameStateChangeRequest(fromGameStateType, GameStateChangeType.ReplaceNonOverlay);
                            NavigateUsing(request, versus, TimeToDelayForSinglePlayer);
                        }
                        else if (cutscenePlayer != null)
                        {
                            NavigateTo(cutscenePlayer, GameStateChangeType.ReplaceNonOverlay, TimeToDelayForSinglePlayer);
                        }
                        else
                        {
                            soundPlayer.Play(SoundEffect.BackToMap);
                            NavigateBack(GameStateType.Overworld, TimeToDelayForSinglePlayer);
                        }
                    }
                    else if (settings.MatchPlayerSettings.IsMultiplayer && NotEnoughPlayers)
                    {
                        // Remind the local guests to look at their controllers and
                        // try to ready up!
                        var notification = notificationFactory.CreateNotEnoughPlayersNotification();
                        notificationManager.AddNotification(notification);
                    }
                    else
                    {
                        // The player confirms only when the trial check did not navigate to the
                        // out-of-games upsell.
                        if (!TestNumberOfGamesForTrials(false, false))
                        {
                            player.Confirm();
                            // 
                            // This player has readied up again. Prevent them from
                            // serving as a replacement AFK controller.
                            //
                            if (configuringSim != null)
                            {
                                configuringSim.MarkPlayerActive();
                            }
                        }
                    }
                }
            }

            if (!isStoryMode)
            {
                // Moves the host's selection between the slots
                if (player != null || controller.Id == ControllerId.TouchOrMouse)
                    if (inputType.Matches(ActionType.MenuLeft))
                        if (isHostMachine)
                            if (numberOfSlots > 1)
                            {
                                SelectedIndex = (SelectedIndex - 1 + numberOfSlots)%numberOfSlots;
                                soundPlayer.Play(SoundEffect.MenuUp);
                            }
            }
            if (!isStoryMode)
            {
                if (player != null || controller.Id == ControllerId.TouchOrMouse)
                    if (inputType.Matches(ActionType.MenuRight))
                        if (isHostMachine)
                            if (numberOfSlots > 1)
                            {
                                SelectedIndex = (SelectedIndex + 1 + numberOfSlots)%numberOfSlots;
                                soundPlayer.Play(SoundEffect.MenuDown);
                            }
            }
            if (!isStoryMode)
            {
                // 
                // Allows the player to change their handicap, just for fun (if they have enough unlocks
                // for that kind of thing)
                // 
                if (player != null && 
                    configuringSim.CanChangeAvatar && 
                    settings.MatchPlayerSettings.MaxPlayers > 1 && 
                    inputType.Matches(ActionType.ChangeHandicap))
                {
                    if (settings.ExpoSettings.AllowChangingHandicap)
                    {
                        if (player.Profile.Handicap < 3)
                        {
                            player.Profile.Handicap++;
                            soundPlayer.Play(SoundEffect.ChangePlayer);
                        }
                        else if (configuringSim.HandicapLocks == 0)
                        {
                            player.Profile.Handicap = 0;
                            soundPlayer.Play(SoundEffect.ChangePlayer);
                        }
                        configuringSim.MarkPlayerActive();
                    }
                }
                // 
                // Shows the arcade leaderboard for the selected player
                // 
                else if (player != null && 
                        configuringSim.CanChangeAvatar && 
                        ShouldShowLeaderboard && 
                        inputType.Matches(ActionType.ChangeHandicap))
                {
                    // Only the internal flag is set, so Exit keeps the slots for the return. The
                    // leaderboard receives a new scoreboard, which is null when no scoreboard
                    // types are configured.
                    IsNavigatingToSettings = false;
                    navigatedToSettingsInternalOnly = true;
                    soundPlayer.Play(SoundEffect.CancelOption);
                    NavigateTo(new ArcadeLeaderboard(versus, player.Profile, player.LocalController, CreateScoreboard(), soundPlayer),
                        GameStateChangeType.Push, TimeToDelayForSinglePlayer);
                }
            }
            // Bragging needs a visible brag button. A single-player winner brags the selected
            // level. A scoreboard mode brags the high-score stat under the modifier-aware
            // scoreboard id.
            if (inputType.Matches(ActionType.OpenProfile) && player != null && configuringSim != null &&
                configuringSim.CanChangeAvatar && BragButtonString != StringId.Empty)
            {
                var profile = player.Profile;
                if (isSinglePlayerWinner)
                {
                    var bragInfo = new BragInfo(profile.SelectedLevelId);
                    platformServices.BragToService(bragInfo);
                }
                else if (settings.MatchModeSettings.ShowScoreboard)
                {
                    var scoreId = CalculateScoreboardId(settings);
                    var bragInfo = new BragInfo(scoreId, profile.Stats.Get(settings.MatchModeSettings.HighscoreStat.Value));
                    platformServices.BragToService(bragInfo);
                }
                else
                {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Configuring, "Unexpected brag attempt");
                }
            }
            else if (inputType.Matches(ActionType.OpenProfile) && ShowSelectProfileButton && configuringSim != null &&
                     SelectedIndex >= 0 && SelectedIndex < Players.Count)
            {
                // Pull the network profile first (open their profile that's selected)
                // If that's null, try the local profile
                // If the local profile is null, we're probably still one local *before* adding them as a local player
                var selectedPlayer = Players[SelectedIndex];
                if (selectedPlayer.Profile != null)
                    if (selectedPlayer.Profile.HasNetworkProfile)
                    {
                        var localProfile = configuringSim.Profile != null && configuringSim.Profile.HasNetworkProfile ? configuringSim.Profile : null;
                        if (localProfile == null)
                        {
                            IPlayer currentPlayer = null;
                            for (int i = 0; i < Players.Count; i++)
                            {
                                var p = Players[i];
                                if (p.PlayerType == PlayerType.Local && p.Profile != null &&
                                    p.Profile.HasNetworkProfile)
                                {
                                    currentPlayer = p;
                                    break;
                                }
                            }

                            if (currentPlayer != null)
                            {
                                localProfile = currentPlayer.Profile;
                            }
                        }
                        if (localProfile != null)
                            platformOverlay.ShowProfileUX(controller, localProfile, selectedPlayer.Profile);
                    }
            }
            // Removes local players (or makes this computer a AI)
            else if (inputType.Matches(ActionType.CloseMenu))
            {
                var isNullController = false;
                IPlayer plr = null;
                if (controller.Equals(NullController.Instance))
                    isNullController = true;
                else
                {
                    for (int i = 0; i < Players.Count; i++)
                    {
                        var p = Players[i];
                        if (p.PlayerType == PlayerType.Local && p.LocalController.Equals(controller))
                        {
                            plr = Players[i];
                            break;
                        }
                    }
                    if (plr != null)
                    {
                        if (plr.PlayerState == PlayerState.Ready)
                        {
                            plr.Unconfirm();
                            soundPlayer.Play(SoundEffect.SelectOption);
                            var sim = SimulationForPlayer(controller);
                            if (null != sim)
                            {
                                sim.MarkPlayerActive();
                            }
                        }
                        else
                        {
                            // Check if we need to bail *before* we remove the player.
                            // In online sessions, we also want to exit configuring if you remove
                            // the final local player.
                            if (ShouldExitConfiguringIfRemoved(controller))
                            {
                                if (settings.MatchPlayerSettings.IsMultiplayer &&
                                    player != null &&
                                    (player.LocalController.PlatformInputType == PlatformType.KeyboardMouse ||
                                     player.LocalController.PlatformInputType == PlatformType.Touch))
                                {
                                    // We're multiplayer and not in a party - let's go to the lobby menu instead
                                    if (settings.MatchModeSettings.MatchPlayerSettings.ShowMultiplayerMenu)
                                    {
                                        IsNavigatingToSettings = true;
                                        var state = versus.CreateGameState(GameStateType.LobbyMenu);
                                        var lobbyMenu = state as LobbyMenu;
                                        lobbyMenu.Opener = player.Profile;
                                        NavigateTo(state, GameStateChangeType.Push);
                                    }
                                    else
                                    {
                                        soundPlayer.Play(SoundEffect.BackToMap);
                                        var hasLevelBeenCompleted = HostSimulation.Profile.GetCurrentLevelStatus().Type >= Bellalin.Common.Models.PuzzleMode.LevelStatusType.Win;
                                        versus.LevelJustCleared = isSinglePlayerWinner && !hasLevelBeenCompleted;
                                        CutscenePlayer cutscenePlayer = null;
                                        if (isStoryMode && !settings.PuzzleSettings.IsPracticePuzzle &&
                                            settings.PuzzleSettings.SelectedLevelCutscenes.Length > 0)
                                        {
                                            cutscenePlayer = TryNavigateToCutscene(player);
                                        }
                                        GameStateType fromGameStateType;
                                        if (NotificationStateManager.CanShowState(GameStateType, versus, out fromGameStateType))
                                        {
                                            NotificationStateManager.PendingCutscene = cutscenePlayer;
                                            var request = new GameStateChangeRequest(fromGameStateType, GameStateChangeType.ReplaceNonOverlay);
                                            NavigateUsing(request, versus, TimeToDelayForSinglePlayer);
                                        }
                                        else if (cutscenePlayer != null)
                                        {
                                            NavigateTo(cutscenePlayer, GameStateChangeType.ReplaceNonOverlay, TimeToDelayForSinglePlayer);
                                        }
                                        else
                                        {
                                            soundPlayer.Play(SoundEffect.BackToMap);
                                            NavigateBack(GameStateType.Overworld, TimeToDelayForSinglePlayer);
                                        }
                                    }
                                }
                                else
                                {
                                    isNullController = true;
                                }
                            }
                            else
                            {
                                // Removal stores the updated robot lineup in the host's defaults.
                                plr.RevertToNone(false);
                                soundPlayer.Play(SoundEffect.PlayerLeave);
                                UpdateDefaultPlayerTypes();
                            }
                        }
                    }
                }

                if (isNullController)
                {
                    // Exiting is allowed only when the expo setting permits it or the lobby is
                    // single-player.
                    if (settings.ExpoSettings.AllowExitMultiplayerConfiguring || settings.MatchPlayerSettings.MaxPlayers == 1)
                    {
                        switch (settings.MatchModeSettings.ModeType)
                        {
                            case ModeType.PracticePuzzle:
                            case ModeType.StandardStoryPuzzle:
                            case ModeType.PuzzleBossBattle:
                            case ModeType.InfinitePuzzleStory:
                                break;
                            default:
                                soundPlayer.Play(SoundEffect.SelectOption);
                                break;
                        }

                        // When the session asks for a prompt, a confirmation is pushed. Its accept
                        // callback detaches the match handler, clears the match and pops to
                        // multiplayer mode select.
                        if (versus.SessionManager.CurrentSession.ShouldPromptBeforeLeaving)
                        {
                            IsNavigatingToSettings = true;

                            var hostController = versus.SessionManager.CurrentSession.Host.LocalController;
                            // The confirmation is driven by the removing player's controller when
                            // one was found, otherwise by the host's.
                            if (plr != null)
                            {
                                hostController = plr.LocalController;
                            }
                            var menu = new ConfirmationMenu(hostController,
                                soundPlayer, versus, settings, StringId.ConfirmExitSessionSubheader,
                                (v) =>
                                {
                                    // We are excluding the registered match action because otherwise the forced out of match event will be received
                                    // when leaving the session, and despite the fact that we are navigating back to the mode select menu,
                                    // it will break the mode select menu login
                                    if (registeredForMatchAction)
                                    {
                                        registeredForMatchAction = false;
                                        versus.SessionManager.CurrentSession.MatchAction -= OnMatchAction;
                                    }
                                    versus.ClearMatch();
									return new GameStateChangeRequest(GameStateType.SelectMultiplayerMode,
										GameStateChangeType.Pop);
                                });
                            NavigateTo(menu, GameStateChangeType.Push);
                        }
                        else
                        {
                            // Without a prompt, the handler is detached and the match cleared
                            // before routing through notifications, a cutscene or back navigation.
                            if (registeredForMatchAction)
                            {
                                registeredForMatchAction = false;
                                versus.SessionManager.CurrentSession.MatchAction -= OnMatchAction;
                            }
                            versus.ClearMatch();
                            
                            var hasLevelBeenCompleted = HostSimulation.Profile.GetCurrentLevelStatus().Type >= Bellalin.Common.Models.PuzzleMode.LevelStatusType.Win;
                            versus.LevelJustCleared = isSinglePlayerWinner && !hasLevelBeenCompleted;
                            CutscenePlayer cutscenePlayer = null;
                            if (isStoryMode && !settings.PuzzleSettings.IsPracticePuzzle &&
                                settings.PuzzleSettings.SelectedLevelCutscenes.Length > 0)
                            {
                                cutscenePlayer = TryNavigateToCutscene(player);
                            }
                            GameStateType fromGameStateType;
                            if (NotificationStateManager.CanShowState(GameStateType, versus, out fromGameStateType))
                            {
                                NotificationStateManager.PendingCutscene = cutscenePlayer;
                                var request = new GameStateChangeRequest(fromGameStateType, GameStateChangeType.ReplaceNonOverlay);
                                NavigateUsing(request, versus, TimeToDelayForSinglePlayer);
                            }
                            else if (cutscenePlayer != null)
                            {
                                NavigateTo(cutscenePlayer, GameStateChangeType.ReplaceNonOverlay, TimeToDelayForSinglePlayer);
                            }
                            else
                            {
                                // The map sound plays only for winners and boss battles before
                                // navigating back.
                                if (isSinglePlayerWinner || settings.MatchModeSettings.ModeType == ModeType.PuzzleBossBattle)
                                {
                                    soundPlayer.Play(SoundEffect.BackToMap);
                                }
                                NavigateBack(GameStateType.None, TimeToDelayForSinglePlayer);
                            }
                        }
                    }
                }
            }

            // On the host machine, a joined player's MenuUp and MenuDown change the selected
            // slot's player type to the next or previous type.
            if (!isStoryMode)
            {
                if (inputType.Matches(ActionType.MenuUp))
                    if (numberOfSlots > 1)
                        if (isHostMachine)
                            if (player != null)
                                ChangeSelectedPlayerType(true);
            }
            

            if (!isStoryMode)
            {
                if (inputType.Matches(ActionType.MenuDown))
                    if (numberOfSlots > 1)
                        if (isHostMachine)
                            if (player != null)
                                ChangeSelectedPlayerType(false);
            }
            

            return wasMenuEventHandled;
        }

        /// <summary>
        /// Hides the avatar and forgets it. The avatar stays in Versus.DancingAvatars. Players
        /// without an avatar are ignored.
        /// </summary>
        private void RemoveAvatar(IPlayer player)
        {
            if (activeAvatars.ContainsKey(player))
            {
                activeAvatars[player].ShouldHide = true;
                activeAvatars.Remove(player);
            }
        }

        /// <summary>
        /// Adds the avatar to the shared list and maps it to the player, replacing any earlier
        /// mapping, so callers remove the old one first. Humans look happy after a single-player
        /// win or in one-player lobbies. Outside the multiplayer menu the entrance is delayed by
        /// 0.125 seconds.
        /// </summary>
        private DancingAvatar CreateAvatar(IPlayer configuringPlayer, bool isFirstRun)
        {
            var avatar = DancingAvatar.Create(configuringPlayer, isFirstRun);
            if (isSinglePlayerWinner || settings.MatchPlayerSettings.MaxPlayers == 1)
            {
                if (configuringPlayer.IsHuman)
                {
                    avatar.EmotionType = EmotionType.Happy;
                }
            }
            Versus.DancingAvatars.Add(avatar);
            activeAvatars[configuringPlayer] = avatar;

            if (!IsMultiplayerMenu)
            {
                avatar.Delay = 0.125f;
            }
            return avatar;
        }

        /// <summary>
        /// Only slot swaps are expected while in the lobby. Any other action is logged as info and
        /// then as an error.
        /// </summary>
        private void OnMatchAction(object sender, MatchActionEventArgs e)
        {
            var matchActionType = e.MatchAction.MatchActionType;
            if (matchActionType == MatchActionType.SwapSimulations)
            {
                SwapSimulations(e.MatchAction.SourcePlayer, e.MatchAction.TargetPlayer);
                return;
            }
            Trace.Log(TraceLevel.Info, TraceComponent.Configuring, "Unexpected {0} while in lobby", e.MatchAction.MatchActionType);
            Trace.Log(TraceLevel.Error, TraceComponent.Configuring, "Unexpected MathcAction while in lobby");
        }

        /// <summary>
        /// Blocks further moves by this slot until SwapSimulations handles the resulting match
        /// action and re-enables it. The session performs the move.
        /// </summary>
        private void MoveSimulation(SimulationToConfigure configuringSim, bool moveRight)
        {
            configuringSim.CanChangeAvatar = false; // Block them from moving again until current move finishes...
            configuringSim.MarkPlayerActive();
            versus.SessionManager.CurrentSession.MoveSimulation(configuringSim.Player, moveRight);
        }

        /// <summary>
        /// Finds the slots whose player matches each given player by both PlayerId and Slot. A
        /// missing player2 leaves configuring2 null. When both are found, each is written back at
        /// its own Slot index and the selection moves with whichever was selected. Either way, the
        /// first slot may move again.
        /// </summary>
        private void SwapSimulations(IPlayer player1, IPlayer player2)
        {
            var profile1Id = player1 != null && player1.Profile != null ? player1.Profile.PlayerId : PlayerId.Empty;
            var profile2Id = player2 != null && player2.Profile != null ? player2.Profile.PlayerId : PlayerId.Empty;
            if (player1 == null)
            {
                Trace.Log(TraceLevel.Error, TraceComponent.Configuring, "Attempting to swap a null player.");
                return;
            }
            SimulationToConfigure configuring1 = null;
            SimulationToConfigure configuring2 = null;

            for (int i = 0; i < Simulations.Count; i++)
            {
                var configuring = (SimulationToConfigure) Simulations[i];
                if (configuring.Player.Profile != null)
                {
                    if (configuring.Player.Profile.PlayerId == profile1Id && configuring.Player.Slot == player1.Slot)
                        configuring1 = configuring;
                    else if (player2 != null && configuring.Player.Profile.PlayerId == profile2Id &&
                             configuring.Player.Slot == player2.Slot)
                        configuring2 = configuring;
                }
            }

            if (configuring1 != null)
            {
                configuring1.CanChangeAvatar = true; // Allow this player to move again after the movement ending here
                if (configuring2 != null)
                {
                    // Do the swap
                    Simulations[configuring1.Slot] = configuring1;
                    Simulations[configuring2.Slot] = configuring2;
                    if (configuring1.IsSelected)
                    {
                        configuring1.IsSelected = false;
                        SelectedIndex = configuring2.Slot;
                        configuring2.IsSelected = true;
                    }
                    else if (configuring2.IsSelected)
                    {
                        configuring2.IsSelected = false;
                        SelectedIndex = configuring1.Slot;
                        configuring1.IsSelected = true;
                    }
                }
                else
                {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Configuring,
                        "Attempted to swap simulations but second simulation is null!");
                }
            }
            else
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Configuring,
                    "Attempted to swap simulations but first simulation is null!");
            }
        }

        /// <summary>
        /// Removing the host always ends configuring. Online, it ends only when no other local
        /// player has a network-type profile id. Offline, removing a guest never ends it.
        /// </summary>
        private bool ShouldExitConfiguringIfRemoved(IController controller)
        {
            if (IsHostController(controller))
            {
                // The host was removed, we always want to exit configuring
                return true;
            }
            if (settings.MatchPlayerSettings.OnlineSession)
            {
                // If we're an online session and we're NOT in a party, and have no impacts (are not the last local player), either.
                for (var i = 0; i < Players.Count; i++)
                {
                    var player = Players[i];
                    if (player.PlayerType == PlayerType.Local && !player.LocalController.Equals(controller) && player.Profile.PlayerId.PlayerType == PlayerType.Network)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears the selection and blocks below-overlay updates, then creates the match and the
        /// Playing state. Pending experience is flushed next. Humans without unlocked hosting lose
        /// one daily game, never going below 0. Finally all avatars are removed. The multiplayer
        /// delay is MaxPlayers times 0.1 plus 0.25, so 4 players wait 0.65 seconds; other lobbies
        /// wait 0.25.
        /// </summary>
        private void StartGame()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Configuring, "Starting game");
            SelectedIndex = -1;
            startingGame = true;
            versus.CreateMatch();
            IGameState state = versus.CreateGameState(GameStateType.Playing);
            for (int i = 0; i < Simulations.Count; i++)
            {
                // Save our level up multipliers when we leave configuring, so we can show the ???? for
                // our level until we lose another match.
                if (Simulations[i].ChallengeMaker != null)
                {
                    Simulations[i].ChallengeMaker.Progress.FlushPendingExperience();
                }
            }
            for (int i = 0; i < Players.Count; i++)
            {
                var player = Players[i];
                if (player.IsHuman)
                {
                    if (player.Profile.Entitlement.CanHostMultiplayer != FeatureAvailability.Unlocked)
                    {
                        var gamesRemaining = (byte) Math.Max(0, player.Profile.PlayerSettings.MultiplayerGamesRemaining - 1);
                        player.Profile.PlayerSettings.MultiplayerGamesRemaining = gamesRemaining;
                    }
                }
                RemoveAvatar(player);
            }
            var transitionDelay = (settings.MatchPlayerSettings.MaxPlayers*0.1f);
            var playerDelay = TimeToDelayForSinglePlayer;
            if (!IsMultiplayerMenu)
            {
                transitionDelay = TimeToDelayForSinglePlayer;
                playerDelay = 0;
            }
            NavigateTo(state, GameStateChangeType.Replace, transitionDelay + playerDelay);
        }

        /// <summary>
        /// Steps the selected player's type forward or backward. The sound depends on the result:
        /// unchanged, removed, newly added, or switched. A removal also reverts the slot. The robot
        /// lineup is then saved as the host's defaults.
        /// </summary>
        private void ChangeSelectedPlayerType(bool advanceToNext)
        {
            if (Players.Count <= SelectedIndex || SelectedIndex < 0)
            {
                return; // No player selected
            }
            IPlayer player = Players[SelectedIndex];

            PlayerType previousType = player.PlayerType;
            if (advanceToNext)
            {
                player.AdvanceToNextType();
            }
            else
            {
                player.AdvanceToPreviousType();
            }

            if (previousType == player.PlayerType)
            {
                soundPlayer.Play(SoundEffect.ChangePlayerFailed);
            }
            else if (player.PlayerType == PlayerType.None)
            {
                soundPlayer.Play(SoundEffect.PlayerLeave);
                ((SimulationToConfigure)Simulations[selectedIndex]).RevertToNone();
            }
            else if (previousType == PlayerType.None)
            {
                soundPlayer.Play(SoundEffect.Confirm);
            }
            else
            {
                soundPlayer.Play(advanceToNext ? SoundEffect.MenuDown : SoundEffect.MenuUp);
            }

            UpdateDefaultPlayerTypes();
        }

        /// <summary>
        /// True only when the host is a local player using this controller.
        /// </summary>
        private bool IsHostController(IController controller)
        {
            var host = versus.SessionManager.CurrentSession.Host;
            return host.PlayerType == PlayerType.Local && 
                host.LocalController.Equals(controller);
        }

        /// <summary>
        /// Returns the first mapped avatar whose Slot equals slot, or null.
        /// </summary>
        private DancingAvatar GetAvatarForSlot(int slot)
        {
            foreach (var avatar in activeAvatars)
            {
                if (avatar.Value.Slot == slot)
                {
                    return avatar.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Works in two passes. The first removes stale avatars: one at the player's slot with the
        /// wrong character or hidden, a mapped avatar that no longer sits at the slot, or an avatar
        /// for a player no longer shown. The second creates avatars for shown players that have a
        /// slot not in avatar selection, delaying their entrance if anything was removed.
        /// </summary>
        private void UpdateDancingAvatars()
        {
            bool didSlotsChangePositions = false;

            var players = Players;
            if (players != null)
            {
                foreach (var player in players)
                {
                    var existingAvatar = GetAvatarForSlot(player.Slot);
                    if (player.PlayerTypeForDisplay.IsHumanOrRobot())
                    {
                        if (existingAvatar != null)
                        {
                            if (existingAvatar.CharacterIndex != player.CharacterIndex ||
                                existingAvatar.ShouldHide)
                            {
                                didSlotsChangePositions = true;
                                RemoveAvatar(player);
                                existingAvatar = null;
                            }
                        }
                        if (existingAvatar == null && activeAvatars.ContainsKey(player))
                        {
                            didSlotsChangePositions = true;
                            RemoveAvatar(player);
                        }
                    }
                    else if (existingAvatar != null)
                    {
                        didSlotsChangePositions = true;
                        RemoveAvatar(player);
                    }
                }

                //
                // Create an avatar (dancing robot!) if we need one...
                // 
                foreach (var player in players)
                {
                    var existingAvatar = GetAvatarForSlot(player.Slot);
                    if (!player.PlayerTypeForDisplay.IsHumanOrRobot() || existingAvatar != null) continue;

                    //
                    // Do not show any avatars during the configuring screen if this avatar 
                    // is being used for avatar select.
                    //
                    var slot = SimulationForPlayer(player);
                    if (slot == null || slot.CurrentConfiguringState == ConfiguringState.ShowingAvatarSelection)
                        continue;

                    existingAvatar = CreateAvatar(player, false);
                    if (didSlotsChangePositions)
                    {
                        existingAvatar.Delay = 0.1f; // Even entrances don't look good
                    }
                }
            }
        }

        /// <summary>
        /// Stores each player's robot type by index, with None for humans and empty seats, in the
        /// host profile's defaults. It only runs for the multiplayer menu. The array is fixed at
        /// four entries.
        /// </summary>
        private void UpdateDefaultPlayerTypes()
        {
            if (!IsMultiplayerMenu)
            {
                return;
            }

            PlayerType[] types = new PlayerType[4];
            int count = 0;
            foreach (var player in Players)
            {
                switch (player.PlayerType)
                {
                    case PlayerType.RobotBeginner:
                    case PlayerType.RobotEasy:
                    case PlayerType.RobotMedium:
                    case PlayerType.RobotHard:
                    case PlayerType.RobotNightmare:
                        types[count] = player.PlayerType;
                        break;
                    default:
                        types[count] = PlayerType.None;
                        break;
                }

                count++;
            }
            versus.SessionManager.CurrentSession.Host.Profile.DefaultPlayerTypes = types;
        }

        /// <summary>
        /// Refreshes the mode and modifier descriptions shown on the configuring screen
        /// whenever the match settings have changed.
        /// </summary>
        private void UpdateDescription()
        {
            StringId modeDescription;
            StringId settingsDescription;
            var showModifiers = false;
            
            // Only these mode types get descriptions: Freeplay, Elimination and the race/boss/tug
            // types get a mode description. InfinitePuzzle gets only the modifier list, and every
            // other type clears both.
            switch (settings.MatchModeSettings.ModeType)
            {
                case ModeType.Freeplay:
                    modeDescription = StringId.FreeplaySettingsDescription;
                    settingsDescription = StringId.TripletBasedHeader;
                    break;
                case ModeType.Elimination:
                    modeDescription = StringId.EliminationSettingsDescription;
                    settingsDescription = StringId.RoundBasedHeader;
                    break;
                case ModeType.PuzzleRace:
                case ModeType.PuzzleBossBattle:
                case ModeType.TugOfWar:
                    modeDescription = StringId.PuzzleRaceSettingsDescription;
                    settingsDescription = StringId.ActiveModifiers;
                    break;
                case ModeType.InfinitePuzzle:
                    settingsDescription = StringId.ActiveModifiers;
                    modeDescription = StringId.Null;
                    showModifiers = true;
                    break;
                default:
                    settingsDescription = StringId.Null;
                    modeDescription = StringId.Null;
                    break;
            }

            if (modeDescription != StringId.Null)
            {
                var modeNameId = settings.MatchModeSettings.ModeName;
                var winLimitNumber = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin;
                var configurationModifier = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                // Rebuilds only when there is no description yet or one of these changed: the
                // description id, mode name, score to win, or modifier settings. The new
                // description is marked dirty.
                if (SettingsStringDescription == null || SettingsStringDescription.StringId != modeDescription ||
                    modeNameId != previousModeName || winLimitNumber != previousScoreToWin ||
                    !configurationModifier.Equals(previousConfigurationModifierSettings))
                {
                    ModeWinLimit = settings.MatchModeSettings.ModeWinLimit;
                    WinsNeededForMatch = winLimitNumber;
                    ModifierLabel = settingsDescription;
                    ActiveModifiers = new ConfigurationModifierDescription(configurationModifier);

                    SettingsStringDescription = new StringDescription(modeDescription,
                        modeNameId, winLimitNumber, ActiveModifiers)
                    {
                        IsDirty = true
                    };

                    // Updates the kept snapshots, so the next comparison is made against the
                    // values just described.
                    previousConfigurationModifierSettings.UpdateTo(configurationModifier);
                    previousModeName = modeNameId;
                    previousScoreToWin = winLimitNumber;
                }
            }
            else if (showModifiers)
            {
                // InfinitePuzzle rebuilds only the modifier description, when it is missing or the
                // modifiers changed.
                var configurationModifier = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                if (ActiveModifiers == null || !configurationModifier.Equals(previousConfigurationModifierSettings))
                {
                    ModifierLabel = settingsDescription;
                    ActiveModifiers = new ConfigurationModifierDescription(configurationModifier) { IsDirty = true };
                    previousConfigurationModifierSettings.UpdateTo(configurationModifier);
                }
            }
        }

        /// <summary>
        /// If this machine is host, start with the first player selected
        /// </summary>
        private void UpdateHostSelection()
        {
            // If this machine is host, start with the first player selected
            bool isHostMachine = versus != null && versus.SessionManager != null &&
                                 versus.SessionManager.CurrentSession != null &&
                                 versus.SessionManager.CurrentSession.IsLocalPlayerHost;
            // Acts only on a change of host status: becoming host selects slot 0, and losing it
            // clears the selection.
            if (isHostMachine != previousIsHostMachine)
            {
                previousIsHostMachine = isHostMachine;
                SelectedIndex = isHostMachine ? 0 : -1;
            }
        }

        /// <summary>
        /// Loop through all players to reset Avatars depending on their current state (readied up or not)
        /// </summary>
        private void UpdatePlayerState()
        {
            var players = Players;
            if (players != null)
            {
                // Compares each player's state with the one stored at the same index. Ready to
                // Waiting plays the unready pose. Waiting to Ready plays the ready pose only while
                // some human is still not ready. The new state is stored for every change, even
                // when the player has no avatar.
                for (var i = 0; i < players.Count; i++)
                {
                    var player = players[i];
                    var currentState = player.PlayerState;
                    if (currentState != previousPlayerState[i])
                    {
                        if (player.PlayerTypeForDisplay.IsHumanOrRobot())
                        {
                            if (activeAvatars.ContainsKey(player))
                            {
                                if (currentState == PlayerState.Waiting &&
                                    previousPlayerState[i] == PlayerState.Ready)
                                {
                                    activeAvatars[player].OnUnready();
                                }
                                else if (currentState == PlayerState.Ready &&
                                         previousPlayerState[i] == PlayerState.Waiting)
                                {
                                    // Check to see if all human players are ready.
                                    var isEveryoneReady = true;
                                    for (var j = 0; j < players.Count; j++)
                                    {
                                        if (players[j].IsHuman &&
                                            players[j].PlayerState != PlayerState.Ready)
                                        {
                                            isEveryoneReady = false;
                                            break;
                                        }
                                    }
                                    if (!isEveryoneReady)
                                    {
                                        activeAvatars[player].OnReady();
                                    }
                                }
                            }
                        }
                        previousPlayerState[i] = currentState;
                    }
                }
            }
        }

        private void PlayCrowdChantSoundForWinningPlayer()
        {
            var characterIndex = AvatarType.GoblinKing;
            var highestWins = -1;
            var draw = false;

            // Picks the highest primary stat among human and robot simulations. Equal scores with
            // the current best mark a draw, and a later higher score clears it. Example: 3, 5, 5
            // is a draw, so no chant plays.
            foreach (var sim in versus.Match.Simulations)
            {
                if (!sim.Player.PlayerType.IsHumanOrRobot()) continue;
                if (sim.PrimaryStat > highestWins)
                {
                    highestWins = sim.PrimaryStat;
                    characterIndex = (AvatarType)sim.CharacterIndex;
                    draw = false;
                }
                else if (sim.PrimaryStat == highestWins)
                {
                    draw = true;
                }
            }
			// The winner needs a minimum score: 1 normally, 50 in Marathon. A draw or a lower
			// score plays nothing.
			var minScore = 1;
			if (settings.MatchModeSettings.ModeType == ModeType.Marathon) {
				minScore = 50;
			}
			if (highestWins < minScore || draw) return;

            // Each character type has its own crowd cheer. Types not listed play nothing.
            switch (characterIndex)
            {
                case AvatarType.DancingQueen:
                    soundPlayer.Play(SoundEffect.DancingQueenCrowdCheer);
                    break;
                case AvatarType.GoblinKing:
                    soundPlayer.Play(SoundEffect.GoblinKingCrowdCheer);
                    break;
                case AvatarType.HomecomingKing:
                    soundPlayer.Play(SoundEffect.PromKingCrowdCheer);
                    break;
                case AvatarType.JungleKing:
                    soundPlayer.Play(SoundEffect.KingOfTheJungleCrowdCheer);
                    break;
                case AvatarType.LichKing:
                    soundPlayer.Play(SoundEffect.SkullKingCrowdCheer);
                    break;
                case AvatarType.QueenBee:
                    soundPlayer.Play(SoundEffect.QueenBeeCrowdCheer);
                    break;
                case AvatarType.QueenOfHearts:
                    soundPlayer.Play(SoundEffect.QueenOfHeartsCrowdCheer);
                    break;
                case AvatarType.QueenOfTheNile:
                    soundPlayer.Play(SoundEffect.QueenOfTheNileCrowdCheer);
                    break;
                case AvatarType.SausageKing:
                    soundPlayer.Play(SoundEffect.SausageKingCrowdCheer);
                    break;
                case AvatarType.SeaQueen:
                    soundPlayer.Play(SoundEffect.SeaQueenCrowdCheer);
                    break;
                case AvatarType.SnowQueen:
                    soundPlayer.Play(SoundEffect.IceQueenCrowdCheer);
                    break;
                case AvatarType.TheKing:
                    soundPlayer.Play(SoundEffect.TheKingCrowdCheer);
                    break;
            }
        }

        /// <summary>
        /// Matches by the player's local controller and returns null for a null player. It is a
        /// linear search over Simulations.
        /// </summary>
        private SimulationToConfigure SimulationForPlayer(IPlayer player)
        {
            if (player == null)
            {
                return null;
            }
            for (var i = 0; i < Simulations.Count; i++)
            {
                if (player.LocalController.Equals(Simulations[i].Controller))
                {
                    return (SimulationToConfigure) Simulations[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Matches by controller alone, used when the player has just joined or is known only by
        /// controller.
        /// </summary>
        private SimulationToConfigure SimulationForPlayer(IController controller)
        {
            for (var i = 0; i < Simulations.Count; i++)
            {
                if (controller.Equals(Simulations[i].Controller))
                {
                    return (SimulationToConfigure) Simulations[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when no scoreboard types are configured. The title uses the first
        /// configured type, while the board gets all of them. The id is the modifier-aware one from
        /// CalculateScoreboardId, and the host's controller, profile and challenges are used.
        /// </summary>
        private IScoreboard CreateScoreboard()
        {
            if ((settings.GameServiceSettings.ScoreboardTypesToDisplay == null) ||
                (settings.GameServiceSettings.ScoreboardTypesToDisplay.Length == 0))
            {
                return null;
            }

            var id = CalculateScoreboardId(settings);
            var title = Scoreboard.ScoreboardIdToTitle(id, settings.GameServiceSettings.ScoreboardTypesToDisplay[0]);
            var subtitle = Scoreboard.ScoreboardIdAndModifierToSubtitle(id);

            return new Scoreboard(scoreboardService,
                                  title,
                                  new[] { id },
                                  settings.GameServiceSettings.ScoreboardTypesToDisplay,
                                  platformOverlay,
                                  HostSimulation.Controller,
                                  HostSimulation.Profile,
                                  HostSimulation.Player.Challenges,
                                  Simulations.Count,
                                  settings,
                                  soundPlayer)
            {
                Subtitle = subtitle
            };
        }

        /// <summary>
        /// For story mode
        /// Check after the level has been played if there is any cutscene to play once the level ends
        /// If some are found, create the cutscene game state belonging to the first available cutscene
        /// </summary>
        /// <param name="configuringPlayer">Player configuring</param>
        /// <returns>Returns a cutscene player object if the check succeeds, null if the check fails</returns>
        private CutscenePlayer TryNavigateToCutscene(IPlayer configuringPlayer)
        {
            var cutsceneList = settings.PuzzleSettings.SelectedLevelCutscenes;
            for (var cutsceneIndex = 0; cutsceneIndex < cutsceneList.Length; cutsceneIndex++)
            {
                if (!cutsceneList[cutsceneIndex].PlayBeforeLevel)
                {
                    if (!configuringPlayer.Profile.GetCurrentLevelStatus().HasSeenCutscene ||
                        settings.ExpoSettings.AlwaysPlayCutScenes)
                    {
                        //
                        // The experience changes based on if it is the last level / we happen to have an ending cutscene
                        // to play, or we just beat a boss and have a reward to go to.
                        //
                        GameStateChangeRequest request;
                        if (configuringPlayer.Profile.SelectedWorld == 11 && configuringPlayer.Profile.SelectedLevelId == 1229)
                        {
                            request = new GameStateChangeRequest(GameStateType.Credits, GameStateChangeType.Replace);
                        }
                        else
                        {
                            request = new GameStateChangeRequest(GameStateType.Overworld, GameStateChangeType.Pop);
                        }
                        
                        return new CutscenePlayer(HostSimulation.Controller, versus, soundPlayer, configuringPlayer.Profile,
                            cutsceneList[cutsceneIndex], request);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The first player in the pending-alert list whose entitlement locks any achievement
        /// category is removed from that list, so the prompt shows once. That player is shown an
        /// upsell after 0.5 seconds and the method stops. The header depends on which category is
        /// locked and the lobby type, with the general text as the fallback.
        /// </summary>
        private void TestForPendingAchievements()
        {
            if (AchievementTracker.PendingAchievements.Count > 0 && Players != null)
            {
                for (var i = 0; i < Players.Count; i++)
                {
                    var configuring = Players[i];
                    if (AchievementTracker.ContainsPlayerId(AchievementTracker.PendingAlertAchievements, configuring.Profile.PlayerId))
                    {
                        var entitlement = configuring.Profile.Entitlement;

                        // If either of these cases is true, we will show an alert about 
                        // the absence of multiplayer or singleplayer achievements
                        if (entitlement.CanAwardArcadeAchievements != FeatureAvailability.Unlocked ||
                            entitlement.CanAwardMultiplayerAchievements != FeatureAvailability.Unlocked ||
                            entitlement.CanAwardGeneralAchievements != FeatureAvailability.Unlocked ||
                            entitlement.CanAwardStoryAchievements != FeatureAvailability.Unlocked
                           )
                        {
                            AchievementTracker.RemovePlayerId(AchievementTracker.PendingAlertAchievements, configuring.Profile.PlayerId);

                            IsNavigatingToSettings = true;
                            var goBackToLobby = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                            var closeMenu = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);

                            var header = StringId.TrialGeneralAchievementsExplanation;
                            var subheader = StringId.StarterPackerUpgradeBullet3;
                            var xboxSubheader = StringId.StarterPackerUpgradeBullet2Xbox;
                            var gamepassSubheader = StringId.StarterPackerUpgradeBullet3Xbox;
                            var subheader4 = StringId.Null;
                            var inclusiveGameTrial = true;
                            // The arcade text applies outside the multiplayer menu and story
                            // modes. One specific entitlement name switches to another header and
                            // turns off the inclusive-trial flag.
                            if (entitlement.CanAwardArcadeAchievements != FeatureAvailability.Unlocked && !IsMultiplayerMenu && !IsStory)
                            {
                                if (entitlement.Name == StringId.XboxStarterSku)
                                {
                                    inclusiveGameTrial = false;
                                    header = StringId.TrialArcadeAchievementsExplanationXbox;
                                }
                                else
                                {
                                    header = StringId.TrialArcadeAchievementsExplanation;
                                }
                            }
                            else if (entitlement.CanAwardStoryAchievements != FeatureAvailability.Unlocked && IsStory)
                            {
                                header = StringId.TrialStoryAchievementsExplanation;
                            }
                            else if (entitlement.CanAwardMultiplayerAchievements != FeatureAvailability.Unlocked && IsMultiplayerMenu)
                            {
                                // The multiplayer text also swaps in all four bullet strings for
                                // their multiplayer versions.
                                header = StringId.TrialMultiplayerAchievementsExplanation;
                                subheader = StringId.ViralPackUpgradeBullet1;
                                xboxSubheader = StringId.ViralPackUpgradeBullet2;
                                gamepassSubheader = StringId.ViralPackUpgradeBullet3;
                                subheader4 = StringId.ViralPackUpgradeBullet4;
                            }
                            
                            NavigateTo(new TrialExpired(soundPlayer, versus, configuring.Profile, configuring.LocalController, 
                                e => e.Name != StringId.ViralSku, goBackToLobby, closeMenu,
                                entitlementManager,
                                StringId.TrialExpiredHeaderNoAchievements,
                                header,
                                StringId.StarterUpgradeHeaderViral,
                                StringId.TrialInfiniteExplanation,
                                subheader,
                                xboxSubheader,
                                gamepassSubheader,
                                subheader4,
                                new IconId[] { IconId.UpsellExtras, IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellModifiers },
                                new StringId[] { StringId.TrialExtrasBlurb, StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialModifiersBlurb },
                                inclusiveGameTrial,
                                TrialExpired.UpsellReason.AchievementUnlocked), GameStateChangeType.Push, 0.5f);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the daily count of multiplayer games for trial players and shows the upsell
        /// when a trial player has run out of multiplayer games.
        ///  </summary>
        /// <returns>
        /// True if the function decided to navigate somewhere else.
        /// </returns>
        private bool TestNumberOfGamesForTrials(bool testAlmostFinished, bool doNotAskTwice)
        {
            var willNavigate = false;
            if (Players != null)
            {
                //
                // Update date last played and reset number of games remaining
                // for new game day where necessary. Also notify if ready to
                // begin a new game.
                IPlayer lastPlayerToTestOut = null;
                for (var i = 0; i < Players.Count; i++)
                {
                    // Compared against the stored last-played date, so the reset happens at most
                    // once per local date.
                    var todayAccordingToSystemClock = Constants.TodayLocaleSpecific();
                    var player = Players[i];
                    if (player.IsHuman && player.Profile.Entitlement.CanHostMultiplayer !=
                        FeatureAvailability.Unlocked)
                    {
                        if (todayAccordingToSystemClock > player.Profile.PlayerSettings.DateLastPlayed)
                        {
                            player.Profile.PlayerSettings.DateLastPlayed = todayAccordingToSystemClock;
                            player.Profile.PlayerSettings.MultiplayerGamesRemaining = 5;
                        }
                        if (player.Profile.PlayerSettings.MultiplayerGamesRemaining == 0)
                        {
                            lastPlayerToTestOut = player;
                        }
                    }
                }

                var musing = StringId.Null;
                var explanation = StringId.Null;

                IPlayer relevantPlayer = null;

                if (lastPlayerToTestOut != null)
                {
                    if (!doNotAskTwice || !lastPlayerToTestOut.HasShownOutOfGames)
                    {
                        musing = StringId.TrialOutOfGames;
                        explanation = StringId.TrialOutOfGamesExplanation;
                        relevantPlayer = lastPlayerToTestOut;
                        // Remembered on the player so that a later doNotAskTwice call skips them.
                        relevantPlayer.HasShownOutOfGames = true;
                        willNavigate = true;
                    }
                }

                if (StringId.Null != musing)
                {
                    IsNavigatingToSettings = true;
                    var goBackToLobby = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                    var closeMenu = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                    NavigateTo(new TrialExpired(soundPlayer, versus, relevantPlayer.Profile, relevantPlayer.LocalController,
                        entitlement => entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked, goBackToLobby, closeMenu, entitlementManager, musing, 
                        explanation,
                        StringId.StarterUpgradeHeaderViral,
                        StringId.TrialInfiniteExplanation,
                        StringId.StarterPackerUpgradeHeader1,
                        StringId.StarterPackerUpgradeHeader2,
                        StringId.StarterPackerUpgradeBullet1, 
                        StringId.StarterPackerUpgradeBullet2,
                        new IconId[] { IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellExtras },
                        new StringId[] { StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialExtrasBlurb },
                        true,
                        TrialExpired.UpsellReason.OutOfMultiplayerGames), GameStateChangeType.Push);
                }
            }
            return willNavigate;
        }

        /// <summary>
        /// Starts at 1.0 and adds a bonus for each other shown player based on how many levels
        /// higher they started. The bonus is 0.7 at 40 or more, falling through 0.6, 0.5, 0.4 and
        /// 0.3 down to 0.2 above -5, then 0.1 above -10, and 0 otherwise. Race, boss, elimination
        /// and tug-of-war add sqrt(score-3)/10 above 3. Freeplay adds sqrt(score-50)/10 above 50.
        /// </summary>
        private float CalculateMedalMultiplierFor(IPlayer player)
        {
            float delta = 1.0f;
            for (var i = 0; i < Players.Count; i++)
            {
                if (player.Equals(Players[i])) continue; // skip comparing ourselves
                if (!Players[i].PlayerTypeForDisplay.IsHumanOrRobot()) continue; // do not count placeholders

                var difference =
                    Players[i].Challenges.Progress.LevelAtStartOfMatch - player.Challenges.Progress.LevelAtStartOfMatch;
                // Positive differences mean the other player started at a higher level. Example:
                // an opponent 12 levels higher adds 0.4.
                if (difference >= 40)
                {
                    delta += 0.7f;
                }
                else if (difference >= 30)
                {
                    delta += 0.6f;
                }
                else if (difference >= 20)
                {
                    delta += 0.5f;
                }
                else if (difference >= 10)
                {
                    delta += 0.4f;
                }
                else
                {
                    if (difference >= 5)
                    {
                        delta += 0.3f;
                    }
                    else if (difference > 0 - 5)
                    {
                        delta += 0.2f;
                    }
                    else if (difference > 0 - 10)
                    {
                        delta += 0.1f;
                    }
                }
            }
            switch (settings.MatchModeSettings.ModeType)
            {
                case ModeType.Elimination:
                    case ModeType.PuzzleRace:
                    case ModeType.PuzzleBossBattle:
                    case ModeType.TugOfWar:
                {
                    // look for harder race and boss fights
                    var score = player.Stats.Get(settings.MatchModeSettings.PrimaryStat.Value);
                    if (score > 3)
                    {
                        delta += (float) Math.Sqrt((score - 3))/10;
                    }
                    break;
                }
                case ModeType.Freeplay:
                {
                    // look for more powered up freeplay runs
                    var score = player.Stats.Get(settings.MatchModeSettings.PrimaryStat.Value);
                    if (score > 50)
                    {
                        delta += (float) Math.Sqrt((score - 50))/10;
                    }
                    break;
                }
            }
            return delta;
        }
    }
}
