namespace Bellalin.Common.Models.Players
{
    using System;
    using System.IO;

    /// <summary>
    /// Defines the id of a player
    /// </summary>
    public struct PlayerId : IEquatable<PlayerId>
    {
        /// <summary>
        /// Defines an empty id
        /// </summary>
        public static readonly PlayerId Empty = new PlayerId(PlayerType.None, 0, 0);
        
        /// <summary>
        /// private current fake id
        /// </summary>
        private static ulong currentFakeId = ulong.MaxValue;

        /// <summary>
        /// The network id
        /// </summary>
        public readonly ulong NetworkId;

        /// <summary>
        /// the player type
        /// </summary>
        public readonly PlayerType PlayerType;

        /// <summary>
        /// The secondary id
        /// </summary>
        public readonly ushort SecondaryId;

        /// <summary>
        /// Indicates is this is a fake player id used for serialization
        /// </summary>
        public readonly bool IsFake;

        /// <summary>
        /// Defines the next secondary Id to go out.
        /// </summary>
        private static ushort nextSecondaryId;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerId"/> struct.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        /// <param name="parentPlayerId">
        /// The parent player id.
        /// </param>
        public PlayerId(BinaryReader reader, PlayerId parentPlayerId)
        {
            // Wire format: a type byte, then an 8-byte network id, then a 2-byte secondary id
            // unless the type is Network. A None byte means "same as parentPlayerId" and carries
            // nothing more.
            PlayerType playerType = (PlayerType)reader.ReadByte();

            if (playerType == PlayerType.None)
            {
                this.PlayerType = parentPlayerId.PlayerType;
                this.NetworkId = parentPlayerId.NetworkId;
                this.SecondaryId = parentPlayerId.SecondaryId;
            }
            else
            {
                ulong networkId = reader.ReadUInt64();
                this.PlayerType = playerType;
                this.NetworkId = networkId;
                if (this.PlayerType != PlayerType.Network)
                {
                    this.SecondaryId = (ushort) reader.ReadUInt16();
                }
                else
                {
                    this.SecondaryId = 0;
                }
            }

            // IsFake is never on the wire, so an id read here is never fake, even when copied from
            // a fake parent.
            this.IsFake = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerId"/> struct.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        public PlayerId(BinaryReader reader)
            : this((PlayerType)reader.ReadByte(), reader.ReadUInt64(), 0)
        {
            // C# evaluates the chained arguments left to right, so the type byte is read before
            // the network id. This reader does not understand the None shorthand; use it only for
            // data written by Serialize(writer).
            if (PlayerType.Network != this.PlayerType)
            {
                this.SecondaryId = (ushort) reader.ReadUInt16();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerId"/> struct.
        /// </summary>
        /// <param name="playerType">
        /// The player type.
        /// </param>
        /// <param name="networkId">
        /// The network id.
        /// </param>
        /// <param name="secondaryId">
        /// The secondary id.
        /// </param>
        /// <param name="isFake">
        /// The is fake.
        /// </param>
        public PlayerId(PlayerType playerType, ulong networkId, ushort secondaryId, bool isFake)
        {
            this.PlayerType = playerType;
            this.NetworkId = networkId;
            this.SecondaryId = secondaryId;
            this.IsFake = isFake;
        }

        public PlayerId(PlayerType playerType, ulong networkId, ushort secondaryId)
            : this(playerType, networkId, secondaryId, false)
        {
        }

        /// <summary>
        /// Gets a value indicating whether has parent.
        /// </summary>
        public bool HasParent
        {
            get
            {
                // Only a nonzero secondary id counts. Ids from GetNewPlayerId start at 1, so they
                // report a parent.
                return this.SecondaryId != 0;
            }
        }

        /// <summary>
        /// Gets the parent player.
        /// </summary>
        public PlayerId ParentPlayer
        {
            get
            {
                // Rebuilt as a non-fake Network id with secondary id 0, the form IsChildOf expects
                // for a parent.
                return new PlayerId(PlayerType.Network, this.NetworkId, 0);
            }
        }

        /// <summary>
        /// Gets a new local id.  Useful for deserializing messages e.g. history.
        /// </summary>
        /// <returns></returns>
        public static PlayerId GetFakePlayerId()
        {
            // Pre-decrement: the first fake NetworkId is ulong.MaxValue - 1, then - 2, and so on.
            // IsFake keeps it unequal to a real id with the same fields.
            return new PlayerId(PlayerType.Network, --currentFakeId, 0, true);
        }

        /// <summary>
        /// Initializes a new instance of the PlayerId struct.
        /// </summary>
        /// <param name="playerType">The player type.</param>
        /// <param name="parentPlayerId">The parent player id.</param>
        /// <returns></returns>
        public static PlayerId GetNewPlayerId(PlayerType playerType, PlayerId parentPlayerId)
        {
            // The counter is shared by all parents, not kept per parent. Two calls for different
            // parents give secondary ids 1 and 2.
            return new PlayerId(playerType, parentPlayerId.NetworkId, ++nextSecondaryId);
        }

        /// <summary>
        /// Compares all four fields, including IsFake.
        /// </summary>
        public static bool operator ==(PlayerId x, PlayerId y)
        {
            return x.Equals(y);
        }

        public static bool operator !=(PlayerId x, PlayerId y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Writes the player id to a writer
        /// </summary>
        /// <param name="writer"></param>
        public void Serialize(BinaryWriter writer)
        {
            // 9 bytes for a Network id and 11 for any other type. IsFake is not written.
            writer.Write((byte)this.PlayerType);
            writer.Write(this.NetworkId);
            if (this.PlayerType != PlayerType.Network)
            {
                writer.Write(this.SecondaryId);
            }
        }

        /// <summary>
        /// Serializes a player, omitting it if the parent matches
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="parentPlayerId"></param>
        public void Serialize(BinaryWriter writer, PlayerId parentPlayerId)
        {
            // Writes a single None byte when equal to the parent. The reader must then use the
            // constructor that takes the same parent.
            if (parentPlayerId == this)
            {
                writer.Write((byte)PlayerType.None);
            }
            else
            {
                this.Serialize(writer);
            }
        }

        /// <summary>
        /// Returns a basic hash.
        /// </summary>
        /// <returns>The hash</returns>
        public override int GetHashCode()
        {
            // IsFake is left out, which keeps equal ids hashing equally because Equals compares
            // every hashed field.
            return this.PlayerType.GetHashCode() ^ this.NetworkId.GetHashCode() ^ this.SecondaryId.GetHashCode();
        }

        /// <summary>
        /// Returns a string representation
        /// </summary>
        /// <returns>The string</returns>
        public override string ToString()
        {
            return string.Format("{0}/{1}/{2}/{3}", this.PlayerType, this.NetworkId, this.SecondaryId, this.IsFake);
        }

        /// <summary>
        /// Compares itself to another instance of a playerinfo
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>Whether this instance is equal to the other player info</returns>
        public bool Equals(PlayerId other)
        {
            return (this.PlayerType == other.PlayerType) && (this.NetworkId == other.NetworkId) && (this.SecondaryId == other.SecondaryId) && (this.IsFake == other.IsFake);
        }

        /// <summary>
        /// Compares itself to another object, returns true if the object is a playerinfo with the same data as this one.
        /// </summary>
        /// <param name="other">The object</param>
        /// <returns>Whether this instance is equal to the other object</returns>
        public override bool Equals(object other)
        {
            return other is PlayerId && this.Equals((PlayerId)other);
        }

        /// <summary>
        /// Determines whether is child of the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>Whether this <see cref="PlayerId"/> is child of the specified other.</returns>
        public bool IsChildOf(PlayerId other)
        {
            // The child's secondary id is not checked. Any non-Network id with the same NetworkId
            // is a child of that Network id.
            return this.PlayerType != PlayerType.Network &&
                   other.PlayerType == PlayerType.Network &&
                   this.NetworkId == other.NetworkId;
        }
    }
}
