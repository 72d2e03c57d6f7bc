using Bellalin.Common.Models.Steering;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.States
{
    /// <summary>
    /// Base for states whose velocity is made up of the forces from their steerings each update.
    /// Subclasses decide when the state is complete.
    /// </summary>
    internal abstract class SteeringBasedState : IState
    {
        private ISteering[] steerings;

        protected Vector3 Position
        {
            get;
            set;
        }

        protected Vector3 Target
        {
            get;
            set;
        }

        protected Vector3 Velocity
        {
            get;
            set;
        }

        #region IState Members

        public bool IsComplete
        {
            get;
            protected set;
        }

        public bool SkipFlush
        {
            get;
            set;
        }

        public virtual void GCFlush()
        {
            steerings = null;
        }

        public void Enter()
        {
            // The steerings are created on Enter, so Update must not run before the state has been
            // entered.
            steerings = GetSteerings();
        }

        public void Update(ref float elapsedTime)
        {
            Vector3 force = Vector3.Zero;

            // Check each of the steerings to see what type of force they want to add to the velocity
            for (int i = 0; i < steerings.Length; ++i)
            {
                ISteering steering = steerings[i];
                force += steering.Steer(Position, Target, Velocity);
            }

            // Apply that force to the velocity
            Velocity += force;

            // Move us precisely along the given velocity path along the elapsed time.
            Position += (Velocity * elapsedTime);

            // Elapsed time is not consumed, so later queued states still receive this frame's
            // time.
            OnUpdate(elapsedTime);
        }

        #endregion

        protected virtual void Reset(Vector3 position, Vector3 target)
        {
            steerings = null;

            IsComplete = false;

            Position = position;
            Target = target;
            Velocity = Vector3.Zero;
        }

        protected abstract ISteering[] GetSteerings();

        protected virtual void OnUpdate(float elapsedTime)
        {
        }
    }
}
