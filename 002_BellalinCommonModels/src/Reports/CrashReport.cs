using System;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Reports
{
    /// <summary>
    /// An error the game could not recover from, with the device and screen it happened on.
    /// </summary>
    [DataContract]
    public class CrashReport
    {
        [DataMember]
        public DateTime Time { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string StackTrace { get; set; }

        [DataMember]
        public DeviceReport Device { get; set; }

        [DataMember]
        public ScreenReport Screen { get; set; }
    }
}
