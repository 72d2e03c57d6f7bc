/*
 * A particle that drops from 3.5 units above its resting height toward that height, speeding up
 * with each update, then holds there and fades out. It carries a text id alongside its colour
 * mask.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;
using System;

namespace Bellalin.Common.Models.Simulations
{
    class ColorIdentifierParticle : IBoardParticle
    {
        private float velocity;
        private float minY;
        private float appliedOpacity;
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

        public ParticleType ParticleType { get { return ParticleType.ColorIdentifier; } }

        public bool IsActive { get { return Opacity > 0; } }

        public byte ColorMask { get; private set; }

        public StringId Text { get; private set; }

        public void Reset(uint id, byte colorMask, float x, float y, StringId text)
        {
            y += 1.5f;
            x += .05f;
            Id = id;
            X = x;
            Y = y + 3.5f;
            Z = 6;
            ZRotation = 270f;
            Opacity = 1f;
            // Starting above 1 keeps Opacity at 1 for about 0.32 seconds after landing, since
            // Opacity is capped at 1 and appliedOpacity falls 1.1 per second; the fade then takes
            // about 0.91 seconds more.
            appliedOpacity = 1.35f;
            velocity = -8;
            ColorMask = colorMask;
            Text = text;
            minY = y;
            Scale = 1;
        }

        public void Update(float elapsedTime)
        {
            if (Y > minY)
                Y += (float)(velocity * elapsedTime);
            if (Y > minY)
            {
                // Grows 0.5% per update, not per second, so the fall speeds up faster at higher
                // frame rates.
                velocity *= 1.005f;
            }
            else
            {
                // An overshoot in the same update is clamped here. For example, with Y 0.1 above
                // minY, velocity -8 and 0.016 s, Y moves 0.128 and snaps back to minY.
                Y = minY;
                velocity = 0;
                appliedOpacity = Math.Max(0, appliedOpacity - 1.1f * (float)elapsedTime);
                Opacity = Math.Min(1, appliedOpacity);
            }   
        }

        public void ForceInactive()
        {    
            Opacity = 0;
        }
    }
}
