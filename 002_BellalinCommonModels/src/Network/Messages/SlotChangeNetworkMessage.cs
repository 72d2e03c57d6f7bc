/*
 * Carries three parallel per-slot arrays: player id, character index and round joined. One
 * constructor decodes them from a stream and the other takes arrays ready to send. Serialize
 * writes the type byte, a count byte, and then for each slot the id, the character as one byte and
 * the round as a 32-bit integer. It ends with the trailing guard.
 */
using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    public class SlotChangeNetworkMessage : NetworkMessage
    {
        public readonly PlayerId[] PlayerIds;
        public readonly int[] Characters;
        public readonly int[] RoundJoined;

        /// <summary>
        /// Reading begins at the count, so the reader must already be past the type byte that
        /// Serialize writes first.
        /// </summary>
        public SlotChangeNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.SlotChange, sender)
        {
            byte length = reader.ReadByte();
            PlayerIds = new PlayerId[length];
            Characters = new int[length];
            RoundJoined = new int[length];
            for (int i = 0; i < length; i++)
            {
                PlayerIds[i] = new PlayerId(reader);
                Characters[i] = reader.ReadByte();
                RoundJoined[i] = reader.ReadInt32();
            }
            // Checks that exactly the slots announced by the count were consumed before the guard.
            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// The three arrays are kept as given; Serialize expects characters and roundJoined to be
        /// at least as long as playerIds.
        /// </summary>
        public SlotChangeNetworkMessage(PlayerId sender, PlayerId[] playerIds, int[] characters, int[] roundJoined)
            : base(NetworkMessageType.SlotChange, sender)
        {
            this.PlayerIds = playerIds;
            this.Characters = characters;
            this.RoundJoined = roundJoined;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            // The count is sent as a single byte, so it must be 0 to 255; the same one-byte limit
            // applies to each character value at the next write.
            byte length = (byte)PlayerIds.Length;
            writer.Write(length);
            for (int i = 0; i < length; i++)
            {
                PlayerIds[i].Serialize(writer);
                writer.Write((byte)Characters[i]);
                writer.Write(RoundJoined[i]);
            }
            AddTrailingGuard(writer);
        }
    }
}
