namespace Bellalin.Common.Models.PuzzleMode
{
    public enum LevelType
    {
        Standard,
        BossBattle,
        InfinipuzzleThreeSegment,
        InfinipuzzleFourSegment,
        InfinipuzzleTwelveSegments,
        PracticePuzzle
    }
}
