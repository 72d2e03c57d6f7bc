using System;
using System.Globalization;

namespace Bellalin.Common.Models.Reports
{
    /// <summary>
    /// The analytic events of this run, kept until the platform services save them.
    /// </summary>
    public static class Analytics
    {
        static Analytics()
        {
            Events = new AnalyticEvents();
        }

        public static AnalyticEvents Events { get; private set; }

        /// <summary>
        /// While set, no event is added.
        /// </summary>
        public static bool DisableAnalytics { get; set; }

        /// <summary>
        /// The name is a format string filled with the arguments.
        /// </summary>
        public static void AddEvent(string name, params object[] args)
        {
            if (DisableAnalytics)
            {
                return;
            }

            Events.Events.Add(new AnalyticEvent
            {
                Name = string.Format(CultureInfo.InvariantCulture, name, args),
                Time = DateTime.UtcNow
            });
        }
    }
}
