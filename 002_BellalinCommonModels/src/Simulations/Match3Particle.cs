/*
 * A pooled floating-text particle for a match. Reset places it with a colour mask, text and value.
 * Each Update then fades it and drifts its Y toward decreasing values with a shrinking speed. It
 * stays active while Opacity is above zero, so it goes inactive either by fading out or through
 * ForceInactive.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;
using System;

namespace Bellalin.Common.Models.Simulations
{
    public class Match3Particle : IBoardParticle
    {
        /// <summary>
        /// Y speed in units per second. It starts at -9.2 on Reset and shrinks by a fixed factor on
        /// every Update call.
        /// </summary>
        private float velocity;

        #region IBoardParticle Members

        public uint Id
        {
            get;
            private set;
        }

        public float X
        {
            get;
            set;
        }

        public float Y
        {
            get;
            set;
        }

        public float Z
        {
            get;
            set;
        }

        public float YOffset
        {
            get;
            set;
        }

        public float ZOffset
        {
            get;
            set;
        }

        public float XRotation
        {
            get;
            set;
        }

        public float YRotation
        {
            get;
            set;
        }

        public float ZRotation
        {
            get;
            set;
        }

        public float Opacity
        {
            get;
            set;
        }

        public float Scale
        {
            get;
            private set;
        }

        public ParticleType ParticleType
        {
            get { return ParticleType.Match3; }
        }

        public bool IsActive
        {
            get { return Opacity > 0; }
        }

        #endregion

        public byte ColorMask
        {
            get;
            private set;
        }

        public StringId Text
        {
            get;
            private set;
        }

        public int Value
        {
            get;
            private set;
        }

        public void Reset(uint id, byte colorMask, float x, float y, StringId text, int value)
        {
            Id = id;
            X = x;
            Y = y;
            Z = 6;
            // At the fade rate of 1.25 per second, this starting opacity lasts 0.63 seconds
            // (0.7875 / 1.25).
            Opacity = 0.7875f;

            velocity = -9.2f;

            ColorMask = colorMask;
            Text = text;
            Value = value;

            // Scale is only ever set here, to 1.
            Scale = 1;
        }

        public void Update(float elapsedTime)
        {
            // Clamped at zero so IsActive turns false and stays false.
            Opacity = Math.Max(0, Opacity - 1.25f * (float) elapsedTime);
            Y += (float) (velocity * elapsedTime);

            // The damping is per call, not per second. After 10 updates the speed is about 9.2 ×
            // 0.925^10 ≈ 4.2, whatever the frame lengths.
            velocity *= 0.925f;
        }

        public void ForceInactive()
        {
            // Zero opacity is what IsActive checks, so this retires the particle at once.
            Opacity = 0;
        }
    }
}
