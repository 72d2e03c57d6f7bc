namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// How a new state joins the state stack.
    /// </summary>
    public enum GameStateChangeType
    {
        Push,
        Pop,
        Replace,
        ReplaceNonOverlay,
        Alert
    }
}
