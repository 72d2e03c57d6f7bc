/*
 * Models a pooled dust particle for shock-wave effects whose ParticleType is chosen by the caller
 * at Reset. Update moves it by its velocity per second, damps velocity and spin with factors from
 * the settings, and fades opacity linearly. It counts as active while opacity stays above 0.01.
 * Reset must run before Update, since Update reads shockWaveSettings.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Boards
{
    class ShockWaveDust : IShockWaveDust
    {
        private ShockWaveSettings shockWaveSettings;

        private float velocityX;
        private float velocityY;
        private float velocityZ;
        private float rotationalVelocity;

        public ShockWaveDust()
        {
        }

        public uint Id { get; private set; }

        public ParticleType ParticleType { get; private set; }

        public byte ColorMask { get; private set; }

        public StringId Text
        {
            get { return StringId.Empty; }
        }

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

        public bool IsActive
        {
            get { return this.Opacity > 0.01; }
        }

        public bool IsFront { get; private set; }

        public void Reset(uint id, ParticleType particleType, ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront)
        {
            this.Id = id;
            this.shockWaveSettings = shockWaveSettings;
            // Every reset starts at 0.25 opacity, so the lifetime is about 0.24 /
            // TransparencyDamping seconds, or 0.48 s for a damping of 0.5.
            this.Opacity = 0.25f;

            this.X = x;
            this.Y = y;
            this.Z = z;
            
            this.velocityX = vx;
            this.velocityY = vy;
            this.velocityZ = vz;
            
            // The initial rotation goes to YRotation, while rotationalVelocity later spins
            // ZRotation.
            this.YRotation = rotation;
            this.ParticleType = particleType;
            this.rotationalVelocity = rotationalVelocity;
            this.IsFront = isFront;
        }
        
        public void Update(float elapsedTime)
        {
            this.X += (float)(this.velocityX * elapsedTime);
            this.Y += (float)(this.velocityY * elapsedTime);
            this.Z += (float)(this.velocityZ * elapsedTime);

            // Raising the damping to elapsedTime·60 keeps the decay matched to 60 frames per
            // second regardless of step size. Example: 0.9 over a 1/30 s step gives 0.81, the same
            // as two 1/60 s steps.
            float damping = (float)Math.Pow(this.shockWaveSettings.VelocityDamping, (float)(elapsedTime) * 60);
            this.velocityX *= damping;
            this.velocityY *= damping;
            this.velocityZ *= damping;

            this.ZRotation += (float)(this.rotationalVelocity * elapsedTime);
            this.rotationalVelocity *= (float)Math.Pow(this.shockWaveSettings.RotationalDamping, (float)(elapsedTime) * 60);

            this.Opacity = Math.Max(0f, this.Opacity - this.shockWaveSettings.TransparencyDamping * (float)elapsedTime);
        }

        public void ForceInactive()
        {
            this.Opacity = 0f;
        }
    }
}
