using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// A grain of dust thrown by a shock wave, in front of the board or behind it.
    /// </summary>
    public interface IShockWaveDust : IBoardParticle, ISpatial
    {
        bool IsFront { get; }

        void Reset(uint id, ParticleType particleType, ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront);
    }
}
