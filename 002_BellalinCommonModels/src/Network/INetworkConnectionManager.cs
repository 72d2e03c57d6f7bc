using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network
{
    /// <summary>
    /// Holds the direct connections to other players.
    /// </summary>
    public interface INetworkConnectionManager
    {
        void DisconnectUser(PlayerId playerId);

        void DisconnectAllConnections();
    }
}
