/*
 * A fading particle: Reset places it and sets its starting opacity, and each Update lowers the
 * opacity by 3 per second, never going below 0. It counts as active while the opacity stays above
 * 0, so a start of 0.6 fades out after 0.2 s. The particle type is fixed to AfterImage and the
 * text is empty. Scale and ColorMask are never set here, so they keep their default of 0.
 */
using System;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.BoardPieces.States
{
    public class AfterImageParticle : IBoardParticle
    {
        public uint Id { get; private set;}

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float YOffset { get; set; }
        public float ZOffset { get; set; }
        public float XRotation { get; set; }
        public float YRotation { get; set; }
        public float ZRotation { get; set; }
        public float Opacity { get; set; }
        public float Scale { get; private set; }
        public BlockType BlockType { get; set; }
        public ParticleType ParticleType { get { return ParticleType.AfterImage; } }

        public int CharacterIndex { get; private set; }
        public bool IsActive { get { return this.Opacity > 0f; } }

        public byte ColorMask { get; private set; }
        public StringId Text { get { return StringId.Empty; } }

        public void Reset(uint id, int characterIndex, float x, float y, float z, float rotationZ, float startingTransparency)
        {
            this.Id = id;
            this.CharacterIndex = characterIndex;
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.ZRotation = rotationZ;
            this.Opacity = startingTransparency;
            // Every reset sets the block type to Blue, whatever it was before.
            this.BlockType = BlockType.Blue;
        }

        public void Update(float elapsedTime)
        {
            this.Opacity = Math.Max(0f, this.Opacity - 3f*(float)elapsedTime);
        }

        public void ForceInactive()
        {
            // Dropping opacity to 0 is enough to make IsActive false immediately.
            this.Opacity = 0f;
        }
    }
}
