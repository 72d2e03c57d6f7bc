namespace Bellalin.Common.Models.Settings
{
    public enum PuzzleFormat
    {
        None,
        Multiplayer,
        TugOfWar,
        ArcadeInfinipuzzle,
        DifficultPracticePuzzles,
    }
}
