/*
 * Drives quick matchmaking: it asks the network service for candidate public sessions, tries to
 * join them one by one, and creates a new public session when the list runs out and the service
 * does not generate fresh lobbies. The constructor sends the first query, so the finder is already
 * working once built. The session list arrives through the transport's MessageReceived event,
 * which leads to TryNextLobby. Each attempted session reports back through OnSessionStateChanged,
 * which finishes, tries the next lobby or fails out. Callers poll SessionState or listen to
 * SessionStateChanged, then take the session with DetachConnectedSession before disposing the
 * finder.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Sessions
{
    public sealed class NetworkSessionFinder : IDisposable
    {
        private readonly INetworkMessageFactory networkMessageFactory;
        private readonly INetworkSessionFactory networkSessionFactory;
        private readonly ISettings settings;

        private INetworkTransport networkTransport;
        private IController hostController;
        private NetworkSession session;
        private ISessionList sessionList;
        /// <summary>
        /// Guards the MessageReceived subscription so QuerySessions can run repeatedly without
        /// adding the handler twice.
        /// </summary>
        private bool attachedToNetworkTransport;
        /// <summary>
        /// Set once this finder falls back to hosting its own session and never reset, so a later
        /// failure ends the search instead of retrying.
        /// </summary>
        private bool creatingSession;

        private IPlayerProfile profileInProgress;

        public NetworkSessionFinder(
            IController hostController,
            IPlayerProfileManager profileManager,
            ISettings settings,
            INetworkMessageFactory networkMessageFactory,
            INetworkSessionFactory networkSessionFactory,
            INetworkTransport networkTransport)
        {
            this.hostController = hostController;
            this.settings = settings;
            this.networkMessageFactory = networkMessageFactory;
            this.networkSessionFactory = networkSessionFactory;
            this.networkTransport = networkTransport;
            // Starts in Connecting until a connected session or a failure updates it.
            this.SessionState = SessionState.Connecting;

            // The primary profile is read once here, so later changes to the primary profile do
            // not affect queries.
            this.profileInProgress = profileManager.PrimaryProfile;

            // The first query is sent from the constructor, so the transport and settings must be
            // ready before the finder is created.
            this.QuerySessions();
        }

        /// <summary>
        /// The finalizer only disposes the session; it neither unhooks the transport handler nor
        /// sends the cancel message that Dispose sends.
        /// </summary>
        ~NetworkSessionFinder()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Final, "Finalizer for NetworkSessionFinder");
            this.CleanUpNativeResources();
        }

        public event EventHandler<EventArgs> SessionStateChanged;

        public SessionState SessionState { get; private set; }

        public int ErrorCode { get; private set; }

        /// <summary>
        /// Hands the current session, connected or not, to the caller and unhooks this finder's
        /// handler so Dispose will not dispose it. Returns null when there is no session.
        /// </summary>
        public ISession DetachConnectedSession()
        {
            var localSession = this.session;

            if (this.session != null)
            {
                this.session.SessionStateChanged -= this.OnSessionStateChanged;
            }

            this.session = null;

            return localSession;
        }

        /// <summary>
        /// Tells the service to stop the session query, even if the list already arrived, then
        /// unhooks from the transport and disposes any session still held.
        /// </summary>
        public void Dispose()
        {
            if (this.networkTransport != null)
            {
                NetworkMessage message = this.networkMessageFactory.CreateNetworkQuerySessionsCancel();
                this.networkTransport.SendServiceMessage(message);
            }

            this.DetachFromNetworkTransport();
            this.CleanUpNativeResources();
            GC.SuppressFinalize(this);
        }

        public void Update(float elapsedTime)
        {
            // do not disconnect when idle, because we are polling with servicemessages

            if (this.session != null)
            {
                this.session.Update(elapsedTime);
            }
        }

        private void DetachFromNetworkTransport()
        {
            if (this.attachedToNetworkTransport)
            {
                this.networkTransport.MessageReceived -= this.OnMessageReceived;
                this.attachedToNetworkTransport = false;
            }
        }

        private void DisposeSession()
        {
            if (this.session != null)
            {
                this.session.SessionStateChanged -= this.OnSessionStateChanged;
                this.session.Dispose();
                this.session = null;
            }
        }

        private void CleanUpNativeResources()
        {
            this.DisposeSession();
        }

        private void OnMessageReceived(object sender, NetworkMessageEventArgs args)
        {
            switch (args.Message.MessageType)
            {
                case NetworkMessageType.NetworkSessionList:
                    {
                        // Unsubscribing first means later list messages are ignored until
                        // QuerySessions subscribes again for a fresh query.
                        this.DetachFromNetworkTransport();
                        this.sessionList = (args.Message as NetworkSessionListNetworkMessage).SessionsFound;
                        this.TryNextLobby();
                        break;
                    }

                case NetworkMessageType.NetworkSessionDisconnected:
                    {
                        this.DetachFromNetworkTransport();
                        // The message's Error value becomes the finder's state, but
                        // SessionStateChanged is not raised here, so listeners only see this by
                        // polling.
                        this.SessionState = (args.Message as NetworkSessionNetworkMessage).Error;
                        this.ErrorCode = (args.Message as NetworkSessionNetworkMessage).ErrorCode;
                        break;
                    }
            }
        }

        private void OnSessionStateChanged(object sender, EventArgs args)
        {
            // Read before any DisposeSession call below, because that call clears this.session.
            SessionState sessionState = this.session.SessionState;

            if (this.session.IsSessionConnected)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.NetworkSessionFinder, "Session connected");

                this.SessionState = sessionState;
                // A successful connection clears any error code left by an earlier failed attempt.
                this.ErrorCode = 0;

                if (this.SessionStateChanged != null)
                {
                    this.SessionStateChanged(this, args);
                }
            }
            else
            {
                // A failed self-hosted session is final: its state and error code are copied out
                // before the session is disposed.
                if (this.creatingSession)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.NetworkSessionFinder, "Session creation failed, fail out of quickmatch");

                    this.SessionState = sessionState;
                    this.ErrorCode = this.session.ErrorCode;
                    this.DisposeSession();

                    if (this.SessionStateChanged != null)
                    {
                        this.SessionStateChanged(this, args);
                    }
                }
                else
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.NetworkSessionFinder, "Session connection failed, trying again");

                    // A failed join is not reported; the finder moves on to the next lobby in the
                    // list, which may end in a new query or in hosting.
                    this.DisposeSession();
                    this.TryNextLobby();
                }
            }
        }

        private void TryNextLobby()
        {
            SessionId nextSessionId;

            // When the list yields no further id, the finder either queries again or hosts its own
            // session.
            if (!this.sessionList.GetNextSessionId(out nextSessionId))
            {
                // we are out of lobbies
                if (this.settings.GameServiceSettings.MatchmakingGeneratesNewLobbies)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.NetworkSessionFinder, "Restarting matchmaking query");

                    // start the query again
                    this.QuerySessions();
                    // Returning here skips the subscription below, since no session was created.
                    return;
                }
                else
                {
                    // create a session
                    this.creatingSession = true;
                    bool foundValidGameplayType = false;
                    // Checks whether the currently selected mode is one of the online modes; a
                    // mode absent from OnlineMultiPlayerModes leaves foundValidGameplayType false.
                    for (int i = 0; i < this.settings.OnlineMultiPlayerModes.Length; i++)
                    {
                        if ((this.settings.OnlineMultiPlayerModes[i] == this.settings.MatchModeSettings.ModeType))
                        {
                            foundValidGameplayType = true;
                            break;
                        }
                    }

                    // Override settings to something sane for online play.
                    if (!foundValidGameplayType)
                    {
                        // Falls back to the first online mode; an empty OnlineMultiPlayerModes
                        // array throws IndexOutOfRangeException here.
                        var validGameMode = this.settings.OnlineMultiPlayerModes[0];
						// MatchModesAvailable is indexed by the mode's integer value, so it needs
						// an entry at every online mode's position.
						this.settings.MatchModeSettings = this.settings.MatchModesAvailable[(int)validGameMode];
                    }

                    // These writes change the shared ISettings object in place, so the adjusted
                    // mode, limits, online flag and fresh PuzzleSettings remain after the finder
                    // is gone.
                    this.settings.MatchModeSettings.MatchLimitSetting.EnsureLegalOnlineSettings();
                    this.settings.MatchPlayerSettings.OnlineSession = true;
                    this.settings.PuzzleSettings = new PuzzleSettings();

                    Trace.Log(TraceLevel.Info, TraceComponent.NetworkSessionFinder, "Creating matchmaking lobby [members={0}, type={1}", this.settings.MatchPlayerSettings.MaxPlayers, this.settings.MatchModeSettings.ModeType);

                    ISession createdSession = this.networkSessionFactory.CreateNewNetworkSession(this.hostController, SessionPrivacy.Public);
                    // The factory must return a NetworkSession; any other ISession type leaves
                    // session null, and the subscription below then throws.
                    this.session = createdSession as NetworkSession;
                }
            }
            else
            {
                Trace.Log(TraceLevel.Info, TraceComponent.NetworkSessionFinder, "Joining matchmaking lobby [{0}/{1}: lobbyId={2}", this.sessionList.Current, this.sessionList.Count, (uint)nextSessionId);

                ISession joinedSession = this.networkSessionFactory.ConnectToExistingNetworkSession(this.hostController, nextSessionId);
                this.session = joinedSession as NetworkSession;
            }

            this.session.SessionStateChanged += this.OnSessionStateChanged;

            // it's possible the connection attempt is done already, in which case we don't know
            if (this.session.SessionState != SessionState.Connecting)
            {
                // Calling the handler directly covers a session whose connection finished or
                // failed before the subscription was added.
                this.OnSessionStateChanged(this.session, EventArgs.Empty);
            }
        }

        private void QuerySessions()
        {
            if (!this.attachedToNetworkTransport)
            {
                this.networkTransport.MessageReceived += this.OnMessageReceived;
                this.attachedToNetworkTransport = true;
            }

            // Matchmaking sends a single player: the primary profile's id and its challenge
            // progress level.
            var playerIds = new PlayerId[1]
            {
                this.profileInProgress.PlayerId
            };

            var levels = new int[1]
            {
                this.profileInProgress.Challenges.Progress.Level
            };

            // MaxPlayers and ModeType are read from settings on every call, so each query searches
            // with the values current at that moment.
            NetworkMessage message = this.networkMessageFactory.CreateNetworkQuerySessions(
                playerIds,
                levels,
                new NetworkSessionSettings(
                    this.settings.MatchPlayerSettings.MaxPlayers,
                    this.settings.MatchModeSettings.ModeType,
                    SessionPrivacy.Public,
                    false, // Never host migratable
                    NetworkSession.MatchmakingVersion,
					false)); // Matchmaking never uses AllowPartySessions

            networkTransport.SendServiceMessage(message);
        }
    }
}
