namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Timing and limit tuning for a board simulation, passed through unchanged.
    /// </summary>
    public sealed class SimulationSettings
    {
        /// <summary>
        /// Parameter order differs from the assignment order below, so positional callers must
        /// follow this signature, not the property list.
        /// </summary>
        public SimulationSettings(float timeToFade, float timeToMove, float timeToEnterBase, float timeToEnterStep, int minNumberOfConsecutiveMatchesToCelebrate, int maxPendingRowsDuringRespawn, float shotSilentIgnoreTime, float resetSilentIgnoreTime, float resetCooldownTime, float minimumTimeBetweenColorIdentifierParticles, float timeToWaitBeforeShowingResetUIQuick, float timeToWaitBeforeShowingResetUILong)
        {
            MaxPendingRowsDuringRespawn = maxPendingRowsDuringRespawn;
            MinNumberOfConsecutiveMatchesToCelebrate = minNumberOfConsecutiveMatchesToCelebrate;
            TimeToFade = timeToFade;
            TimeToMove = timeToMove;
            TimeToEnterBase = timeToEnterBase;
            TimeToEnterStep = timeToEnterStep;
            ShotSilentIgnoreTime = shotSilentIgnoreTime;
            ResetSilentIgnoreTime = resetSilentIgnoreTime;
            ResetCooldownTime = resetCooldownTime;
            MinimumTimeBetweenColorIdentifierParticles = minimumTimeBetweenColorIdentifierParticles;
            TimeToWaitBeforeShowingResetUIQuick = timeToWaitBeforeShowingResetUIQuick;
            TimeToWaitBeforeShowingResetUILong = timeToWaitBeforeShowingResetUILong;
        }

        public float TimeToFade { get; set; }
        public float TimeToMove { get; set; }
        public float TimeToEnterBase { get; set; }
        public float TimeToEnterStep { get; set; }
        public int MaxPendingRowsDuringRespawn { get; set; }
        public int MinNumberOfConsecutiveMatchesToCelebrate { get; set; }
        public float ShotSilentIgnoreTime { get; set; }
        public float ResetSilentIgnoreTime { get; set; }
        public float ResetCooldownTime { get; set; }
        public float MinimumTimeBetweenColorIdentifierParticles { get; set; }
        /// <summary>
        /// Quick and Long are two alternative waits before the reset UI appears; which one applies
        /// is chosen by the caller.
        /// </summary>
        public float TimeToWaitBeforeShowingResetUIQuick { get; set; }
        public float TimeToWaitBeforeShowingResetUILong { get; set; }
    }
}
