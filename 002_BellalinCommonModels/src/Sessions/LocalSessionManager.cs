/*
 * Session manager that supports only local sessions and acts as a base for platform managers that
 * add network play. It keeps at most one current session: assigning CurrentSession or calling
 * CreateLocalSession first disposes the previous one through CloseCurrentSession. Update drives
 * the current session and then the notification manager each frame. State queries report Error or
 * zero when there is no session. The network methods throw NotImplementedException unless a
 * derived class overrides them.
 */
using System;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Sessions
{
    public class LocalSessionManager : ISessionManager
    {
        private ISession currentSession;

        public LocalSessionManager(
            IInputManager inputManager,
            INotificationFactory notificationFactory,
            INotificationManager notificationManager,
            IPlayerFactory playerFactory,
            IPlayerProfileFactory playerProfileFactory,
            IPuzzleModeFactory puzzleModeFactory,
            ISettings settings)
        {
            this.InputManager = inputManager;
            this.NotificationFactory = notificationFactory;
            this.NotificationManager = notificationManager;
            this.PlayerFactory = playerFactory;
            this.PlayerProfileFactory = playerProfileFactory;
            this.PuzzleModeFactory = puzzleModeFactory;
            this.Settings = settings;
        }

        public event EventHandler<SessionAvailableEventArgs> PendingSessionAvailable;

        /// <summary>
        /// Never assigned in this class; only a derived class can set it.
        /// </summary>
        public INetworkTransport NetworkTransport { get; protected set; }

        public ISession CurrentSession
        {
            get
            {
                return this.currentSession;
            }

            // Assigning always disposes the existing session first. Assigning the instance already
            // held therefore disposes it before storing it again, and assigning null just closes
            // the current session.
            set
            {
                this.CloseCurrentSession();
                this.currentSession = value;
            }
        }

        /// <summary>
        /// The base manager never has a pending session; derived classes can override this and
        /// CheckForPendingSessions.
        /// </summary>
        public virtual bool HasPendingSession
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// With no session the state reads as Error rather than a neutral value, so callers see
        /// having no session as a failure.
        /// </summary>
        public virtual SessionState SessionState
        {
            get
            {
                if (this.currentSession != null)
                {
                    return this.currentSession.SessionState;
                }

                return SessionState.Error;
            }
        }

        /// <summary>
        /// Zero when there is no session, even though SessionState then reports Error.
        /// </summary>
        public virtual int ErrorCode
        {
            get
            {
                if (this.currentSession != null)
                {
                    return this.currentSession.ErrorCode;
                }

                return 0;
            }
        }

        /// <summary>
        /// Cleared to an empty string by every CloseCurrentSession call; only derived classes can
        /// set other text.
        /// </summary>
        public string ErrorMessage { get; protected set; }

        protected IInputManager InputManager { get; private set; }

        protected INotificationFactory NotificationFactory { get; private set; }

        protected INotificationManager NotificationManager { get; private set; }

        protected IPlayerFactory PlayerFactory { get; private set; }

        protected IPlayerProfileFactory PlayerProfileFactory { get; private set; }

        protected IPuzzleModeFactory PuzzleModeFactory { get; private set; }

        protected ISettings Settings { get; private set; }

        public virtual void CheckForPendingSessions()
        {
        }

        /// <summary>
        /// Builds a LocalSession from the services injected at construction and installs it through
        /// the CurrentSession setter. That setter disposes any earlier session before the new one
        /// is returned.
        /// </summary>
        public ISession CreateLocalSession(IController hostController)
        {
            var session = new LocalSession(
                hostController,
                this.InputManager,
                this.NotificationFactory,
                this.NotificationManager,
                this.PlayerFactory,
                this.PlayerProfileFactory,
                this.PuzzleModeFactory,
                this.Settings);

            this.CurrentSession = session;

            return session;
        }

        public virtual ISession CreateNetworkSession(IController hostController, SessionPrivacy sessionPrivacy)
        {
            throw new NotImplementedException("Network Sessions have to be implemented, per platform");
        }

        public virtual void ConnectToMatchmakingSession(IController hostController)
        {
            throw new NotImplementedException("Network Sessions have to be implemented, per platform");
        }

        public virtual ISession ConnectToPendingSession(IController hostController)
        {
            throw new NotImplementedException("Network Sessions have to be implemented, per platform");
        }

        public virtual void CloseCurrentSession()
        {
            this.ErrorMessage = string.Empty;

            if (this.currentSession != null)
            {
                this.currentSession.Dispose();
                this.currentSession = null;
            }
        }

        /// <summary>
        /// The notification manager updates every frame whether or not a session exists, after the
        /// session has updated.
        /// </summary>
        public virtual void Update(float elapsedTime)
        {
			if (this.CurrentSession != null)
			{
				this.CurrentSession.Update(elapsedTime);
			}

            this.NotificationManager.Update(elapsedTime);
        }

        /// <summary>
        /// Lets derived classes raise PendingSessionAvailable; with no subscribers nothing happens.
        /// </summary>
        protected void FirePendingSessionAvailable(bool userChanged)
        {
            if (this.PendingSessionAvailable != null)
            {
                this.PendingSessionAvailable(this, new SessionAvailableEventArgs(userChanged));
            }
        }
    }
}
