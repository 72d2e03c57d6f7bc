namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// States of a session, from creation through play to the ways it can fail. A network session
    /// waiting for the service's reply is Uninitialized, also read as Connecting and Invalid.
    /// </summary>
    public enum SessionState
    {
        Uninitialized,
        Connecting = Uninitialized,
        Invalid = Uninitialized,
        NotConnected,
        InLobby,
        InGame,
        InPostGame,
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
