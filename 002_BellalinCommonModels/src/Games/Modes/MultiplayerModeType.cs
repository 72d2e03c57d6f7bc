namespace Bellalin.Common.Models.Games.Modes
{
    /// <summary>
    /// Kinds of multiplayer match; the stats panels keep a group for each.
    /// </summary>
    public enum MultiplayerModeType
    {
        Battle,
        PuzzleRace,
        TugOfWar
    }
}
