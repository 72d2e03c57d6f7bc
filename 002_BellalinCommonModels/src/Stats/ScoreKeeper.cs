/*
 * Reports a solo player's round result to a scoreboard service. StartRound records the lone
 * player's profile, platform type, the stat to submit and the best-stat value. StopRound reads
 * that stat from the stored profile, wraps it in a Score and passes it to SaveHighScore. The
 * returned set result is held and disposed when the next round starts, when another save replaces
 * it, or on Dispose.
 */
using System.Collections.Generic;

using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Stats
{
    public class ScoreKeeper : System.IDisposable
    {
        private readonly IScoreboardService service;
        private int previousHighScore;
        private IPlayerProfile playerToWatch;
        private Bellalin.Common.Models.PlatformServices.PlatformServicesType playerToWatchPlatformType;
        private ScoreboardId scoreboardId;
        private StatType mainStat;
        private IScoreboardSetResult setResult;

        public ScoreKeeper(IScoreboardService service, ScoreboardId scoreboardId)
        {
            this.service = service;
            this.scoreboardId = scoreboardId;
        }

        public void StartRound(List<IPlayer> players, StatType? bestMainStat, StatType? mainStat)
        {
            // The previous round's save result is disposed before the new round begins.
            if (setResult != null)
            {
                setResult.Dispose();
                setResult = null;
            }

            // Only a single-player round with both stat types given is tracked; otherwise
            // playerToWatch is cleared and StopRound submits nothing.
            if (players.Count == 1 && bestMainStat.HasValue && mainStat.HasValue)
            {
                IPlayer player = players[0];
                // Cache the player and the previous score in case the class is disposed before the score is finished being calculated.
                playerToWatch = player.Profile;
                playerToWatchPlatformType = player.Profile.PlatformServicesType;
                this.mainStat = mainStat.Value;
                this.previousHighScore = playerToWatch.Stats.Get(bestMainStat.Value);
            }
            else
            {
                playerToWatch = null;
            }
        }

        public void StopRound(float gameTime)
        {
            if (this.playerToWatch != null)
            {
                var currentScore = this.playerToWatch.Stats.Get(mainStat);
                // Rank 0 and a null name are passed, so Score shows the profile's name.
                var actualScore = new Score(scoreboardId, null, 0, playerToWatch.CharacterIndex, currentScore, playerToWatchPlatformType, playerToWatch);

                if (setResult != null)
                {
                    setResult.Dispose();
                }
                // May be null when the service declines the save; Dispose and the next StartRound
                // both check for that.
                setResult = service.SaveHighScore(scoreboardId, actualScore);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (setResult != null)
            {
                setResult.Dispose();
                setResult = null;
            }
        }

        #endregion
    }
}
