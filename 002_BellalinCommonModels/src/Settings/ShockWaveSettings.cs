namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The dust of a shock wave: how many grains, where they start, how fast they fly and fade.
    /// Dampings are per 1/60 second frame.
    /// </summary>
    public sealed class ShockWaveSettings
    {
        public ShockWaveSettings(int numberOfParticles, float topPosition, float smokeLength, float velocityScalar, float velocityDamping, float rotationalDamping, float transparencyDamping)
        {
            NumberOfParticles = numberOfParticles;
            TopPosition = topPosition;
            SmokeLength = smokeLength;
            VelocityScalar = velocityScalar;
            VelocityDamping = velocityDamping;
            RotationalDamping = rotationalDamping;
            TransparencyDamping = transparencyDamping;
        }

        public int NumberOfParticles { get; set; }
        public float TopPosition { get; set; }
        public float SmokeLength { get; set; }
        public float VelocityScalar { get; set; }
        public float VelocityDamping { get; set; }
        public float RotationalDamping { get; set; }
        public float TransparencyDamping { get; set; }
    }
}
