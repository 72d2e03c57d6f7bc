namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// Throws the dust of a shock wave across a board.
    /// </summary>
    public interface IShockWave
    {
        void LaunchParticle(float xPosition, float yPosition, float vX, float vY, bool isFront);

        void LaunchParticles(float centerX);
    }
}
