namespace Bellalin.Common.Models.Reports
{
    /// <summary>
    /// A platform's service that crash reports are passed to.
    /// </summary>
    public interface ICrashReporter
    {
    }
}
