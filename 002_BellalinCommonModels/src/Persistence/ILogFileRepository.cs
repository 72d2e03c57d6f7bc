namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// Knows the log files being written.
    /// </summary>
    public interface ILogFileRepository
    {
        ILogFile CurrentNetworkLogFile { get; set; }
    }
}
