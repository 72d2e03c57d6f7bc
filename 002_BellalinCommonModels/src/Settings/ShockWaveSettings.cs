namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The dust of a shock wave: how many grains, where they start, how fast they fly, turn and
    /// fade. Dampings are per 1/60 second frame; the transparency damping is per second.
    /// </summary>
    public sealed class ShockWaveSettings
    {
        public ShockWaveSettings(int numberOfParticles, float transparencyDamping, float smokeLength, float velocityDamping, float velocityScalar, float rotationalDamping, float topPosition, float rotationalScalar)
        {
            NumberOfParticles = numberOfParticles;
            TransparencyDamping = transparencyDamping;
            SmokeLength = smokeLength;
            VelocityDamping = velocityDamping;
            VelocityScalar = velocityScalar;
            RotationalDamping = rotationalDamping;
            TopPosition = topPosition;
            RotationalScalar = rotationalScalar;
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
