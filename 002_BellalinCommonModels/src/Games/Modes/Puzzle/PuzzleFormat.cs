namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    /// <summary>
    /// None, the first member, is the value of an unset field.
    /// </summary>
    public enum PuzzleFormat
    {
        None,
        Multiplayer,
        TugOfWar,
        ArcadeInfinipuzzle,
        DifficultPracticePuzzles,
    }
}
