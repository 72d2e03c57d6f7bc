namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// ToLevelType in World yields only Standard, BossBattle and InfinipuzzleThreeSegment.
    /// </summary>
    public enum LevelType
    {
        Standard,
        BossBattle,
        InfinipuzzleThreeSegment,
        InfinipuzzleFourSegment,
        InfinipuzzleTwelveSegments,
        PracticePuzzle,
        Tutorial1,
        Tutorial2,
        Manual
    }
}
