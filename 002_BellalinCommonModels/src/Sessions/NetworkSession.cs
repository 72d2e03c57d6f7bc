/*
 * Holds the state of one networked multiplayer session: the players, the host and local profiles,
 * the session state and privacy, round and tick counters, and queues of pending players and match
 * actions. The constructor builds these collections and the voice buffers, and subscribes to the
 * transport's MessageReceived. It then sends the service a join message when given a valid session
 * id, or a create message otherwise, and records that a connection is in progress for the primary
 * profile. Privacy and bot-slot settings change only on the host, which recomputes the network
 * player limit and pushes the new settings. Host match actions are sent to remote machines,
 * counted as rows for remote players, or applied locally; queued actions are applied by
 * AdvanceTick once a player's tick reaches them.
 */
using System;
using System.Collections.Generic;
#region Using Statements
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
#endregion
namespace Bellalin.Common.Models.Sessions
{
    public partial class NetworkSession : ISession, IDisposable
    {
        #region Fields
        /// <summary>
        /// Controller, profile and network profile triples waiting to be added. AddLocalPlayer
        /// matches a controller against the first item so it does not queue it twice, and uses the
        /// list's count to offset new guest ids.
        /// </summary>
        private readonly List<Utilities.Tuple<IController, IPlayerProfile, INetworkProfile>> pendingLocalPlayers;
        /// <summary>
        /// Controllers that were sent to the platform sign-in screen. AddLocalPlayer ignores a
        /// controller found here, so a second press during sign-in does not open the screen again.
        /// </summary>
        private readonly List<IController> pendingSignInPlayers;
        private readonly List<Utilities.Tuple<PlayerId, bool>> pendingSwappingPlayers;
        /// <summary>
        /// The session's player list. The constructor also passes it to the controller hint
        /// watcher, and the Players property returns this same list.
        /// </summary>
        private readonly List<IPlayer> players;
        private readonly List<INetworkProfile> profiles;
        private readonly IInputManager inputManager;
        private readonly IMicrophone microphone;
        private readonly IPlatformOverlay platformOverlay;
        private readonly IPlayerFactory playerFactory;
        private readonly IPlayerProfileFactory profileFactory;
        private readonly PlayerControllerHintWatcher playerControllerHintWatcher;
        private readonly IPuzzleModeFactory puzzleModeFactory;
        private readonly RandomHelper randomHelper;
        private readonly SettingsWatcher settingsWatcher;
        private readonly INetworkConnectionManager connectionManager;
        private readonly INetworkMessageFactory networkMessageFactory;
        private readonly NetworkSimulationTargeter networkSimulationTargeter;
        private readonly INetworkTransport networkTransport;
        private readonly INotificationFactory notificationFactory;
        private readonly INotificationManager notificationManager;
        private readonly IPictureFactory pictureFactory;
        private readonly IVoiceChannelFactory voiceChannelFactory;
        private IController hostController;
        private IPlayer hostPlayer;
        private List<SessionPlayerState> localPlayerStates;
        /// <summary>
        /// Match actions waiting for their tick. AdvanceTick removes an entry only when its tick
        /// has been reached and it targets the player being advanced.
        /// </summary>
        private List<MatchActionNetworkMessage> matchActionsPending;
        private SessionPrivacy sessionPrivacy;
        private SessionState sessionState;
        private List<NetworkMessage> unsolicitedMessages;
        private bool[] closedSlots;
        /// <summary>
        /// The current round id, exposed as CurrentRound and stamped on every match action that
        /// EnqueueMatchAction builds.
        /// </summary>
        private int roundId;
        private int gameStartRoundId;
        private uint dirtyTick;
        private uint localTick;
        private uint localRoundTick;
        private uint localSettingsTick;
        private uint localSlotTick;
        private uint localStateOnlyTick;
        private uint localStateTick;
        /// <summary>
        /// PlayerId.Empty means no winner is recorded, and LastWinner then returns null.
        /// </summary>
        private PlayerId lastWinner;
        private byte lastTaunt;
        private SessionState? desiredGameSessionState;
        private int? desiredRoundId;
        private int joinInProgressPuzzlePosition;
        private RoundStateNetworkMessage inProgressSettings;
        /// <summary>
        /// Starts false in the constructor and is sent in the create-session settings. After that
        /// it changes only through TreatBotSlotsAsClosed, and only on the host.
        /// </summary>
        private bool treatBotSlotsAsClosed;
        private string version;
        /// <summary>
        /// Sized in the constructor from AudioSettings.MaxCompressedDataSize.
        /// </summary>
        private byte[] compressedVoiceData;
        /// <summary>
        /// Sized in the constructor to twice VoiceSampleRate; a rate of 16000 gives 32000 bytes.
        /// </summary>
        private byte[] uncompressedVoiceData;
        private float elapsedTime;
        private float lastNetworkTime;
        private float lastGameStateTime;
        private float lastVoiceTime;
        private int lastGameStatePlayer;
        private bool newInputSinceLastNetworkMessage;
        private IPlayer inActionPlayer;
        private bool? delayedRoundChangeGameTimeEnded;
        private bool roundActuallySetup;
        private bool roundActuallyStarted;
        /// <summary>
        /// Set to true by the constructor just before the join or create message is sent, with
        /// connectPlayerInProgress holding the primary profile's id.
        /// </summary>
        private bool connectSessionInProgress;
        private PlayerId connectPlayerInProgress;
        /// <summary>
        /// These reusable lists are allocated once in the constructor and kept for the life of the
        /// session.
        /// </summary>
        private List<HistoryAck> reusableHistoryAcks;
        private List<HistoryWindow> reusableHistoryWindows;
        private List<NetworkMessage> reusableStateMessages;
        private List<RowRequest> reusableRowRequests;
        private List<INetworkProfile> reusableProfiles;
        private bool hasSessionConnectedMessage;
        private EntitlementManager entitlementManager;
        /// <summary>
        /// Copied from LocalMultiplayerAvailable. When false, AddLocalPlayer always returns false
        /// and the hint watcher's join-in-progress flag is off.
        /// </summary>
        private bool supportsLocalPlayers;
        private bool localPlayerSeen;
        private bool ranksChanged;
        #endregion
        #region Events
        /// <summary>
        /// Event triggered when a match action occurs.
        /// </summary>
        public event EventHandler<MatchActionEventArgs> MatchAction;
        /// <summary>
        /// Event triggered when a round change has occured.
        /// </summary>
        public event EventHandler<RoundChangeEventArgs> RoundChange;
        /// <summary>
        /// Event triggered when the session state changes.
        /// </summary>
        public event EventHandler<EventArgs> SessionStateChanged;
        #endregion
        #region Properties
        /// <summary>
        /// Gets the player's active avatar.
        /// </summary>
        /// <remarks>
        /// May be null.</remarks>
        public AvatarType? ActiveAvatar { get; private set; }
        /// <summary>
        /// Gets whether or not all the players are ready.
        /// </summary>
        public bool AllPlayersReady
        {
            get
            {
                // AreAllPlayersReady also reports how many players are ready. Its result counts
                // only when that number is within the match limits; for example, with MinPlayers 2
                // and one ready player this returns false even if everyone present is ready.
                int readyPlayerCount = 0;
                bool ready = AreAllPlayersReady(out readyPlayerCount);
                if (readyPlayerCount >= Settings.MatchPlayerSettings.MinPlayers && readyPlayerCount <= Settings.MatchPlayerSettings.MaxPlayers)
                {
                    return ready;
                }

                return false;
            }
        }
        /// <summary>
        /// The current round's id.
        /// </summary>
        public int CurrentRound
        {
            get { return roundId; }
        }
        /// <summary>
        /// Gets the base handicap level.
        /// </summary>
        public int HandicapFloor { get; private set; }

