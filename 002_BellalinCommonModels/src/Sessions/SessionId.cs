using System;

namespace Bellalin.Common.Models.Sessions
{
    //  Just a small struct that identifies a session on the network.  A bit odd, but it came with Hydra MM and who
    //  wants to replicate that?  Hold on to whatever we get back there.
    public struct SessionId : IEquatable<SessionId>
    {
        public readonly ulong NetworkId;

        /// <summary>
        /// ulong.MaxValue marks no session, and IsValid is false only for that value.
        /// </summary>
        public readonly static SessionId Empty = new SessionId(ulong.MaxValue);

        /// <summary>
        /// For a struct, new SessionId() and default(SessionId) bypass this constructor and give
        /// NetworkId 0, which counts as valid.
        /// </summary>
        public SessionId(ulong networkId = ulong.MaxValue)
        {
            this.NetworkId = networkId;
        }

        public static bool operator ==(SessionId x, SessionId y)
        {
            return x.Equals(y);
        }

        public static bool operator !=(SessionId x, SessionId y)
        {
            return !(x == y);
        }

        public static explicit operator ulong(SessionId other)
        {
            return other.NetworkId;
        }

        public bool IsValid()
        {
            return this.NetworkId != Empty.NetworkId;
        }

        public override int GetHashCode()
        {
            return this.NetworkId.GetHashCode();
        }

        /// <summary>
        /// Equality and hashing use NetworkId only.
        /// </summary>
        public bool Equals(SessionId other)
        {
            return this.NetworkId == other.NetworkId;
        }

        public override bool Equals(object other)
        {
            return other is SessionId && Equals((SessionId)other);
        }

        public override string ToString()
        {
            return this.NetworkId.ToString();
        }
    }
}
