/*
 * Serializable description of display size, density, fullscreen state and graphics hardware, used
 * in reports.
 */
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Reports
{
    [DataContract]
    public class ScreenReport
    {
        /// <summary>
        /// Without DataMember, Id is not part of the serialized contract and must be set locally.
        /// </summary>
        public int Id { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public int Height { get; set; }

        [DataMember]
        public float Dpi { get; set; }

        [DataMember]
        public bool IsFullScreen { get; set; }

        [DataMember]
        public string GraphicsDeviceName { get; set; }

        [DataMember]
        public string GraphicsDeviceVendor { get; set; }

        [DataMember]
        public int GraphicsMemorySize { get; set; }

        [DataMember]
        public int MaxTextureSize { get; set; }
    }
}
