namespace Bellalin.Common.Models.Network.Messages {
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.PlatformServices;
    using System.IO;

    /// <summary>
    /// Message containing introductory information about a single player.
    /// </summary>
    public class IntroductionNetworkMessage : NetworkMessage {
        /// <summary>
        /// Player to which this introduction applies.
        /// </summary>
        public readonly PlayerId Player;

        /// <summary>
        /// A value indicating whether this player has a slot.
        /// </summary>
        public readonly bool HasSlot;

        /// <summary>
        /// A value indicating whether this player is ready to start a match.
        /// </summary>
        public readonly bool IsReady;

        /// <summary>
        /// Identifier for the round this player joined.
        /// </summary>
        public readonly int RoundJoined;

        /// <summary>
        /// Platform services type that is used by this player.
        /// </summary>
        public readonly PlatformServicesType PlatformServicesType;

        /// <summary>
        /// Contains the player's selected slot.
        /// </summary>
        public readonly int Slot;

        /// <summary>
        /// Contains the player's selected character.
        /// </summary>
        public readonly int Character;

        /// <summary>
        /// Contains the player's experience.
        /// </summary>
        public readonly int Experience;

        /// <summary>
        /// Contains the player's handicap.
        /// </summary>
        public readonly int Handicap;

        /// <summary>
        /// Contains the unlocked avatars.
        /// </summary>
        public readonly int UnlockedAvatars;

        /// <summary>
        /// Any additional data.
        /// </summary>
        public readonly byte[] AdditionalData;

        /// <summary>
        /// Initializes a new instance of the IntroductionNetworkMessage class by deserializing from the given reader.
        /// 
        /// Format of IntroductionNetworkMessage: PlayerId
        /// </summary>
        /// <param name="messageType">Type of message.</param>
        /// <param name="sender">Creator of the message.</param>
        /// <param name="reader">Binary Reader containing the packed data.</param>
        public IntroductionNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader)
            : base(messageType, sender) {
            // Read order must mirror Serialize after the type byte: character, slot flag, ready
            // flag, platform, slot, round, then the player id.
            this.Character = reader.ReadByte();
            this.HasSlot = reader.ReadBoolean();
            this.IsReady = reader.ReadBoolean();
            this.PlatformServicesType = (PlatformServicesType)reader.ReadByte();
            this.Slot = reader.ReadByte();
            this.RoundJoined = reader.ReadInt32();

            this.Player = new PlayerId(reader);

            this.Experience = reader.ReadInt32();
            // Handicap is a single byte on the wire, so only 0 to 255 round-trip; Character and
            // Slot are limited the same way.
            this.Handicap = reader.ReadByte();
            this.UnlockedAvatars = reader.ReadInt32();

            // AdditionalData is present only for the with-data type, with a one-byte length, so at
            // most 255 bytes; otherwise it stays null.
            if (messageType == NetworkMessageType.IntroductionWithData) {
                int additionalBytes = (int)reader.ReadByte();
                this.AdditionalData = reader.ReadBytes(additionalBytes);
            }

            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Initializes a new instance of a IntroductionNetworkMessage.
        /// </summary>
        /// <param name="sender">Creator of the message.</param>
        /// <param name="player">The actual player ID.</param>
        /// <param name="character">Selected character.</param>
        /// <param name="hasSlot">Whether this player has a slot.</param>
        /// <param name="isReady">Whether the player is ready.</param>
        /// <param name="roundJoined">Number of the round joined.</param>
        /// <param name="platformServicesType">Type of platform.</param>
        /// <param name="slot">The selected slot.</param>
        /// <param name="experience">The player's experience.</param>
        /// <param name="handicap">The player's handicap.</param>
        /// <param name="unlockedAvatars">The avatars unlocked by this players.</param>
        /// <param name="additionalData">Any additional data.</param>
        public IntroductionNetworkMessage(PlayerId sender, PlayerId player, int character, bool hasSlot, bool isReady, int roundJoined, PlatformServicesType platformServicesType, int slot, int experience, int handicap, int unlockedAvatars, byte[] additionalData)
            : base(additionalData == null ? NetworkMessageType.Introduction : NetworkMessageType.IntroductionWithData, sender) {
            // The type was chosen from additionalData: null gives a plain introduction, any array,
            // even empty, the with-data type.
            this.Player = player;
            this.Character = character;
            this.Experience = experience;
            this.Handicap = handicap;
            this.HasSlot = hasSlot;
            this.IsReady = isReady;
            this.RoundJoined = roundJoined;
            this.PlatformServicesType = platformServicesType;
            this.Slot = slot;
            this.UnlockedAvatars = unlockedAvatars;
            this.AdditionalData = additionalData;
        }

        /// <summary>
        /// Serialize this message to the given writer.
        /// </summary>
        /// <param name="writer">Writer to which to serialize.</param>
        /// <param name="serializationSettings">The serialization settings.</param>
        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte)MessageType);
            writer.Write((byte)this.Character);
            writer.Write(this.HasSlot);
            writer.Write(this.IsReady);
            writer.Write((byte)this.PlatformServicesType);
            writer.Write((byte)this.Slot);
            writer.Write(this.RoundJoined);
            this.Player.Serialize(writer);
            writer.Write(this.Experience);
            writer.Write((byte)this.Handicap);
            writer.Write(this.UnlockedAvatars);

            if (this.MessageType == NetworkMessageType.IntroductionWithData) {
                // Data over 255 bytes gets a cut length byte but is written whole, which breaks
                // parsing of the guard.
                writer.Write((byte)AdditionalData.Length);
                writer.Write(this.AdditionalData);
            }

            // Must match VerifyTrailingGuard in the parsing constructor.
            this.AddTrailingGuard(writer);
        }
    }
}
