namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Rules shared by every match: restarting, robot speed and stalemate checks.
    /// </summary>
    public sealed class MatchSettings
    {
        public MatchSettings(int matchesPerRoundVs, float refereeInitialInterval, int numberOfBoardsAllowedInDynamicTension, int maxTickTimeBeforeBoardDoubleRaise,
                             float dynamicTensionTimeDilationRateBase, int numberOfMatchesTriggeredToStartBoardRaise, int numberOfRowsInWarningZone)
        {
            this.ConfirmRestartIfMoreMatches = matchesPerRoundVs;
            this.TimeTillRestart = refereeInitialInterval;
            this.RobotsOnlySpeedUp = numberOfBoardsAllowedInDynamicTension;
            this.StalemateDetectionWaitTime = dynamicTensionTimeDilationRateBase;
        }

        /// <summary>
        /// A restart asks for confirmation once the host has made at least this many matches in the round.
        /// </summary>
        public int ConfirmRestartIfMoreMatches { get; private set; }

        public float TimeTillRestart { get; private set; }

        /// <summary>
        /// The game speed while only robots play.
        /// </summary>
        public int RobotsOnlySpeedUp { get; set; }

        public float StalemateDetectionWaitTime { get; private set; }
    }
}
