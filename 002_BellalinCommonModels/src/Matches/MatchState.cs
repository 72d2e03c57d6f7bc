namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// Where a match is in its rounds.
    /// </summary>
    public enum MatchState
    {
        Configuring,
        CountingDown,
        Playing,
        RoundStopping,
        RoundOver,
        RoundTransition,
        GameOverScreen,
        Destroying
    }
}