        /// <summary>
        /// Gets or sets the host to use.
        /// </summary>
        public IPlayer Host
        {
            get { return hostPlayer; }
            set
            {
                // Players are compared by id, so assigning the current host again does nothing.
                // Both the current host and the value must be non-null, because their Profile is
                // read directly.
                if (hostPlayer.Profile.PlayerId != value.Profile.PlayerId)
                {
                    PlayerId playerId = value.Profile.PlayerId;
                    // The network host is updated first, and then OnNetworkHostUpdated runs with
                    // the same id.
                    UpdateNetworkHost(playerId);
                    OnNetworkHostUpdated(playerId);
                }
            }
        }

        /// <summary>
        /// Gets whether or not the game has started.
        /// </summary>
        public bool HasGameStarted { get; private set; }

        /// <summary>
        /// Gets the last winner.
        /// </summary>
        public IPlayer LastWinner
        {
            get
            {
                IPlayer lastWinner = null;
                // An empty id short-circuits to null without calling GetPlayer.
                if (this.lastWinner != PlayerId.Empty)
                {
                    lastWinner = GetPlayer(this.lastWinner);
                }

                return lastWinner;
            }
        }

        /// <summary>
        /// Gets if the session is supposed to be in the lobby
        /// </summary>
        public bool InLobby
        {
            get
            {
                // Also true before connecting and in the post-game state, not only in the InLobby
                // state.
                return SessionState == SessionState.NotConnected ||
                       SessionState == SessionState.InLobby ||
                       SessionState == SessionState.InPostGame;
            }
        }

