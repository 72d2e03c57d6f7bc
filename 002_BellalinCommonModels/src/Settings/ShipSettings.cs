namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Immutable-by-convention bag of ship animation durations; every value is passed through
    /// unchanged, so the caller owns units and ranges.
    /// </summary>
    public sealed class ShipSettings
    {
        public ShipSettings(float movementTime, float wrappingTime, float reloadTime, float fadeInTime, float destructionTime, float danceTime, int danceSteps, float dropOutTime)
        {
            MovementTime = movementTime;
            WrappingTime = wrappingTime;
            ReloadTime = reloadTime;
            FadeInTime = fadeInTime;
            DestructionTime = destructionTime;
            DanceTime = danceTime;
            DanceSteps = danceSteps;
            DropOutTime = dropOutTime;
        }

        public float MovementTime { get; set; }
        public float WrappingTime { get; set; }
        public float ReloadTime { get; set; }
        public float FadeInTime { get; set; }
        public float DestructionTime { get; set; }
        public float DanceTime { get; set; }
        /// <summary>
        /// Count, not a duration: the number of steps the dance is split into.
        /// </summary>
        public int DanceSteps { get; set; }
        public float DropOutTime { get; set; }
    }
}
