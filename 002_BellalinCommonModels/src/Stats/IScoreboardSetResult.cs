using System;

namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// A score submitted to a scoreboard, with the state of the submission.
    /// </summary>
    public interface IScoreboardSetResult : IDisposable
    {
        ScoreboardResultState ScoreboardResultState { get; }

        ScoreboardId ScoreboardId { get; }

        bool IsNewHighScore { get; }

        IScore Score { get; }
    }
}
