namespace Bellalin.Common.Models.Replays
{
    /// <summary>
    /// Canceled is the zero value, so a default RecordingState reads as Canceled.
    /// </summary>
    public enum RecordingState
    {
        Canceled,
        Recorded,
    }
}
