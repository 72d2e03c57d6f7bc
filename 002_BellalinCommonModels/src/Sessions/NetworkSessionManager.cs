using System;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Class to handle multi-player (multi-user) network sessions.
    /// </summary>
    public class NetworkSessionManager : LocalSessionManager, IDisposable
    {
        /// <summary>
        /// Network connection manager.
        /// </summary>
        private readonly INetworkConnectionManager connectionManager;

        /// <summary>
        /// Network message factory.
        /// </summary>
        private readonly INetworkMessageFactory networkMessageFactory;

        /// <summary>
        /// Network session factory.
        /// </summary>
        private readonly INetworkSessionFactory networkSessionFactory;

        /// <summary>
        /// Active matchmaking session finder, if any.
        /// </summary>
        private NetworkSessionFinder sessionFinder;

        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="inputManager">Main input manager.</param>
        /// <param name="notificationFactory">Main notification factory.</param>
        /// <param name="notificationManager">Main notification manager.</param>
        /// <param name="playerFactory">Main player factory.</param>
        /// <param name="profileFactory">Main player profile factory.</param>
        /// <param name="puzzleModeFactory">Main puzzle mode factory.</param>
        /// <param name="settings">Main settings.</param>
        /// <param name="connectionManager">Network connection manager.</param>
        /// <param name="networkMessageFactory">Network message factory.</param>
        /// <param name="networkSessionFactory">Network session factory.</param>
        /// <param name="networkTransport">Network transport layer.</param>
        public NetworkSessionManager(
            IInputManager inputManager, INotificationFactory notificationFactory, INotificationManager notificationManager,
            IPlayerFactory playerFactory, IPlayerProfileFactory profileFactory, IPuzzleModeFactory puzzleModeFactory,
            ISettings settings,
            INetworkConnectionManager connectionManager, INetworkMessageFactory networkMessageFactory,
            INetworkSessionFactory networkSessionFactory, INetworkTransport networkTransport)
            : base(
                inputManager, notificationFactory, notificationManager, playerFactory, profileFactory,
                puzzleModeFactory, settings)
        {
            this.connectionManager = connectionManager;
            this.networkMessageFactory = networkMessageFactory;
            this.networkSessionFactory = networkSessionFactory;
            // NetworkTransport is kept on the base and passed to every session finder that
            // matchmaking creates.
            this.NetworkTransport = networkTransport;
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~NetworkSessionManager()
        {
            // This runs only when Dispose was not called, because Dispose suppresses finalization.
            // It closes any open session and session finder.
            Trace.Log(TraceLevel.Info, TraceComponent.Final, "Finalizer for NetworkSessionManager");

            // Release all unmanaged resources
            this.CleanUpNativeResources();
        }

        /// <summary>
        /// Current state.
        /// </summary>
        public override SessionState SessionState
        {
            get
            {
                // While matchmaking is active, the finder's state takes precedence. Once the
                // finder is released, the state falls back to the local manager's.
                return this.sessionFinder != null ? this.sessionFinder.SessionState : base.SessionState;
            }
        }

        /// <summary>
        /// Last error code state.
        /// </summary>
        public override int ErrorCode
        {
            get
            {
                // This follows the same rule as SessionState: the finder's error code wins while a
                // finder exists.
                return this.sessionFinder != null ? this.sessionFinder.ErrorCode : base.ErrorCode;
            }
        }

        /// <summary>
        /// Create a named network session.
        /// </summary>
        /// <param name="hostController">Controller for session host player.</param>
        /// <param name="sessionPrivacy">Session privacy.</param>
        public override ISession CreateNetworkSession(IController hostController, SessionPrivacy sessionPrivacy)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Network,
                "Creating lobby [private={0}, members={1}, type={2}", sessionPrivacy.ToString(),
                this.Settings.MatchPlayerSettings.MaxPlayers, this.Settings.MatchModeSettings.ModeType);

            // The old session and any matchmaking finder are released before the new session
            // becomes current.
            this.CloseCurrentSession();
            var session = this.networkSessionFactory.CreateNewNetworkSession(hostController, sessionPrivacy);
            this.CurrentSession = session;
            return session;
        }

        /// <summary>
        /// Match-make for a network session.
        /// </summary>
        /// <param name="hostController">Controller for host player, if available.</param>
        public override void ConnectToMatchmakingSession(IController hostController)
        {
            // Clean-up
            this.CloseCurrentSession();

            // Update
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Starting Matchmaking");

            // CloseCurrentSession above has already released any earlier finder. So at most one
            // finder exists, with a single handler attached.
            this.sessionFinder = new NetworkSessionFinder(
                hostController, 
                this.PlayerProfileFactory.ProfileManager,
                this.Settings, 
                this.networkMessageFactory,
                this.networkSessionFactory,
                this.NetworkTransport);
            // The handler is subscribed after construction, so state changes raised inside the
            // constructor are not observed.
            this.sessionFinder.SessionStateChanged += this.OnSessionStateChanged;
        }

        /// <summary>
        /// Close our current session if we have one.
        /// </summary>
        public override void CloseCurrentSession()
        {
            // Release session finder
            if (this.sessionFinder != null)
            {
                // Unsubscribe before Dispose so a state change raised during disposal cannot
                // re-enter OnSessionStateChanged while the finder is being released.
                this.sessionFinder.SessionStateChanged -= this.OnSessionStateChanged;
                this.sessionFinder.Dispose();
                // Clearing the reference sends SessionState, ErrorCode and Update back to base
                // behaviour. It also makes repeated calls skip this block.
                this.sessionFinder = null;
            }

            // Perform local cleanup
            base.CloseCurrentSession();
        }

        /// <summary>
        /// Update all active models.
        /// </summary>
        /// <param name="elapsedTime">Elapsed time since last update.</param>
        public override void Update(float elapsedTime)
        {
            if (this.sessionFinder != null)
            {
                // The finder advances before the base update. If it raises its event during
                // Update, the base update already sees the new CurrentSession.
                this.sessionFinder.Update(elapsedTime);
            }
            base.Update(elapsedTime);
        }

        /// <summary>
        /// Dispose of all resources.
        /// </summary>
        public virtual void Dispose()
        {
            // Release the native resources
            this.CleanUpNativeResources();

            // Suppress (later) finalization of this object.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release native resources.
        /// </summary>
        protected virtual void CleanUpNativeResources()
        {
            // Dispose and the finalizer both use this. Calling it repeatedly is harmless because
            // the finder reference is cleared.
            this.CloseCurrentSession();
        }

        /// <summary>
        /// Connect to a known network session.
        /// </summary>
        /// <param name="hostController">Local host session controller.</param>
        /// <param name="sessionId">Known session Id.</param>
        protected ISession ConnectToExistingSession(IController hostController, SessionId sessionId)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Network,
                "Connecting to Existing Session: lobbyId={0}", sessionId.NetworkId);

            // The old session and any matchmaking finder are released before the new session
            // becomes current.
            this.CloseCurrentSession();
            var session = this.networkSessionFactory.ConnectToExistingNetworkSession(hostController, sessionId);
            this.CurrentSession = session;
            return session;
        }

        /// <summary>
        /// This is called when session state has changed.
        /// </summary>
        /// <param name="sender">A session finder.</param>
        /// <param name="e">Empty argument clause.</param>
        private void OnSessionStateChanged(object sender, EventArgs e)
        {
            // Detach
            var session = this.sessionFinder.DetachConnectedSession();
            // The session is detached before CloseCurrentSession disposes the finder, so it
            // outlives the finder. A null session means matchmaking failed.
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "OnSessionStateChanged. session==null?{0}", session==null);

            // Disconnect all connections and close existing session
            if (session == null)  //this is a connection failed event
            {
                // Connections are dropped only on failure. On success they stay open for the
                // detached session.
                this.connectionManager.DisconnectAllConnections();
            }
            // Closing also removes the finder and this handler, so this runs at most once per
            // matchmaking attempt. CurrentSession is set afterwards so the base close cannot clear
            // it.
            this.CloseCurrentSession();

            // Use detached session
            this.CurrentSession = session;
        }
    }
}
