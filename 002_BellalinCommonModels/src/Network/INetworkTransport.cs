using System;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network
{
    /// <summary>
    /// Carries messages to the online service and to other players.
    /// </summary>
    public interface INetworkTransport : IDisposable
    {
        event EventHandler<NetworkMessageEventArgs> MessageReceived;

        void SendServiceMessage(NetworkMessage message);

        void SendDirectMessage(NetworkMessage message, PlayerId playerId);

        void Update(float elapsedTime);
    }
}
