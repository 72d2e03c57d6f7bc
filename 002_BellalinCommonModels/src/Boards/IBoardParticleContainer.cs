using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// Holds the particles of a board and hands the new ones to the views.
    /// </summary>
    public interface IBoardParticleContainer
    {
        bool IsEnabled { get; set; }

        /// <summary>
        /// This returns an IEnumerable and not a list, so a caller that needs the items more than
        /// once should copy them.
        /// </summary>
        IEnumerable<IBoardParticle> GetNewParticlesAdded();

        void Update(float elapsedTime);

        void AddAfterImageParticle(int characterIndex, float x, float y, float z, float rotationZ, float startingTransparency);

        void AddBlockAfterImageParticle(BlockType blockType, float x, float y, float z, float rotationZ);

        /// <summary>
        /// Positions and velocities come as separate x, y and z floats. colorMask is a byte, like
        /// the masks IBoard returns for the ship guide.
        /// </summary>
        void AddBoardParticle(float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, byte colorMask, float scale, float opacityMultiplier);

        void AddDustParticle(float x, float y, bool fireLeft);

        /// <summary>
        /// Match3 particles show a StringId with a number value. The colour identifier and sequence
        /// count particles show the text only.
        /// </summary>
        void AddMatch3Particle(byte colorMask, float x, float y, StringId text, int value);

        void AddColorIdentifierParticle(byte colorMask, float x, float y, StringId text);

        void AddSequenceCountParticle(byte colorMask, float x, float y, StringId text);

        void AddPoofDustParticle(ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront);

        void AddPatternCompleteParticle(float x, float y, int order);

        void AddPatternBrokenParticle(float x, float y, int order);

        void AddSparkleParticle(float x, float y, float theta);

        void Clear();
    }
}
