namespace Bellalin.Common.Models.Reports
{
    /// <summary>
    /// Keeps the crash reports of the game.
    /// </summary>
    public interface ICrashRepository
    {
        void SaveReport(CrashReport report);
    }
}