        /// <summary>
        /// Gets or sets whether or not the player is in a menu
        /// </summary>
        public bool InMenu
        {
            get
            {
                // The getter falls back to false when there is no local profile. The setter does
                // not check, so LocalProfile must be set before assigning.
                if (this.LocalProfile == null)
                {
                    return false;
                }
                return this.LocalProfile.InMenu;
            }
            set
            {
                this.LocalProfile.InMenu = value;
            }
        }

        /// <summary>
        /// Gets whether or not this is a local session
        /// </summary>
        public bool IsLocal
        {
            // A network session always reports that it is not local.
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the privacy.
        /// </summary>
        public SessionPrivacy SessionPrivacy
        {
            get { return sessionPrivacy; }
            set
            {
                // Setting the same value does nothing. On a client the change is dropped silently,
                // so the field keeps its old value.
                if (sessionPrivacy != value)
                {
                    if (IsLocalPlayerHost)
                    {
                        // The field is stored before the settings are pushed, because the session
                        // settings are built from the local state; open states are refreshed
                        // afterwards.
                        sessionPrivacy = value;
                        UpdateNetworkSessionSettingsFromLocal();
                        UpdateOpenStates();
                    }
                }
            }
        }
        /// <summary>
        /// Gets the current state of the session.
        /// </summary>
        public SessionState SessionState
        {
            get { return sessionState; }
            private set
            {
                // The event fires only on a real change. The log runs before the assignment, so it
                // shows both the old and the new state. The constructor writes the field directly,
                // so Connecting is set without raising the event.
                if (sessionState != value)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Setting session state from {0} to {1}",
                        sessionState, value);
                    sessionState = value;
                    if (SessionStateChanged != null)
                    {
                        SessionStateChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public int ErrorCode
        {
            get;
            private set;
        }

        public string ErrorMessage
        {
            get;
            set;
        }

        public bool FinishedEarly
        {
            get;
            private set;
        }

        public bool ShouldPromptBeforeLeaving
        {
            get
            {
                // True as soon as one network player is present; sessions with only local players
                // or bots can be left without a prompt.
                for (int i = 0; i < players.Count; ++i)
                {
                    if (players[i].PlayerType == PlayerType.Network)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool ShowStatsPostGame
        {
            get;
            private set;
        }

        public bool TreatBotSlotsAsClosed
        {
            get
            {
                return treatBotSlotsAsClosed;
            }
            set
            {
                // Like SessionPrivacy, this ignores repeated values and non-host callers.
                if (treatBotSlotsAsClosed != value)
                {
                    if (IsLocalPlayerHost)
                    {
                        treatBotSlotsAsClosed = value;
                        // The limit is recalculated without sending a member-change message. The
                        // settings update and the open-state refresh follow so they see the new
                        // closed-slot rule.
                        UpdateNetworkMaxPlayersFromLocal(true, false);
                        UpdateNetworkSessionSettingsFromLocal();
                        UpdateOpenStates();
                    }
                }
            }
        }

        public List<IPlayer> Players
        {
            // Returns the internal list itself, not a copy.
            get { return players; }
        }

        public ISimulationTargeter SimulationTargeter
        {
            get { return networkSimulationTargeter; }
        }

        /// <summary>
        /// Gets the maximum number of players across the network.
        /// </summary>
        public int MaxNetworkPlayers { get; private set; }

        /// <summary>
        /// Gets the max player count.
        /// </summary>
        public int MaxPlayers { get; private set; }

        /// <summary>
        /// Gets the number of network players in the session.
        /// </summary>
        public int NumberOfNetworkPlayers
        {
            get
            {
                int playerCount = 0;
                for (int i = 0; i < players.Count; ++i)
                {
                    // Counts by the type stored in the player's id, whereas
                    // ShouldPromptBeforeLeaving checks the player's own PlayerType.
                    if (players[i].Profile.PlayerId.PlayerType == PlayerType.Network)
                    {
                        ++playerCount;
                    }
                }

                return playerCount;
            }
        }

        /// <summary>
        /// Gets the number of rank players in the session.
        /// </summary>
        public int NumberOfRankedPlayers
        {
            get
            {
                int playerCount = 0;
                for (int i = 0; i < players.Count; ++i)
                {
                    // A player counts as ranked when its profile has a network profile, whatever
                    // its player type.
                    if (players[i].Profile.HasNetworkProfile)
                    {
                        ++playerCount;
                    }
                }
                return playerCount;
            }
        }

        /// <summary>
        /// Gets the number of open slots in the session.
        /// </summary>
        public int NumberOfOpenSlots
        {
            get
            {
                // The result is not clamped; with MaxNetworkPlayers 4 and 3 network players it
                // returns 1, and it goes negative if network players exceed the limit.
                int playerCount = NumberOfNetworkPlayers;
                return MaxNetworkPlayers - playerCount;
            }
        }

        public bool IsLocalPlayerHost
        {
            // False while the host profile is still unknown, for example before any host has been
            // recorded.
            get { return HostProfile != null && HostProfile.IsLocal; }
        }

        public bool IsSessionConnected
        {
            // NotConnected and Connecting are both treated as not connected.
            get { return SessionState == SessionState.InGame || SessionState == SessionState.InLobby || SessionState == SessionState.InPostGame; }
        }

        public SessionId SessionId { get; private set; }

        protected INetworkProfile HostProfile { get; set; }

        protected PlayerId HostProfileDesired { get; set; }

        protected INetworkProfile LocalProfile { get; set; }

        protected ISettings Settings { get; private set; }
        #endregion
        #region Initialization
        /// <summary>
        /// Initializes a new instance of <see cref="NetworkSession" />.
        /// </summary>
        public NetworkSession(SessionId sessionId, SessionPrivacy sessionPrivacy, ISettings settings, IController hostController,
            IInputManager inputManager, INotificationFactory notificationFactory, INotificationManager notificationManager,
            IPlatformOverlay platformOverlay, IPlayerFactory playerFactory, IPlayerProfileFactory profileFactory,
            IMicrophone microphone, INetworkConnectionManager connectionManager, INetworkMessageFactory networkMessageFactory,
            INetworkTransport networkTransport, IPictureFactory pictureFactory, IPuzzleModeFactory puzzleModeFactory,
            IVoiceChannelFactory voiceChannelFactory, EntitlementManager entitlementManager)
        {

            // Sized from the audio settings before any other field is set.
            compressedVoiceData = new byte[settings.AudioSettings.MaxCompressedDataSize];

            this.connectionManager = connectionManager;
            this.hostController = hostController;
            this.inputManager = inputManager;
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "  NetworkSession Constructor: SETTING SESSIONID TO EMPTY");
            // Always starts empty. The sessionId argument only decides below whether a join or a
            // create message is sent.
            SessionId = SessionId.Empty;
            localPlayerStates = new List<SessionPlayerState>();
            matchActionsPending = new List<MatchActionNetworkMessage>();
            MaxPlayers = settings.MatchPlayerSettings.MaxPlayers;
            this.microphone = microphone;
            this.networkMessageFactory = networkMessageFactory;
            // The network targeter wraps the one chosen by SimulationTargeterFactory for these
            // settings.
            this.networkSimulationTargeter = new NetworkSimulationTargeter();
            this.networkSimulationTargeter.SimulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(settings);
            this.networkTransport = networkTransport;
            // The handler is attached before the connect message is sent at the end of the
            // constructor.
            this.networkTransport.MessageReceived += OnMessageReceived;
            this.notificationFactory = notificationFactory;
            this.notificationManager = notificationManager;
            supportsLocalPlayers = settings.GameServiceSettings.LocalMultiplayerAvailable;
            pendingLocalPlayers = new List<Utilities.Tuple<IController, IPlayerProfile, INetworkProfile>>();
            pendingSignInPlayers = new List<IController>();
            pendingSwappingPlayers = new List<Utilities.Tuple<PlayerId, bool>>();
            this.pictureFactory = pictureFactory;
            this.platformOverlay = platformOverlay;
            players = new List<IPlayer>();
            profiles = new List<INetworkProfile>();
            // The hint watcher allows join-in-progress only when the primary profile supports it
            // and local multiplayer is available.
            playerControllerHintWatcher = new PlayerControllerHintWatcher(inputManager, players,
                settings.MatchPlayerSettings.JoinInProgressSupported(profileFactory.ProfileManager.PrimaryProfile) && supportsLocalPlayers);
            this.playerFactory = playerFactory;
            this.profileFactory = profileFactory;
            this.puzzleModeFactory = puzzleModeFactory;
            randomHelper = new RandomHelper();
            reusableHistoryAcks = new List<HistoryAck>();
            reusableHistoryWindows = new List<HistoryWindow>();
            reusableProfiles = new List<INetworkProfile>();
            reusableRowRequests = new List<RowRequest>();
            reusableStateMessages = new List<NetworkMessage>();
            this.sessionPrivacy = sessionPrivacy;
            // Assigned to the field, so no SessionStateChanged event fires during construction.
            sessionState = SessionState.Connecting;
            Settings = settings;
            settingsWatcher = new SettingsWatcher(settings);
            treatBotSlotsAsClosed = false;
            uncompressedVoiceData = new byte[settings.AudioSettings.VoiceSampleRate * 2];
            // Starts with a capacity of eight messages.
            unsolicitedMessages = new List<NetworkMessage>(8);
            this.voiceChannelFactory = voiceChannelFactory;
            this.entitlementManager = entitlementManager;

            // The connect request carries only the primary profile, using its challenge progress
            // level as its rank.
            var primaryProfile = profileFactory.ProfileManager.PrimaryProfile;
            var playerIds = new[] { primaryProfile.PlayerId };
            var ranks = new[] { primaryProfile.Challenges.Progress.Level };
            NetworkMessage joinMessage = null;
            // A valid id joins that session. Otherwise a new session is created with the
            // configured max players, mode, privacy, bot-slot flag (false at this point) and
            // matchmaking version.
            if (sessionId.IsValid())
            {
                joinMessage = this.networkMessageFactory.CreateNetworkJoinSession(sessionId, playerIds, ranks);
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending join message. Type: {0}. Sender: {1}. Time Received: {2}. Session Id: {3}. # Players: {4}",
                    joinMessage.MessageType, joinMessage.Sender, joinMessage.LocalTimeReceived, sessionId, playerIds.Length);
            }
            else
            {
                joinMessage = this.networkMessageFactory.CreateNetworkCreateSession(playerIds, ranks,
                    new NetworkSessionSettings(MaxPlayers, Settings.MatchModeSettings.ModeType, sessionPrivacy, treatBotSlotsAsClosed, MatchmakingVersion, false));
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending create message. Type: {0}. Sender: {1}. Time Received: {2}. Mode: {3}. # Players: {4}",
                    joinMessage.MessageType, joinMessage.Sender, joinMessage.LocalTimeReceived, Settings.MatchModeSettings.ModeType, playerIds.Length);
            }
            // The in-progress flags are set before sending, so they are already in place when the
            // service replies.
            connectSessionInProgress = true;
            connectPlayerInProgress = primaryProfile.PlayerId;
            this.networkTransport.SendServiceMessage(joinMessage);
        }

        /// <summary>
        /// The finalizer releases only native resources; managed cleanup happens only through
        /// Dispose.
        /// </summary>
        ~NetworkSession()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Final, "Finalizer for NetworkSession");

            CleanUpNativeResources();
        }

        /// <summary>
        /// Returns the root mean square of the ranks, rounded up. For ranks 3 and 4: 9 + 16 = 25,
        /// 25 / 2 = 12.5, the square root is about 3.54, so the result is 4. The players argument
        /// is not read.
        /// </summary>
        public static int CalculateAverageRank(PlayerId[] players, int[] ranks)
        {
            int ranksTotal = 0;
            for (int i = 0; i < ranks.Length; ++i)
            {
                ranksTotal += ranks[i] * ranks[i];
            }

            // An empty array, or ranks that are all zero, returns 1. The length check comes after
            // the loop, but an empty array leaves the total at 0, so the division is never
            // reached.
            if (ranksTotal <= 0 ||
                ranks.Length <= 0)
            {
                return 1;
            }

            return (int)Math.Ceiling(Math.Sqrt((float)ranksTotal / ranks.Length));
        }
        #endregion
        #region Functions
        /// <summary>
        /// Cleans up the resources.
        /// </summary>
        public void Dispose()
        {
            // Managed resources are released before native ones. Suppressing finalization then
            // stops the finalizer from releasing native resources a second time.
            CleanUpManagedResources();
            CleanUpNativeResources();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Adds a player, if necessary.
        /// </summary>
        public bool AddLocalPlayer(IController controller)
        {
            // Network controllers, the None controller, and sessions without local multiplayer
            // never add a player.
            if (controller.Id != ControllerId.Network &&
                controller.Id != ControllerId.None &&
                supportsLocalPlayers)
            {
                IPlayer potentialPlayer = null;
                // Looks for a player already bound to this controller.
                for (int i = 0; i < Players.Count; ++i)
                {
                    if (Players[i].LocalController.Equals(controller))
                    {
                        potentialPlayer = Players[i];
                        break;
                    }
                }

                // Continues only when no player uses the controller, or the player using it is not
                // local.
                if (potentialPlayer == null ||
                    potentialPlayer.PlayerType != PlayerType.Local)
                {
                    // With no free slot the request fails before anything is queued.
                    int index = FindEmptySlot(true);
                    if (index == -1)
                    {
                        return false;
                    }

                    bool addPlayer = false;
                    // If the controller is already waiting for sign-in or already queued as a
                    // local player, addPlayer becomes true and the method falls through to return
                    // false, so duplicate requests are ignored.
                    for (int i = 0; i < pendingSignInPlayers.Count; ++i)
                    {
                        if (pendingSignInPlayers[i].Equals(controller))
                        {
                            addPlayer = true;
                            break;
                        }
                    }

                    for (int i = 0; !addPlayer && i < pendingLocalPlayers.Count; ++i)
                    {
                        if (pendingLocalPlayers[i].One.Equals(controller))
                        {
                            addPlayer = true;
                            break;
                        }
                    }

                    if (!addPlayer)
                    {
                        // When several profiles are available, the controller is queued and marked
                        // as joining, and the sign-in screen reports back through
                        // OnGuestSignInComplete. The method returns false because no player has
                        // been added yet.
                        if (Settings.GameServiceSettings.MultipleProfilesAvailable)
                        {
                            pendingSignInPlayers.Add(controller);
                            controller.IsJoining = true;
                            platformOverlay.ShowSignInUX(controller, profileFactory.ProfileManager.PrimaryProfile, true, OnGuestSignInComplete);
                        }
                        else
                        {
                            // Otherwise a guest profile is made with the local profile's name, so
                            // LocalProfile must be set.
                            IPlayerProfile guestProfile = profileFactory.CreateProfile(PlayerType.Local);
                            guestProfile.UpdateName(LocalProfile.Name);
                            // Pending guests are added to the next guest id so guests queued
                            // together get different ids; if GetNextGuestId returns 1 and one
                            // guest is pending, the new guest gets 2.
                            guestProfile.GuestId = GetNextGuestId(LocalProfile.PlayerId) + (uint)pendingLocalPlayers.Count;
                            return AddLocalPlayerProfile(controller, guestProfile);
                        }
                    }
                }
            }

            // Every path except the direct guest add ends here with false.
            return false;
        }

        public void UpdateNetworkMaxPlayersFromLocal(bool calculate, bool fireMessage)
        {
            // Only the host recalculates or announces the network player limit.
            if (!IsLocalPlayerHost)
            {
                return;
            }

            if (calculate)
            {
                // Counts players whose slots are closed and subtracts them from MaxPlayers, with a
                // floor of 0; for example, MaxPlayers 4 with one closed slot gives 3.
                int closedPlayerSlotCount = 0;
                foreach (IPlayer player in players)
                {
                    if (IsPlayerSlotClosed(player))
                    {
                        ++closedPlayerSlotCount;
                    }
                }

                int maxPlayers = Math.Max(0, MaxPlayers - closedPlayerSlotCount);
                // When the value is unchanged the method returns early, which also skips the
                // message even if fireMessage was requested.
                if (maxPlayers == MaxNetworkPlayers)
                {
                    return;
                }
                MaxNetworkPlayers = maxPlayers;
            }

            // With calculate false this sends the current MaxNetworkPlayers without recomputing
            // it.
            if (fireMessage)
            {

                NetworkMessage message = networkMessageFactory.CreateNetworkSessionMemberChange(MaxNetworkPlayers);
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Sending max players change message. Type: {0}. Sender: {1}. Time Received: {2}. Mode: {3}. Max # Players: {4}",
                    message.MessageType, message.Sender, message.LocalTimeReceived, Settings.MatchModeSettings.ModeType, MaxNetworkPlayers);

                networkTransport.SendServiceMessage(message);
            }


        }

        public void AdvanceTick(uint tick, PlayerId playerId)
        {
            // Do we have network messages in the queue?
            if (matchActionsPending.Count > 0)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Draining pending messages: {0}. Tick: {1}",
                    matchActionsPending.Count, tick);
            }
            // The index advances only when an entry is kept, because RemoveAt shifts later entries
            // down. Matching actions are applied in queue order, and actions for later ticks or
            // for other players stay queued.
            int i = 0;
            while (i < matchActionsPending.Count)
            {
                MatchActionNetworkMessage message = matchActionsPending[i];
                if (message.Tick <= tick &&
                    message.TargetPlayer == playerId)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Processing pending message. Action: {4}. Tick: {0}. Player: {1}. Round: {2}. Message Round: {3}",
                        tick, playerId, roundId, message.RoundId, message.MatchActionType);
                    OnMatchActionMessage(message);
                    matchActionsPending.RemoveAt(i);
                }
                else
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Skipping pending message. Action: {4}. Tick: {0}. Message Tick: {1}. Player: {2}. Message Player: {3}",
                        tick, message.Tick, playerId, message.TargetPlayer, message.MatchActionType);
                    ++i;
                }
            }
            if (matchActionsPending.Count > 0)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Drained pending messages: {0} remaining. Tick: {1}",
                    matchActionsPending.Count, tick);
            }
        }

        public void EnqueueMatchAction(MatchAction matchAction)
        {
            // Only the host in an active game creates match actions; in every other case the call
            // does nothing.
            if (IsLocalPlayerHost && SessionState == SessionState.InGame)
            {
                int requestedPuzzleId = 0;
                int puzzlePosition = 0;

                if (matchAction.MatchActionType == MatchActionType.AddRow)
                {
                    // The requested row position is the target's rows this round plus 2. With
                    // PuzzleFloor 10 and 5 known ids, 13 rows gives position 15, which equals 10 +
                    // 5, so a new segment is added; 12 rows gives 14, which uses the id at index
                    // 4.
                    int playerRowsInRound = matchAction.TargetPlayer.Stats.Get(StatType.RowsInRound);
                    int position = playerRowsInRound + 2;
                    puzzlePosition = position;
                    if (position == Settings.PuzzleSettings.PuzzleFloor + Settings.PuzzleSettings.AllPuzzleIds.Count)
                    {
                        requestedPuzzleId = AddPuzzleSegment();
                    }
                    else
                    {
                        requestedPuzzleId = Settings.PuzzleSettings.AllPuzzleIds[position - Settings.PuzzleSettings.PuzzleFloor];
                    }
                    // The floor is updated after the puzzle id is chosen, so the index above uses
                    // the old floor.
                    UpdatePuzzleFloor();
                }

                // The local profile is the sender; the round id, puzzle position and puzzle id
                // travel with the action so the receiver can apply it.
                NetworkMessage message = networkMessageFactory.CreateMatchAction(LocalProfile.PlayerId,
                    matchAction.SourcePlayer.Profile.PlayerId, matchAction.TargetPlayer.Profile.PlayerId, 0, matchAction.Tick, matchAction.MatchActionType, null, null,
                    roundId, puzzlePosition, requestedPuzzleId);

                if (matchAction.TargetPlayer.PlayerType == PlayerType.Network)
                {
                    // For a remote target, AddRow sends no message and only increments the
                    // RowsToAdd counter on the target's history-ack manager; any other action is
                    // sent reliably to the machine that owns the target.
                    if (matchAction.MatchActionType == MatchActionType.AddRow)
                    {
                        ((INetworkProfile)matchAction.TargetPlayer.Profile).HistoryAckManager.RowsToAdd++;
                    }
                    else
                    {
                        PlayerId receiver = ((INetworkProfile)matchAction.TargetPlayer.Profile).MachineParentId;
                        SendMessageReliable(message, receiver);
                    }
                }
                else
                {
                    // Local and bot targets have the action applied immediately through the same
                    // handler used for received messages.
                    OnMatchActionMessage(message as MatchActionNetworkMessage);
                }
            }
        }

        public void LocalRoundSetup()
        {
            // Does nothing while inProgressSettings is set. Otherwise it marks the round as set up
            // and resumes input on every network player's controller, which must be an
            // INetworkController for the cast to work.
            if (inProgressSettings == null)
            {
                roundActuallySetup = true;
                foreach (IPlayer player in Players)
                {
                    if (player.PlayerType == PlayerType.Network)
                    {
                        var controller = player.LocalController as INetworkController;
                        controller.PauseInput = false;
                    }
                }
            }
        }
        #endregion
    }
}
