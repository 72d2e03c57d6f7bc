/*
 * Implements ISessionList over exactly one SessionId. GetNextSessionId returns it once, then
 * yields SessionId.Empty and false until Reset sets the counter back.
 */
using Bellalin.Common.Models.Sessions;

namespace Tumblestone.PlatformSpecific.Sessions
{
    public class SingleSessionList : ISessionList
    {
        int currentSession;
        readonly SessionId sessionId;

        #region Constructors

        public SingleSessionList(SessionId sessionId)
        {
            this.sessionId = sessionId;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Counts the ids returned since the last Reset, so it is 0 or 1.
        /// </summary>
        public int Current
        {
            get { return currentSession; }
        }

        public int Count
        {
            get { return 1; }
        }

        #endregion

        #region GetNextSessionId Methods

        /// <summary>
        /// On a fresh list, 0 &lt; Count 1 returns the stored id and the counter becomes 1. A
        /// second call finds 1 &gt;= 1 and returns Empty.
        /// </summary>
        public bool GetNextSessionId(out SessionId sessionId)
        {
            if (currentSession >= this.Count)
            {
                sessionId = SessionId.Empty;
                return false;
            }

            sessionId = this.sessionId;

            ++currentSession;

            return true;
        }

        #endregion

        #region Reset Methods

        public void Reset()
        {
            currentSession = 0;
        }

        #endregion
    }
}
