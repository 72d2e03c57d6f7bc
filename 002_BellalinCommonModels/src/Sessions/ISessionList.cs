namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Sessions found by a query, walked one at a time.
    /// </summary>
    public interface ISessionList
    {
        int Current { get; }

        int Count { get; }

        bool GetNextSessionId(out SessionId sessionId);

        void Reset();
    }
}
