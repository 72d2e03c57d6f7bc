namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// States of a session, from creation through play to the ways it can fail.
    /// </summary>
    public enum SessionState
    {
        Uninitialized,
        NotConnected,
        Connecting,
        InLobby,
        InGame,
        InPostGame,
        Invalid,
        Error,
        ErrorBanned,
        ErrorBooted,
        ErrorDoesNotExist,
        ErrorForcedOutOfSessionToJoinInvite,
        ErrorFull,
        ErrorNoNetworkConnectivity,
        ErrorNotAllowed,
        ErrorSuspended,
        ErrorWrongVersion
    }
}
