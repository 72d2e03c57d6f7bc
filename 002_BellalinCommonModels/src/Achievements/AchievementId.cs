namespace Bellalin.Common.Models.Achievements
{
    /// <summary>
    /// Runs from 0 to one less than the number of achievements; AchievementTracker indexes by it.
    /// </summary>
    public enum AchievementId
    {
        /// <summary>
        /// Values are implicit, from 0 in declaration order. Inserting or reordering an entry
        /// shifts every later index, which moves tracked progress onto a different achievement.
        /// </summary>
        CompleteWorld1,
        CompleteWorld2,
        CompleteWorld3,
        CompleteWorld4,
        CompleteWorld5,
        CompleteWorld6,
        CompleteWorld7,
        CompleteWorld8,
        CompleteWorld9,
        CompleteWorld10,
        CompleteWorld11,
        CompleteStory,
        Complete3StarPuzzle,
        MinimumMovesPuzzle,
        WinOnlinePuzzleRace,
        WinPuzzleRaceWithModifiers,
        WinOnlineBattle,
        WinBattleAgainst3NightmareBots,
        WinOnlineTugOfWar,
        WinTugOfWarAgainst3NightmareBots,
        Heartbeat333,
        HeartbeatClearBoard,
        Infinipuzzle500,
        InfinipuzzleModifier333,
        Marathon1234,
        MarathonClearBoard,
        Rank25,
        Complete25Challenges
    }
}
