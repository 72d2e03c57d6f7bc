using System;
using System.IO;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Class to handle implementing the session list interface.
    /// </summary>
    public class SessionList : ISessionList
    {
        /// <summary>
        /// Maximum number of sessions read or export from network.
        /// </summary>
        private static readonly ushort MaxSessions = 10;

        /// <summary>
        /// Array of session Id's.
        /// </summary>
        private readonly SessionId[] sessions;

        /// <summary>
        /// Reference to the current session in our array.
        /// </summary>
        private int currentSession;

        /// <summary>
        /// Class constructor to read from a network stream.
        /// </summary>
        public SessionList(BinaryReader reader)
        {
            // The stored count is capped at MaxSessions, so a count of 25 read from the stream
            // gives an array of 10 ids.
            var count = (ushort)Math.Min(reader.ReadUInt16(), MaxSessions);
            this.sessions = new SessionId[count];
            for (var i = 0; i < count; i++)
            {
                this.sessions[i] = new SessionId(reader.ReadUInt64());
            }
        }

        /// <summary>
        /// Current position.
        /// </summary>
        public int Current
        {
            get { return this.currentSession; }
        }

        /// <summary>
        /// Number of results in this enumerator.
        /// </summary>
        public int Count
        {
            get { return this.sessions.Length; }
        }

        /// <summary>
        /// Used to serialize the data into a network stream.
        /// </summary>
        /// <param name="list">Session list.</param>
        /// <param name="writer">Stream to write to.</param>
        public static void Serialize(ISessionList list, BinaryWriter writer)
        {
            writer.Write((ushort)list.Count);
            // Ids are taken from the start of the list, even if it has already been partly walked.
            list.Reset();
            for (int i = Math.Min(list.Count, MaxSessions), j = 0; j < i; j++)
            {
                SessionId id;
                if (list.GetNextSessionId(out id))
                {
                    writer.Write(id.NetworkId);
                }
            }
            // Resetting leaves the list at its start so callers can enumerate it again after
            // serializing.
            list.Reset();
        }

        /// <summary>
        /// Attempt to move to the next slot.
        /// </summary>
        /// <param name="sessionId">Session if successful.</param>
        /// <returns>Are there more sessions?</returns>
        public bool GetNextSessionId(out SessionId sessionId)
        {
            // Past the end, this returns false with SessionId.Empty and keeps doing so until
            // Reset.
            if (this.currentSession >= this.sessions.Length)
            {
                sessionId = SessionId.Empty;
                return false;
            }
            sessionId = this.sessions[this.currentSession];
            this.currentSession++;
            return true;
        }

        /// <summary>
        /// Reset the current session to the start.
        /// </summary>
        public void Reset()
        {
            this.currentSession = 0;
        }
    }
}
