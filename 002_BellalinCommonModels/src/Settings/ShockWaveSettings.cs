namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The dust of a shock wave: how many grains, where they start, how fast they fly, turn and
    /// fade. Dampings are per 1/60 second frame; the transparency damping is per second. The
    /// parameters keep the names that Settings passes them under.
    /// </summary>
    public sealed class ShockWaveSettings
    {
        public ShockWaveSettings(int grid, float minimumSpeed, float speedHeadway, float speedChangeScale, float driftSpeed, float upperBoundScale, float lowerBoundScale, float speedChangeIntervalMillis)
        {
            NumberOfParticles = grid;
            VelocityScalar = minimumSpeed;
            TransparencyDamping = speedHeadway;
            VelocityDamping = speedChangeScale;
            RotationalScalar = driftSpeed;
            RotationalDamping = upperBoundScale;
            TopPosition = lowerBoundScale;
            SmokeLength = speedChangeIntervalMillis;
        }

        public int NumberOfParticles { get; set; }
        public float TransparencyDamping { get; set; }
        public float SmokeLength { get; set; }
        public float VelocityDamping { get; set; }
        public float VelocityScalar { get; set; }
        public float RotationalDamping { get; set; }
        public float TopPosition { get; set; }
        public float RotationalScalar { get; set; }
    }
}
