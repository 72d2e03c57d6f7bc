using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// A particle of a board's particle container.
    /// </summary>
    public interface IBoardParticle
    {
        uint Id { get; }

        float X { get; set; }

        float Y { get; set; }

        float Z { get; set; }

        float YOffset { get; set; }

        float ZOffset { get; set; }

        float XRotation { get; set; }

        float YRotation { get; set; }

        float ZRotation { get; set; }

        byte ColorMask { get; }

        float Scale { get; }

        float Opacity { get; set; }

        ParticleType ParticleType { get; }

        bool IsActive { get; }

        StringId Text { get; }

        void Update(float elapsedTime);

        void ForceInactive();
    }
}
