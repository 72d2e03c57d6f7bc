/*
 * Base type for network messages: each records its type, its sender and the local time it was
 * constructed. Subclasses write their own body in Serialize, and their reading constructors read
 * it back. The body is closed with a guard byte derived from the type. On read the guard is
 * checked against the type, and a mismatch throws MissingFieldException. MaxMessageLength feeds
 * the shared default serialization settings.
 */
using System;
using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    public abstract class NetworkMessage
    {
        public readonly DateTime LocalTimeReceived;
        public readonly NetworkMessageType MessageType;
        public readonly PlayerId Sender;

        public static readonly int MaxMessageLength = 1024;

        public static readonly NetworkMessageSerializationSettings DefaultSerializationSettings = new NetworkMessageSerializationSettings(MaxMessageLength);

        protected NetworkMessage(NetworkMessageType messageType, PlayerId sender)
        {
            // Set at construction, so for a message built from a reader this is when it was read,
            // and for one built to send it is when it was created.
            LocalTimeReceived = DateTime.Now;
            MessageType = messageType;
            Sender = sender;
        }

        protected void AddTrailingGuard(BinaryWriter writer)
        {
            // The guard is the type value plus one, truncated to a byte; for example, a type of 3
            // writes 4.
            writer.Write((byte) (MessageType + 1));
        }

        protected void VerifyTrailingGuard(BinaryReader reader)
        {
            // Reverses the guard encoding with byte arithmetic, so a guard byte of 0 wraps to 255
            // before the cast back to the type.
            NetworkMessageType trailingMessageType = (NetworkMessageType) ((byte) (reader.ReadByte() - 1));
            if (trailingMessageType != MessageType)
            {
                // A guard that does not match usually means the body was read with a different
                // field count or width than it was written with.
                throw new MissingFieldException(string.Format("Expected: {0} Actual:{1}", MessageType, trailingMessageType));
            }
        }

        public abstract void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings);
    }
}
