namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// A particle of a board's particle container.
    /// </summary>
    public interface IBoardParticle
    {
        ParticleType ParticleType { get; }

        bool IsActive { get; }

        void Update(float elapsedTime);

        void ForceInactive();
    }
}
