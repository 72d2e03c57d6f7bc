namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Kinds of round change a session reports to its match.
    /// </summary>
    public enum RoundChangeType
    {
        GameStart,
        RoundEnd,
        RoundOver,
        GameOver
    }
}
