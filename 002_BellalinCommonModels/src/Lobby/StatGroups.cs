using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// The stats each stats panel shows, group by group, each with its label.
    /// </summary>
    public static class StatGroups
    {
        /// <summary>
        /// Each pair holds a stat and the string resource ID of its label, not text. Play time is
        /// in seconds; for example, 3600 is one hour.
        /// </summary>
        public static readonly StatValuePair[] OverallStats =
        {
            new StatValuePair(StatType.TotalGamesPlayed, StringId.StatGamesPlayed),
            new StatValuePair(StatType.TotalRoundsPlayed, StringId.StatRoundsPlayed),
            new StatValuePair(StatType.TotalBlocksSmashed, StringId.StatBlocksSmashed),
            new StatValuePair(StatType.TotalPlayTimeInSeconds, StringId.StatPlayTime)
        };

        /// <summary>
        /// Games and rounds are separate stats under separate labels.
        /// </summary>
        public static readonly StatValuePair[] PuzzleRaceStats =
        {
            new StatValuePair(StatType.TotalGamesPuzzleRacePlayed, StringId.StatGamesPlayed),
            new StatValuePair(StatType.TotalRoundsPuzzleRacePlayed, StringId.StatRoundsPlayed)
        };

        public static readonly StatValuePair[] BattleStats =
        {
            new StatValuePair(StatType.TotalGamesFreeplayPlayed, StringId.StatGamesPlayed),
            new StatValuePair(StatType.TotalGamesEliminationPlayed, StringId.StatGamesPlayed)
        };

        /// <summary>
        /// Games and rounds are separate stats under separate labels.
        /// </summary>
        public static readonly StatValuePair[] TugOfWarStats =
        {
            new StatValuePair(StatType.TotalGamesTugOfWarPlayed, StringId.StatGamesPlayed),
            new StatValuePair(StatType.TotalRoundsTugOfWarPlayed, StringId.StatRoundsPlayed)
        };

        /// <summary>
        /// Keeps only the best score of a single round, not a total.
        /// </summary>
        public static readonly StatValuePair[] MarathonStats =
        {
            new StatValuePair(StatType.BestMarathonScoreInRound, StringId.StatBestScore)
        };

        /// <summary>
        /// Keeps only the best score of a single round, not a total.
        /// </summary>
        public static readonly StatValuePair[] HeartbeatStats =
        {
            new StatValuePair(StatType.BestHeartbeatScoreInRound, StringId.StatBestScore)
        };

        /// <summary>
        /// Keeps only the best score of a single round, not a total.
        /// </summary>
        public static readonly StatValuePair[] InfinipuzzleStats =
        {
            new StatValuePair(StatType.BestInfinipuzzleScoreInRound, StringId.StatBestScore)
        };

        /// <summary>
        /// Story play time counts from the first block shot in story mode, unlike
        /// TotalPlayTimeInSeconds in OverallStats, yet both use the StatPlayTime label.
        /// </summary>
        public static readonly StatValuePair[] StoryGeneralStats =
        {
            new StatValuePair(StatType.FurthestStoryLevelCompleted, StringId.StatFurthestLevel),
            new StatValuePair(StatType.SecondsElapsedSinceFirstBlockShotInStoryMode, StringId.StatPlayTime)
        };

        /// <summary>
        /// One array per world, 1 to 12, each with the same two labels. Adding a world means adding
        /// both its stat types and its array.
        /// </summary>
        public static readonly StatValuePair[] StoryWorld1Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld1, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld2Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld2, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld3Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld3, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld4Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld4, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld5Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld5, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld5, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld6Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld6, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld6, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld7Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld7, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld7, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld8Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld8, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld8, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld9Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld9, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld10Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld10, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld11Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld11, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11, StringId.StatResets)
        };

        public static readonly StatValuePair[] StoryWorld12Stats =
        {
            new StatValuePair(StatType.AverageTimePerPuzzleWorld12, StringId.StatAverageTimePerPuzzle),
            new StatValuePair(StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StringId.StatResets)
        };
    }
}
