/*
 * Animates a simulation dropping into place. After an optional delay it plays a bounce sound, then
 * moves the simulation's Y toward increasing values under constant acceleration. At targetY it
 * rebounds with a third of its speed, and it sets IsComplete once a rebound falls below a
 * threshold. Reset must be called before Enter, since it supplies the simulation, sound player and
 * starting motion; GCFlush drops those references.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using System;

namespace Bellalin.Common.Models.Simulations.Animations
{
    internal class Entering : IState
    {
        /// <summary>
        /// Rebound speeds below YAcceleration / 10, which is 6, end the animation.
        /// </summary>
        private const float YAcceleration = 60;
        private const float StartingYVelocity = 16;

        private ISimulation simulation;
        /// <summary>
        /// Seconds left before motion starts; Update counts it down.
        /// </summary>
        private float delayTime;

        private float yPosition;
        private float yVelocity;
        private float targetY;

        private ISoundPlayer soundPlayer;

        public bool IsComplete
        {
            get;
            private set;
        }

        public bool SkipFlush
        {
            get;
            set;
        }

        public void GCFlush()
        {
            simulation = null;
            soundPlayer = null;
        }

        public void Reset(ISimulation simulation, float targetY, float delayTime, ISoundPlayer soundPlayer)
        {
            this.simulation = simulation;
            this.delayTime = delayTime;

            yVelocity = StartingYVelocity;
            // Motion starts from wherever the simulation currently is.
            yPosition = this.simulation.Y;
            this.targetY = targetY;

            IsComplete = false;

            this.soundPlayer = soundPlayer;
        }

        #region IState Members

        public void Enter()
        {
            // With no delay the bounce sound plays on entry; otherwise Update plays it when the
            // delay runs out.
            if (delayTime == 0)
            {
                soundPlayer.Play(SoundEffect.SimulationBounce);
            }
        }

        public void Update(ref float elapsedTime)
        {
            if (delayTime > 0)
            {
                // The frame that ends the delay only plays the sound. Motion begins on the next
                // Update, and this frame's time is left unconsumed.
                if (elapsedTime > delayTime)
                {
                    delayTime = 0;

                    soundPlayer.Play(SoundEffect.SimulationBounce);
                }
                else
                {
                    delayTime -= elapsedTime;
                }
            }
            else
            {
                // Position advances with the velocity from before this frame's acceleration is
                // added.
                yPosition += yVelocity * elapsedTime;
                yVelocity += YAcceleration * elapsedTime;

                simulation.Y = (float) yPosition;
                // Only a crossing while moving toward increasing Y counts as an impact, so the
                // frame right after a rebound is not caught again.
                if (simulation.Y >= targetY && yVelocity > 0)
                {
                    simulation.Y = targetY;
                    yPosition = targetY;
                    // Each rebound keeps one third of the impact speed and heads back toward
                    // decreasing Y.
                    yVelocity = -Math.Abs(yVelocity / 3);

                    // Example: an impact at speed 30 rebounds at -10, which is not below 6, so
                    // bouncing continues. A later impact near 10 rebounds at about -3.3, which
                    // ends the animation with Y pinned to targetY.
                    if (Math.Abs(yVelocity) < YAcceleration / 10)
                    {
                        yVelocity = 0;

                        IsComplete = true;
                    }
                }

                // Once the delay is over, we consume the elapsedTime
                elapsedTime = 0;
            }
        }

        #endregion
    }
}
