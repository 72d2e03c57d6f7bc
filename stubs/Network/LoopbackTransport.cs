// Stand-in: the platform's network transport (service messages to the online lobby service and
// direct messages between players), which can't be had here. Every message is written to bytes
// and read back on the receiving side; delivery happens in Update.
using System;
using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;

namespace LoopbackNetwork
{
    /// <summary>
    /// One machine's connection to a <see cref="LoopbackService"/>.
    /// </summary>
    public class LoopbackTransport : INetworkTransport, INetworkConnectionManager
    {
        private readonly LoopbackService service;
        private readonly INetworkMessageFactory messageFactory;
        private readonly IPresenceFactory presenceFactory;
        private readonly Queue<Tuple<PlayerId, byte[], bool>> inbox = new Queue<Tuple<PlayerId, byte[], bool>>();
        private readonly HashSet<PlayerId> disconnectedUsers = new HashSet<PlayerId>();

        public LoopbackTransport(LoopbackService service, INetworkMessageFactory messageFactory, IPresenceFactory presenceFactory)
        {
            this.service = service;
            this.messageFactory = messageFactory;
            this.presenceFactory = presenceFactory;
            this.MachineId = service.Attach(this);
        }

        public event EventHandler<NetworkMessageEventArgs> MessageReceived;

        public ulong MachineId { get; private set; }

        public void SendServiceMessage(NetworkMessage message)
        {
            this.service.HandleServiceMessage(this, this.ReadBack(message.Sender, Write(message)));
        }

        public void SendDirectMessage(NetworkMessage message, PlayerId playerId)
        {
            this.service.SendDirect(message.Sender, playerId, Write(message));
        }

        public void Update(float elapsedTime)
        {
            while (this.inbox.Count > 0)
            {
                Tuple<PlayerId, byte[], bool> entry = this.inbox.Dequeue();
                if (entry.Item3 && this.disconnectedUsers.Contains(entry.Item1))
                {
                    continue;
                }

                NetworkMessage message = this.ReadBack(entry.Item1, entry.Item2);
                if (this.MessageReceived != null)
                {
                    this.MessageReceived(this, new NetworkMessageEventArgs(message));
                }
            }
        }

        public void DisconnectUser(PlayerId playerId)
        {
            this.disconnectedUsers.Add(playerId);
        }

        public void DisconnectAllConnections()
        {
            this.inbox.Clear();
        }

        public void Dispose()
        {
            this.service.Detach(this);
        }

        /// <summary>
        /// A message from another player.
        /// </summary>
        internal void Deliver(PlayerId sender, byte[] data)
        {
            this.inbox.Enqueue(Tuple.Create(sender, data, true));
        }

        /// <summary>
        /// A message from the service; a player connecting opens a new connection to them.
        /// </summary>
        internal void Deliver(NetworkMessage message)
        {
            if (message.MessageType == NetworkMessageType.NetworkPlayerConnected)
            {
                this.disconnectedUsers.Remove(message.Sender);
            }

            this.inbox.Enqueue(Tuple.Create(message.Sender, Write(message), false));
        }

        private static byte[] Write(NetworkMessage message)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                message.Serialize(writer, NetworkMessage.DefaultSerializationSettings);
                writer.Flush();
                return stream.ToArray();
            }
        }

        private NetworkMessage ReadBack(PlayerId sender, byte[] data)
        {
            using (var reader = new BinaryReader(new MemoryStream(data)))
            {
                return this.messageFactory.CreateFromReader(sender, reader, this.presenceFactory);
            }
        }
    }
}
