using System.IO;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// A reliable message waiting for its acknowledgement, with the state tick it was sent at.
    /// Written as the tick followed by the message.
    /// </summary>
    public class QueuedMessage
    {
        public QueuedMessage(uint tick, NetworkMessage message)
        {
            this.Tick = tick;
            this.Message = message;
        }

        /// <summary>
        /// The tick comes first. The factory then reads the message starting at its type byte,
        /// which the message's own Serialize writes.
        /// </summary>
        public QueuedMessage(PlayerId sender, BinaryReader reader, INetworkMessageFactory messageFactory, IPresenceFactory presenceFactory)
        {
            this.Tick = reader.ReadUInt32();
            this.Message = messageFactory.CreateFromReader(sender, reader, presenceFactory);
        }

        public uint Tick { get; private set; }

        public NetworkMessage Message { get; private set; }

        /// <summary>
        /// Match actions of a round; lobby swaps and joins outlive the round.
        /// </summary>
        public bool IsInGameMessage
        {
            get
            {
                // Anything other than a match action counts as outside the game.
                MatchActionNetworkMessage matchAction = this.Message as MatchActionNetworkMessage;
                if (matchAction == null)
                {
                    return false;
                }

                switch (matchAction.MatchActionType)
                {
                    // These swap and join actions return false, so they are not tied to the
                    // current round.
                    case MatchActionType.SwapSimulations:
                    case MatchActionType.SwapSimulationsLeft:
                    case MatchActionType.SwapSimulationsRight:
                    case MatchActionType.SwapNetworkLocal:
                    case MatchActionType.SwapNetworkStandby:
                    case MatchActionType.JoinAsCompetitive:
                    case MatchActionType.JoinAsSpectator:
                        return false;
                    default:
                        return true;
                }
            }
        }

        public void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            // The tick must precede the message, since the reading constructor takes it before
            // handing the stream on.
            writer.Write(this.Tick);
            this.Message.Serialize(writer, serializationSettings);
        }
    }
}
