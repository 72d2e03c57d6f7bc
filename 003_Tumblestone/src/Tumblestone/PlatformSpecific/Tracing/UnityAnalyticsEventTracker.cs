using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Games.Modes;
using static Bellalin.Common.Models.Games.States.TrialExpired;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Tracing;
using UnityEngine.Analytics;
using UnityEngine;

namespace Tumblestone.PlatformSpecific.Tracing
{
    /// <summary>
    /// Only the primary user and two completion events reach Unity Analytics; the other tracker
    /// calls do nothing.
    /// </summary>
    public class UnityAnalyticsEventTracker : IEventTracker
    {
        public void SetPrimaryUser( PlayerId playerId )
        {
            AnalyticsResult result;
            // Called outside the try, so an exception from SetUserId is not caught here.
            result = Analytics.SetUserId( playerId.NetworkId.ToString() );
            try
            {
                if( result == AnalyticsResult.Ok )
                {
                    // Relative path, so the file lands in the process working directory. Write
                    // failures are swallowed by the empty catch.
                    System.IO.File.AppendAllText( "TumblestoneLogs.txt", "Analytics enabled\r\n" );
                }
                else
                {
                    Trace.Log( TraceLevel.Warning, TraceComponent.Analytics, "Unable to initialize Unity Analytics: {0}", result );
                }
            }
            catch
            {

            }
        }

        public void AchievementComplete( PlayerId playerId, AchievementId achievementId )
        {
        }

        public void BoardEmptied( PlayerId playerId, ModeType modeType )
        {
        }

        public void MultiplayerMatchEnd( PlayerId playerId, bool isWinner, ModeType modeType, int modifiers, int onlinePlayerCount, int nightmareBotCount )
        {
        }

        public void PracticePuzzleCompleted( PlayerId playerId, int levelId, int moves, int difficulty, float timeInSeconds )
        {
        }

        public void RankCompleted( PlayerId playerId, int completedRank )
        {
        }

        public void QuestCompleted( PlayerId playerId, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount )
        {
        }

        public void StoryPuzzleCompleted( PlayerId playerId, int levelId, int moves, float timeInSeconds, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount )
        {
            // Event name and keys are what the analytics data is grouped by; renaming them starts
            // a separate series.
            Analytics.CustomEvent( "LevelCompleted1", new Dictionary<string, object>
            {
                { "LevelId",   levelId },
                { "Moves",     moves },
                { "TimeInSeconds", timeInSeconds },
                { "PlayerId",  playerId.NetworkId },
            } );
        }

        public void SkuUpgraded( PlayerId playerId, int oldSku, int newSku, UpsellReason upsellReason )
        {
            Analytics.CustomEvent( "SkuUpgraded", new Dictionary<string, object>
            {
                { "OldSku",    oldSku },
                { "NewSku",    newSku },
                { "Reason",    (int)upsellReason },
                { "PlayerId",  playerId.NetworkId },
            } );
        }

        public void Update( float elapsedTime )
        {
        }
    }
}
