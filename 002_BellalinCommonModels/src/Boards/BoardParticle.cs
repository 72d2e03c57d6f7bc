/*
 * Models a short-lived spinning particle whose opacity comes only from its accumulated age. Reset
 * refills the motion, look and age fields so a pooled particle can be reused. Update moves it by a
 * fixed step per call and decays velocity and spin by 2% each call. Opacity and IsActive are read
 * from the age, and ForceInactive pushes the age far past the lifetime so the particle reads as
 * finished.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Boards
{
    public class BoardParticle : IBoardParticle, ISpatial
    {
        private float velocityX;
        private float velocityY;
        private float velocityZ;
        private float rotationalVelocity;
        private float totalTimeSinceParticleCreation;
        private float opacityMultiplier;

        public uint Id { get; private set; }

        public float X { get; set; }

        public float Y { get; set; }

        public float Z { get; set; }

        public float YOffset { get; set; }

        public float ZOffset { get; set; }

        public float XRotation { get; set; }

        public float YRotation { get; set; }

        public float ZRotation { get; set; }

        public byte ColorMask { get; private set; }

        public float Scale { get; private set; } 

        /// <summary>
        /// Opacity follows t·(1−t)^4 with t = age/0.5 s. That curve peaks at t = 0.2 with value
        /// 256/3125, so the 3125/256 factor scales the peak to exactly opacityMultiplier. Example:
        /// age 0.1 gives t = 0.2 and the full multiplier, while age 0.35 gives t = 0.7 and
        /// 0.7·0.0081·12.207 ≈ 0.069 times the multiplier.
        /// </summary>
        public float Opacity
        {
            get
            {
                const float LifetimeInSeconds = 0.5f;
                float fLifetime = this.totalTimeSinceParticleCreation / LifetimeInSeconds;
                if (fLifetime >= 1.0f)
                {
                    return 0f;
                }

                float fAge = 1.0f - fLifetime;
                fAge *= fAge;
                fAge *= fAge;
                float rVal = fLifetime * fAge * (3125f / 256f) * this.opacityMultiplier;
                return rVal;
            }
            set
            {
                // Opacity is derived from age alone, so any assignment throws and callers must not
                // set it.
                throw new System.NotImplementedException("Opacity for BoardParticle cannot be set directly.");
            }
        }

        public ParticleType ParticleType
        {
            get { return ParticleType.Missile; }
        }

        public bool IsActive
        {
            get { return this.Opacity > 0f; }
        }

        public StringId Text
        {
            get { return StringId.Empty; }
        }

        public void Reset(uint id, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, byte colorMask, float scale, float opacityMultiplier)
        {
            this.Id = id;

            this.X = x;
            this.Y = y;
            this.Z = z;
            
            this.velocityX = vx;
            this.velocityY = vy;
            this.velocityZ = vz;
            
            this.YRotation = rotation;
            this.rotationalVelocity = rotationalVelocity;

            this.ColorMask = colorMask;

            this.XRotation = 0f;
            this.YRotation = 0f;
            this.Scale = scale;
            this.opacityMultiplier = opacityMultiplier;
            // Age starts at 0.1 s, which is the peak of the curve, so a freshly reset particle is
            // fully visible at once and reaches zero opacity after 0.4 s more of elapsed time.
            this.totalTimeSinceParticleCreation = 0.1f;
        }
        
        public void Update(float elapsedTime)
        {
            // Position and spin change by a fixed amount per call rather than per second, and only
            // the age uses elapsedTime, so the speed of motion depends on how often Update is
            // called.
            this.X += this.velocityX;
            this.Y += this.velocityY;
            this.Z += this.velocityZ;
            
            this.velocityX *= 0.98f;
            this.velocityY *= 0.98f;
            this.velocityZ *= 0.98f;

            this.YRotation += this.rotationalVelocity;
            this.rotationalVelocity *= 0.98f;

            this.totalTimeSinceParticleCreation += elapsedTime;
        }

        public void ForceInactive()
        {
            this.totalTimeSinceParticleCreation = 10000f;
        }
    }
}
