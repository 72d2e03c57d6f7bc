namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// How fast a missile flies: the time it takes to cross one row.
    /// </summary>
    public sealed class MissileSettings
    {
        public MissileSettings(float movementTime)
        {
            MovementTime = movementTime;
        }

        public float MovementTime { get; set; }
    }
}
