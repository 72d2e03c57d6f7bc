namespace Bellalin.Common.Models.Replays
{
    public enum RecordingState
    {
        Recorded,
        Canceled,
    }
}
