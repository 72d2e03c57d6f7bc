/*
 * Serializable description of a device's hardware and operating system, used in reports.
 */
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Reports
{
    [DataContract]
    public class DeviceReport
    {
        /// <summary>
        /// Id has no DataMember attribute, so the data contract serializer leaves it out of the
        /// serialized form.
        /// </summary>
        public int Id { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string UniqueIdentifier { get; set; }

        [DataMember]
        public string OperatingSystem { get; set; }

        [DataMember]
        public int SystemMemorySize { get; set; }

        [DataMember]
        public int ProcessorCount { get; set; }

        [DataMember]
        public string ProcessorType { get; set; }
    }
}
