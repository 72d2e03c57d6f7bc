/*
 * A sparkle particle that flies out from a point in a given direction, slowing, spinning and
 * shrinking until it is inactive.
 */
using System;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Simulations
{
    class SparkleParticle : IBoardParticle
    {
        public const float MaxTheta = 20;
        public static readonly float TimeToTurn = .1f;
        private float thetaPerSecond;
        private float xVelocity;
        private float yVelocity;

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

        public ParticleType ParticleType { get { return ParticleType.Sparkle; } }

        /// <summary>
        /// Activity follows Scale, not Opacity. Scale shrinks 2 per second from 1, so activity ends
        /// about 0.495 seconds after Reset.
        /// </summary>
        public bool IsActive { get { return Scale > .01f; } }

        public byte ColorMask { get; private set; }

        public StringId Text { get { return StringId.Empty; } }

        public void Reset(uint id, float x, float y, float theta)
        {
            Id = id;
            X = x;
            Y = y;
            Z = 6;
            // theta is in degrees; the launch speed is 7 units per second along that direction.
            var thetaRadians = (theta * Math.PI) / 180;
            xVelocity = (float)(Math.Cos(thetaRadians) * 7);
            yVelocity = (float)(Math.Sin(thetaRadians) * 7);
            Opacity = 1f;
            Scale = 1f;
            // 20 degrees per 0.1 seconds, which is 200 degrees per second.
            thetaPerSecond = (float)(MaxTheta / TimeToTurn);
            ColorMask = 0xff;
        }

        public void Update(float elapsedTime)
        {
            Scale = Math.Max(0, Scale - 2f * (float)elapsedTime);
            var timeLeft = elapsedTime;
            var timeToTurn = TimeToTurn;
            // Frame time is split into steps of at most 0.1 seconds. For example, 0.25 runs three
            // steps (0.1, 0.1 and 0.05). Each step moves by the whole elapsed time at the current
            // velocity and damps the velocity by 0.875, while rotation adds 50 degrees in total.
            while (timeLeft > 0)
            {
                X += xVelocity * elapsedTime;
                Y += yVelocity * elapsedTime;
                // Speeds at or below 0.05 snap to zero, which ends the damping.
                if (Math.Abs(xVelocity) > .05f)
                    xVelocity *= .875f;
                else
                    xVelocity = 0f;
                if (Math.Abs(yVelocity) > .05f)
                    yVelocity *= .875f;
                else
                    yVelocity = 0f;
                var time = Math.Min(timeLeft, timeToTurn);
                timeLeft -= time;
                ZRotation += (float)(thetaPerSecond * time);
            }
        }

        public void ForceInactive()
        {
            Opacity = 0;
        }
    }
}
