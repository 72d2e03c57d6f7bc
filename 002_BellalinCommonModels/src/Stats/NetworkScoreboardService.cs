/*
 * Serves scoreboard reads and high-score submissions over the network, and keeps a time-limited
 * cache of fetched results. FetchScores reuses a cached result for the same scoreboard id, type
 * and player until that result errors or ages past the configured minutes. Otherwise it requests
 * that type, plus every other configured type when prefetching is on, and returns the newest
 * match. SaveHighScore submits only for a local network profile whose score beats that player's
 * cached score, then clears every cached type for that scoreboard. GetScores builds a new request
 * each call and bypasses the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Stats
{
    public class NetworkScoreboardService : IScoreboardService
    {
        private readonly INetworkMessageFactory networkMessageFactory;
        private readonly INetworkTransport networkTransport;
        private readonly IPlayerProfileFactory playerProfileFactory;
        /// <summary>
        /// When true, a cache miss also requests every other type in scoreboardsToUse for the same
        /// scoreboard id, not only the one asked for.
        /// </summary>
        private readonly bool prefetchOtherScoreboardTypes;
        /// <summary>
        /// Age at which a cached result is fetched again; the check uses &gt;=, so with 5 a result
        /// exactly five minutes old is requested anew.
        /// </summary>
        private readonly float scoreboardCacheTimeInMinutes;
        private readonly ScoreboardType[] scoreboardsToUse;

        /// <summary>
        /// Parallel to scoreboardTimes: entry i of each list belongs to the same request, so every
        /// add and remove must touch both lists at the same index.
        /// </summary>
        private readonly List<IScoreboardGetResult> scoreboardResults = 
            new List<IScoreboardGetResult>();
        private readonly List<DateTime> scoreboardTimes = 
            new List<DateTime>();

        public NetworkScoreboardService(INetworkMessageFactory networkMessageFactory, 
            INetworkTransport networkTransport, 
            IPlayerProfileFactory playerProfileFactory, 
            bool prefetchOtherScoreboardTypes, 
            float scoreboardCacheTimeInMinutes,
            ScoreboardType[] scoreboardsToUse)
        {
            this.networkMessageFactory = networkMessageFactory;
            this.networkTransport = networkTransport;
            this.playerProfileFactory = playerProfileFactory;
            this.prefetchOtherScoreboardTypes = prefetchOtherScoreboardTypes;
            this.scoreboardCacheTimeInMinutes = scoreboardCacheTimeInMinutes;
            this.scoreboardsToUse = scoreboardsToUse;
        }

        #region IScoreboardService Members

        public IScoreboardSetResult SaveHighScore(ScoreboardId scoreboardId, IScore score)
        {
            // A save is attempted only for a local network profile with a better score than the
            // cached one; remote or profile-less scores and unworthy ones yield null, which
            // callers must accept.
            if (!(score.PlayerProfile is INetworkProfile) ||
                !score.PlayerProfile.HasNetworkProfile ||
                !((INetworkProfile)score.PlayerProfile).IsLocal ||
                !IsScoreWorthy(score))
            {
                return null;
            }

            // IsScoreWorthy runs first because it reads the cached results that this call
            // disposes; passing null clears every cached type for the scoreboard, for all players.
            InvalidateCache(scoreboardId, null);
            return new NetworkScoreboardSetResult(scoreboardId, score, networkMessageFactory, networkTransport);
        }

        public IScoreboardGetResult GetScores(IPlayerProfile profile, 
            ScoreboardId scoreboardId, 
            int pageOffset, 
            int pageSize, 
            ScoreboardType scoreboardType)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Scores, "Getting scores {0} {1}", scoreboardId, scoreboardType);
            return new NetworkScoreboardResult(profile, pageOffset, pageSize, scoreboardId, scoreboardType,
                networkMessageFactory, networkTransport, playerProfileFactory);
        }

        public IScoreboardGetResult FetchScores(ScoreboardId scoreboardId, 
            ScoreboardType scoreboardType, int pageSize, IPlayerProfile profile)
        {
            var maxPendingTime = TimeSpan.FromMinutes(scoreboardCacheTimeInMinutes);
            var now = DateTime.Now;

            // Check it any of the scoreboard results are already requested
            // or whether they are invalidated.
            for (int i = 0; i < scoreboardResults.Count; ++i)
            {
                // The first entry matching id, type and player decides: a failed or stale one ends
                // the search without returning, even if a later entry would also match.
                if (scoreboardResults[i].ScoreboardId == scoreboardId &&
                    scoreboardResults[i].ScoreboardType == scoreboardType &&
                    scoreboardResults[i].PlayerId == profile.PlayerId)
                {
                    // Either on error or too old, just stop searching and request new scores.
                    if (scoreboardResults[i].ScoreboardResultState == ScoreboardResultState.Error ||
                        now - scoreboardTimes[i] >= maxPendingTime )
                    {
                        break;
                    }

                    Trace.Log(TraceLevel.Info, TraceComponent.Scores,
                        "Returning cached scores for {0} {1}", scoreboardId, scoreboardType);
                    return scoreboardResults[i];
                }
            }

            // Not found, fetch from server(s) and fetch the requested scoreboard.
            foreach (var type in scoreboardsToUse)
            {
                // Without prefetching only the requested type is fetched; with it, each configured
                // type is fetched in order with the same page size and offset 0.
                if (!prefetchOtherScoreboardTypes)
                {
                    if (type != scoreboardType)
                    {
                        continue;
                    }
                }

                if (type == scoreboardType)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Scores,
                        "Getting scores from server for {0} {1}", scoreboardId, type);
                }
                else
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Scores,
                        "Prefetching scores from server for {0} {1}", scoreboardId, type);
                }

                // Disposes and removes earlier entries for this id and type, including those
                // cached for other players, so exactly one entry per fetched id and type remains
                // after the add.
                InvalidateCache(scoreboardId, type);
                scoreboardResults.Add(GetScores(profile, scoreboardId, 0, pageSize, type));
                scoreboardTimes.Add(now);
            }

            // Scans backwards so the entry just added wins; if scoreboardType is not in
            // scoreboardsToUse and nothing cached matches, no entry is found and the exception
            // below is thrown.
            for (int i = scoreboardResults.Count - 1; i >= 0; --i)
            {
                if (scoreboardResults[i].ScoreboardId == scoreboardId &&
                    scoreboardResults[i].ScoreboardType == scoreboardType &&
                    scoreboardResults[i].PlayerId == profile.PlayerId)
                {
                    return scoreboardResults[i];
                }
            }

            throw new InvalidOperationException("Some thread race condition invalidated cache before we returned result");
        }

        #endregion

        private void InvalidateCache(ScoreboardId scoreboardId, ScoreboardType? scoreboardType)
        {
            var now = DateTime.Now;
            for (int i = 0; i < scoreboardResults.Count; ++i)
            {
                if (scoreboardResults[i].ScoreboardId == scoreboardId &&
                    (!scoreboardType.HasValue ||
                     scoreboardResults[i].ScoreboardType == scoreboardType.Value))
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Scores,
                        "Invalidating cache {0} {1} status={2} age={3}m", scoreboardId,
                        scoreboardResults[i].ScoreboardType, scoreboardResults[i].ScoreboardResultState,
                        (scoreboardTimes[i] - now).TotalMinutes);

                    scoreboardResults[i].Dispose();
                    // Removing at i shifts later entries down, so i is stepped back to examine the
                    // item that moved into slot i.
                    scoreboardResults.RemoveAt(i);
                    scoreboardTimes.RemoveAt(i);
                    --i;
                }
            }
        }

        /// <summary>
        /// Checks the player's first row in each cached result for the same scoreboard id, of any
        /// type; the score is worthy only if strictly greater than every such row, e.g. a cached
        /// 500 makes 500 unworthy and 501 worthy. With no cached row for the player it is worthy.
        /// </summary>
        private bool IsScoreWorthy(IScore score)
        {
            bool isWorthy = true;
            for (int i = 0; isWorthy && i < scoreboardResults.Count; ++i)
            {
                var result = scoreboardResults[i];
                if (result.ScoreboardId != score.ScoreboardId)
                {
                    continue;
                }

                for (int j = 0; j < result.Scores.Count; ++j)
                {
                    if (result.Scores[j].PlayerProfile.PlayerId == score.PlayerProfile.PlayerId)
                    {
                        isWorthy = score.Value > result.Scores[j].Value;
                        break;
                    }
                }
            }

            return isWorthy;
        }
    }
}
