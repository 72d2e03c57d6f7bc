using System;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Reports
{
    /// <summary>
    /// One thing that happened in the game, by name, with the time it happened.
    /// </summary>
    [DataContract]
    public class AnalyticEvent
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime Time { get; set; }
    }
}
