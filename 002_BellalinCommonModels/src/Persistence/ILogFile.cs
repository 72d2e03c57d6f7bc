namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// A log file being written, whose data can be read while it is open.
    /// </summary>
    public interface ILogFile
    {
        byte[] GetCurrentLogFileData();
    }
}
