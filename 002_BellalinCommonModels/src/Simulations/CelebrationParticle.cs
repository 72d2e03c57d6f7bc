/*
 * A short-lived celebration particle that waits a small random delay, then drifts at a fixed
 * random velocity while fading. It counts as active until its opacity reaches zero. Reset reuses
 * one instance for a new burst, and Update advances it by each frame's elapsed time.
 */
using System;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Simulations
{
    class CelebrationParticle : IBoardParticle
    {
        private float velocityX;
        private float velocityY;
        private float timeUntilStart;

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

        public ParticleType ParticleType { get { return ParticleType.Celebration; } }

        public bool IsActive { get { return Opacity > 0; } }

        public byte ColorMask { get; private set; }

        public StringId Text { get { return StringId.Empty; } }

        public void Reset(uint id, byte colorMask, float x, float y)
        {
            Id = id;
            X = x;
            Y = y;
            Z = -0.4f;
            Opacity = 0.75f;
            XRotation = 0;
            YRotation = 0;
            // A draw between -1 and 1, doubled, gives a sideways speed between -2 and 2; the
            // vertical draw likewise gives -6 to -4, always negative.
            velocityX = RandomHelper.RandomBetween(-1f, 1) * 2;
            velocityY = RandomHelper.RandomBetween(-3f, -2) * 2;
            ColorMask = colorMask;
            Scale = 1f;
            // Staggers particles from the same burst by up to 0.2 seconds.
            timeUntilStart = RandomHelper.RandomBetween(0f, .2f);
        }

        public void Update(float elapsedTime)
        {
            timeUntilStart -= elapsedTime;
            if(timeUntilStart <= 0)
            {
                var actualElapsedTime = (float)elapsedTime;
                X += velocityX * actualElapsedTime;
                Y += velocityY * actualElapsedTime;
                // Fading 2.25 per second from 0.75 takes about 0.33 seconds once the delay ends.
                Opacity = Math.Max(0, Opacity - 2.25f * actualElapsedTime);
            }
        }

        public void ForceInactive()
        {
            Opacity = 0f;
        }
    }
}
