/*
 * Wraps a single NetworkMessage in EventArgs so it can pass through standard .NET event handlers;
 * the reference is fixed once constructed.
 */
using System;
using Bellalin.Common.Models.Network.Messages;

namespace Bellalin.Common.Models.Network
{
    public class NetworkMessageEventArgs : EventArgs
    {
        public readonly NetworkMessage Message;
        
        public NetworkMessageEventArgs(NetworkMessage message)
        {
            this.Message = message;
        }
    }
}
