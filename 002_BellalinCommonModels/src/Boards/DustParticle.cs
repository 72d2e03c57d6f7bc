/*
 * Simulates a short dust puff thrown sideways from a point. Reset picks a horizontal speed in the
 * chosen direction and a small vertical speed. Update integrates position and velocity per second
 * while fading opacity, and the particle counts as active until opacity reaches zero.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Boards
{
    class DustParticle : IBoardParticle, ISpatial
    {
        private float accelerationX;
        private float accelerationY;
        private float velocityX;
        private float velocityY;
        
        public uint Id { get; private set; }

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

        public ParticleType ParticleType
        {
            get { return ParticleType.Celebration; }
        }

        public bool IsActive
        {
            get { return this.Opacity > 0f; }
        }

        public byte ColorMask { get; private set; }

        public StringId Text
        {
            get { return StringId.Empty; }
        }

        public void Reset(uint id, float x, float y, bool fireLeft)
        {
            this.Id = id;
            this.X = x;
            this.Y = y;
            this.Z = 7f;
            this.Opacity = 0.5f;
            this.XRotation = 0f;
            this.YRotation = 0f;

            // The bounds given to RandomHelper.RandomBetween are −6 and −1 when firing left and 1
            // and 6 otherwise, so the starting horizontal speed points in the fired direction.
            float vx1 = fireLeft ? -6 : 1;
            float vx2 = fireLeft ? -1 : 6;
            this.Scale = 1f;
            this.velocityX = RandomHelper.RandomBetween(vx1, vx2);
            this.velocityY = RandomHelper.RandomBetween(0, 1);
            // 0.1 per 1/60 s works out to 6 units/s², applied against the firing direction to slow
            // the puff horizontally.
            this.accelerationX = (fireLeft ? 0.1f : -0.1f) / (1f / 60f);
            this.accelerationY = -18f;
        }

        public void Update(float elapsedTime)
        {
            this.X += this.velocityX * elapsedTime;
            this.Y += this.velocityY * elapsedTime;
            // Starting at 0.5 and dropping 3 per second, opacity reaches zero after about 0.167 s.
            this.Opacity = Math.Max(0, this.Opacity - elapsedTime * 3f);

            // Horizontal braking stops once speed falls to 0.005 or less, while the vertical
            // acceleration of −18 units/s² applies on every update.
            if (Math.Abs(this.velocityX) > 0.005f)
            {
                this.velocityX += this.accelerationX * elapsedTime;
            }
            this.velocityY += this.accelerationY * elapsedTime;
        }

        public void ForceInactive()
        {
            this.Opacity = 0.0f;
        }
    }
}
