namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// How a match's time is shown.
    /// </summary>
    public enum TimeType
    {
        None,
        TimeRemaining
    }
}
