using System;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// This class is a simple container that transfers stat event information as a single unit.
    /// </summary>
    public sealed class StatEvent : EventArgs
    {
        /// <summary>
        /// The stat this event reports on.
        /// </summary>
        public StatType Stat { get; set; }
    }
}
