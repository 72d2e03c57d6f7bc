/*
 * Bundles six float values for board row timing, shake, ground height, target arrow display and
 * the press-start fade, each copied from the same-named constructor argument and writable
 * afterwards.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Common.Models.Settings
{
    public sealed class BoardSettings
    {
        public BoardSettings(float timeToAddRow, float shakeDistance, float groundY, float targetArrowDisplayTimeInSeconds,
                             float pressStartFadeStartTime, float pressStartFadeDuration)
        {
            // None of the values are checked, so zero or negative arguments are stored exactly as
            // given.
            TimeToAddRow = timeToAddRow;
            ShakeDistance = shakeDistance;
            GroundY = groundY;
            TargetArrowDisplayTimeInSeconds = targetArrowDisplayTimeInSeconds;
            PressStartFadeStartTime = pressStartFadeStartTime;
            PressStartFadeDuration = pressStartFadeDuration;
        }

        #region Public Properties

        public float TimeToAddRow { get; set; }

        public float ShakeDistance { get; set; }

        public float GroundY { get; set; }

        public float TargetArrowDisplayTimeInSeconds { get; set; }

        public float PressStartFadeStartTime { get; set; }

        public float PressStartFadeDuration { get; set; }

        #endregion
    }
}
