/*
 * Holds simulation timings and two counts, filled by the constructor and open to later change
 * through the setters.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class SimulationSettings
    {
        /// <summary>
        /// Each argument lands in one property, but the pairing follows neither names nor
        /// declaration order; the two ints are the fifth and sixth arguments and go to
        /// MinNumberOfConsecutiveMatchesToCelebrate and MaxPendingRowsDuringRespawn respectively.
        /// </summary>
        public SimulationSettings(float windowDisabledDuration, float delayTimeWhileSwappingBlocks, float delayTimeBeforeMatchScoreCheck, float delayTimeBeforeMatchPopping, int maximumComboSequenceFlashesCount, int initialNumberOfOverrideDamageMatches, float initialOverrideDamageMultiplier, float delayTimeBeforeHighlightedColorPicStarts, float delayTimeBetweenColorHighlightingDuration, float accelPopupMatchHighlightDuration, float common_tutorialIndicatorDuration, float timeToWaitBeforeShowingResetUILong)
        {
            MaxPendingRowsDuringRespawn = initialNumberOfOverrideDamageMatches;
            MinNumberOfConsecutiveMatchesToCelebrate = maximumComboSequenceFlashesCount;
            // The first four arguments fill the four TimeTo properties in order: fade, move, enter
            // base, enter step.
            TimeToFade = windowDisabledDuration;
            TimeToMove = delayTimeWhileSwappingBlocks;
            TimeToEnterBase = delayTimeBeforeMatchScoreCheck;
            TimeToEnterStep = delayTimeBeforeMatchPopping;
            // The float initialOverrideDamageMultiplier, the seventh argument, is stored as a time
            // here.
            ShotSilentIgnoreTime = initialOverrideDamageMultiplier;
            // Arguments eight to eleven fill the two reset times, the particle gap and the quick
            // reset UI wait, in that order.
            ResetSilentIgnoreTime = delayTimeBeforeHighlightedColorPicStarts;
            ResetCooldownTime = delayTimeBetweenColorHighlightingDuration;
            MinimumTimeBetweenColorIdentifierParticles = accelPopupMatchHighlightDuration;
            TimeToWaitBeforeShowingResetUIQuick = common_tutorialIndicatorDuration;
            // Only this last argument shares its property's name.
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
        public float TimeToWaitBeforeShowingResetUIQuick { get; set; }
        public float TimeToWaitBeforeShowingResetUILong { get; set; }
    }
}
