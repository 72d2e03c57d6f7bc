using Bellalin.Common.Models.Persistence;

namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// Knows the network log that is being written on this machine, if any.
    /// </summary>
    public class LocalLogFileRepository : ILogFileRepository
    {
        public ILogFile CurrentNetworkLogFile { get; set; }
    }
}
