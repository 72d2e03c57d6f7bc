using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Creates network sessions, new or joined.
    /// </summary>
    public interface INetworkSessionFactory
    {
        ISession CreateNewNetworkSession(IController hostController, SessionPrivacy sessionPrivacy);

        ISession ConnectToExistingNetworkSession(IController hostController, SessionId sessionId);
    }
}
