/*
 * Holds one player's queued network messages, each tagged with a tick. Messages are read from a
 * stream, appended, filtered by tick for replay, pruned, and written back in the
 * count-then-messages layout the reading constructor expects.
 */
using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;

namespace Bellalin.Common.Models.Players.History
{
	public class MessageQueue
	{
        private List<QueuedMessage> messages;

        /// <summary>
        /// Chains to the parameterless constructor so the list exists, then reads messageCount
        /// messages from the reader in order.
        /// </summary>
        public MessageQueue(
            byte messageCount,
            PlayerId sender,
            BinaryReader reader, 
            INetworkMessageFactory messageFactory, 
            IPresenceFactory presenceFactory) : this()
        {
			for (int i = 0; i < messageCount; i++)
			{
				this.messages.Add(new QueuedMessage(sender, reader, messageFactory, presenceFactory));
			}
        }

		public MessageQueue()
		{
			this.messages = new List<QueuedMessage>();
		}

		/// <summary>
		/// Set by AddMessage; nothing in this class clears it.
		/// </summary>
		public bool IsDirty { get; set; }

		public bool IsEmpty
		{
			get { return this.messages.Count == 0; }
		}

		public IEnumerable<QueuedMessage> Messages
		{
			get { return this.messages; }
		}

		public void AddMessage(QueuedMessage message)
		{
			this.messages.Add(message);
			this.IsDirty = true;
		}

		/// <summary>
		/// Lazily yields messages with Tick strictly after previousHistoryTick from the live list,
		/// so changes made before enumeration finishes are seen.
		/// </summary>
		public IEnumerable<NetworkMessage> ApplyMessages(uint previousHistoryTick)
		{
			for (int i = 0; i < this.messages.Count; i++)
			{
				if (this.messages[i].Tick > previousHistoryTick)
				{
					yield return this.messages[i].Message;
				}
			}
		}

		public void ClearAllMessages()
		{
			this.messages.Clear();
		}

        public void ClearInGameMessages()
        {
            // i advances only when nothing was removed, so the element shifted into slot i is
            // still checked.
            for (int i = 0; i < this.messages.Count; )
            {
                if (this.messages[i].IsInGameMessage)
                {
                    this.messages.RemoveAt(i);
                }
                else
                {
                    ++i;
                }
            }
        }

		public void ClearMessagesEqualToOrOlderThan(uint tick)
		{
			// Removes from the front until the first message newer than tick, relying on ascending
			// ticks: for ticks 5, 7, 6 and tick 6, only 5 goes.
			for (int i = 0; i < this.messages.Count; )
			{
				if (this.messages[i].Tick > tick)
				{
					break;
				}

				this.messages.RemoveAt(i);
			}
		}

		public void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
		{
			// The count is one byte, matching the byte messageCount the constructor reads.
			writer.Write((byte)this.messages.Count);
			foreach (QueuedMessage message in this.messages)
			{
				message.Serialize(writer, serializationSettings);
			}
		}
	}
}
