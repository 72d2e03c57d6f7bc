/*
 * Enumerations for leaderboard queries: which audience a scoreboard shows, how far a scoreboard
 * request has got, and which board is meant, including separate Infinipuzzle boards for each
 * modifier.
 */
namespace Bellalin.Common.Models.Stats
{
    public enum ScoreboardType
    {
        Friends,
        Me,
        Global,
        PersonalBest
    }

    public enum ScoreboardResultState
    {
        /// <summary>
        /// Pending is the first member, so it is the default value of any ScoreboardResultState
        /// that has not been assigned.
        /// </summary>
        Pending,
        Success,
        Error,
        ErrorNotAllowed
    }

    public enum ScoreboardId
    {
        Heartbeat,
        Infinipuzzle,
        Marathon,
        InfinipuzzleWildcards,
        InfinipuzzleShotBlockers,
        InfinipuzzleFloatingBlockers,
        InfinipuzzleDoubleShot,
        InfinipuzzleRepeatedColorLock,
        InfinipuzzleSprouts,
        InfinipuzzleStaggeredBlockLock,
        InfinipuzzleColumnFlip,
        InfinipuzzleSecondShotPassThrough,
        InfinipuzzleNoRepeatedColumns3,
        InfinipuzzleRowShift,
        OverallXp,
        Quests,
    }
}
