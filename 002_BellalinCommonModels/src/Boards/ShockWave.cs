/*
 * Spreads a shock wave's particles along a vertical band. For each of NumberOfParticles it picks a
 * launch height, a horizontal speed and a random front or back choice, and hands them to
 * LaunchParticle.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Boards
{
    class ShockWave : IShockWave
    {
        private readonly ShockWaveSettings shockWaveSettings;
        private readonly IBoardParticleContainer particles;

        public ShockWave(ShockWaveSettings shockWaveSettings, IBoardParticleContainer particles)
        {
            this.shockWaveSettings = shockWaveSettings;
            this.particles = particles;
        }

        public void LaunchParticle(float xPosition, float yPosition, float vX, float vY, bool isFront)
        {
        }

        public void LaunchParticles(float centerX)
        {
            for (int i = 0; i < this.shockWaveSettings.NumberOfParticles; i++)
            {
                // Signs alternate, positive for even indices, and squaring a random radius between
                // 0 and 1 biases speeds toward small values. Heights step evenly from TopPosition,
                // so with 4 particles index 2 sits at TopPosition + 0.5·SmokeLength.
                float sign = (i % 2 == 0 ? 1 : -1);
                float radius = (float)RandomHelper.SharedRandom.NextDouble();

                this.LaunchParticle(centerX,
                    this.shockWaveSettings.TopPosition + this.shockWaveSettings.SmokeLength * ((float)i / this.shockWaveSettings.NumberOfParticles),
                    sign * radius * radius * this.shockWaveSettings.VelocityScalar, 0f,
                    RandomHelper.SharedRandom.Next(2) == 0);
            }
        }
    }
}
