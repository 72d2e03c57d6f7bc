/*
 * Base for timed animation states driven by simple physics. A subclass calls Reset with a run time
 * and sets the starting motion, and Enter starts the countdown. Each Update integrates position,
 * velocity and rotation, calls the OnUpdate hook and consumes all elapsed time. The state is
 * complete once the countdown reaches zero or below, so it only runs if entered after Reset.
 */
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.States
{
    internal abstract class PhysicsBasedState : IState
    {
        private float runTime;
        private float timeRemaining;

        #region Members

        protected Vector3 Position
        {
            get;
            set;
        }

        protected Vector3 Velocity
        {
            get;
            set;
        }

        protected Vector3 Acceleration
        {
            get;
            set;
        }

        protected float Rotation
        {
            get;
            set;
        }

        protected float Torque
        {
            get;
            set;
        }

        #endregion

        #region IState Members

        public bool IsComplete
        {
            // Example: runTime 1 with updates of 0.4 leaves 0.6, then 0.2, then -0.2, completing
            // on the third update. Because Update consumes all the time, that 0.2 overshoot is not
            // handed to a following state.
            get { return timeRemaining <= 0; }
        }

        public bool SkipFlush
        {
            get;
            set;
        }

        public virtual void GCFlush()
        {
        }

        public void Enter()
        {
            timeRemaining = runTime;
        }

        public void Update(ref float elapsedTime)
        {
            timeRemaining -= elapsedTime;

            // Position moves with the velocity from before this update's acceleration is applied.
            Position += Velocity * elapsedTime;
            Velocity += Acceleration * elapsedTime;

            Rotation += Torque * elapsedTime;

            // Called after integration, so subclasses see this update's position, velocity and
            // rotation.
            OnUpdate(elapsedTime);

            // Consume the whole elapsed time since it all goes into updating these physics based states.
            elapsedTime = 0;
        }

        #endregion

        protected virtual void Reset(float runTime)
        {
            this.runTime = runTime;

            // Zero reads as complete until Enter copies runTime in.
            timeRemaining = 0;

            Position = Vector3.Zero;
            Velocity = Vector3.Zero;
            Acceleration = Vector3.Zero;

            Rotation = 0;
            Torque = 0;
        }

        /// <summary>
        /// Hook for subclasses to apply the integrated values; the base does nothing.
        /// </summary>
        protected virtual void OnUpdate(float elapsedTime)
        {
        }
    }
}
