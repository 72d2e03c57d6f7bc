namespace Bellalin.Common.Models.Games.Modes
{
    /// <summary>
    /// Game modes. Settings.MatchModesAvailable is indexed by these values. Battle, Puzzle and None
    /// name the battle mode that is not Elimination, as the lobby and the save file use them;
    /// PracticePuzzle names the story's puzzle race entry, which the practice puzzles play.
    /// </summary>
    public enum ModeType
    {
        Freeplay = 0,
        Marathon = 1,
        StandardStoryPuzzle = 2,
        StoryModePuzzleRace = 3,
        Elimination = 4,
        Heartbeat = 5,
        PuzzleRace = 6,
        InfinitePuzzle = 7,
        TugOfWar = 9,
        PuzzleBossBattle = 10,
        InfinitePuzzleStory = 11,
        Battle = Freeplay,
        Puzzle = Freeplay,
        None = Freeplay,
        PracticePuzzle = StoryModePuzzleRace
    }
}
