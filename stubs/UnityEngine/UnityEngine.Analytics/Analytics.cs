// Stand-in for UnityEngine.Analytics.Analytics (Unity Analytics): the player has no analytics
// service configured, so every call answers NotInitialized and nothing is sent.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static AnalyticsResult SetUserId( string userId )
        {
            return AnalyticsResult.NotInitialized;
        }

        public static AnalyticsResult CustomEvent( string customEventName, IDictionary<string, object> eventData )
        {
            return AnalyticsResult.NotInitialized;
        }
    }
}
