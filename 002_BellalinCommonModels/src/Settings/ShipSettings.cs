/*
 * Holds a ship's timing values and one step count, set by the constructor and changeable
 * afterwards through public setters.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class ShipSettings
    {
        /// <summary>
        /// Arguments are stored by position, not by name: for example delayTimeBeforeScrolling
        /// becomes MovementTime, and shockWaveSettleRow, the only int, becomes DanceSteps.
        /// </summary>
        public ShipSettings(float delayTimeBeforeScrolling, float delayTimeBeforeMovingDown, float delayTimeWhileSlidingDown, float minScrollSpeed, float maxScrollSpeed, float maxScrollRate, int shockWaveSettleRow, float shockWaveSettleWaitSeconds)
        {
            MovementTime = delayTimeBeforeScrolling;
            WrappingTime = delayTimeBeforeMovingDown;
            ReloadTime = delayTimeWhileSlidingDown;
            FadeInTime = minScrollSpeed;
            DestructionTime = maxScrollSpeed;
            DanceTime = maxScrollRate;
            DanceSteps = shockWaveSettleRow;
            DropOutTime = shockWaveSettleWaitSeconds;
        }

        public float MovementTime { get; set; }
        public float WrappingTime { get; set; }
        public float ReloadTime { get; set; }
        public float FadeInTime { get; set; }
        public float DestructionTime { get; set; }
        public float DanceTime { get; set; }
        public int DanceSteps { get; set; }
        public float DropOutTime { get; set; }
    }
}
