using System;
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Creates, holds and updates the current session.
    /// </summary>
    public interface ISessionManager
    {
        event EventHandler<SessionAvailableEventArgs> PendingSessionAvailable;

        ISession CurrentSession { get; }

        /// <summary>
        /// Goes with PendingSessionAvailable and ConnectToPendingSession.
        /// </summary>
        bool HasPendingSession { get; }

        SessionState SessionState { get; }

        int ErrorCode { get; }

        string ErrorMessage { get; }

        ISession CreateLocalSession(IController hostController);

        ISession CreateNetworkSession(IController hostController, SessionPrivacy sessionPrivacy);

        /// <summary>
        /// Returns nothing, unlike CreateLocalSession, CreateNetworkSession and
        /// ConnectToPendingSession, which each return an ISession.
        /// </summary>
        void ConnectToMatchmakingSession(IController hostController);

        ISession ConnectToPendingSession(IController hostController);

        void CloseCurrentSession();

        void Update(float elapsedTime);
    }
}
