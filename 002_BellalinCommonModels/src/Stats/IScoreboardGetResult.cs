using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// One page of a scoreboard, filled when the request completes.
    /// </summary>
    public interface IScoreboardGetResult : IDisposable
    {
        int Offset { get; }

        ScoreboardResultState ScoreboardResultState { get; }

        ScoreboardId ScoreboardId { get; }

        ScoreboardType ScoreboardType { get; }

        PlayerId PlayerId { get; }

        List<IScore> Scores { get; }

        void TryCancel();
    }
}
