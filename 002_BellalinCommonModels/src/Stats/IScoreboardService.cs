using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    public interface IScoreboardService
    {
        /// <summary>
        /// Returns null when the score is not submitted.
        /// </summary>
        IScoreboardSetResult SaveHighScore(ScoreboardId scoreboardId, IScore score);

        IScoreboardGetResult GetScores(IPlayerProfile profile, ScoreboardId scoreboardId, int pageOffset, int pageSize, ScoreboardType scoreboardType);

        /// <summary>
        /// Returns a cached result while it is fresh, otherwise starts a new request.
        /// </summary>
        IScoreboardGetResult FetchScores(ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageSize, IPlayerProfile profile);
    }
}
