namespace Bellalin.Common.Models.Replays
{
    /// <summary>
    /// The only member, so it is also the default ReplayId.
    /// </summary>
    public enum ReplayId
    {
        LatestGame,
    }
}
