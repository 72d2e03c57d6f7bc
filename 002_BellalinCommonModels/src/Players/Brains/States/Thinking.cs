/*
 * A brain state that only waits: Reset stores a duration, Enter starts counting down from it, and
 * Update consumes elapsed time, writing back the excess past zero or zero otherwise. Until Enter
 * runs, remaining time is zero, so it reads as complete.
 */
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Players.Brains.States
{
    class Thinking : IState
    {
        private float totalRunTime;
        private float remainingTime;

        public bool IsComplete
        {
            get
            {
                return this.remainingTime <= 0;
            }
        }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
        }

        public void Reset(float totalRunTime)
        {
            this.totalRunTime = totalRunTime;
            this.remainingTime = 0;
        }

        public void Enter()
        {
            this.remainingTime = this.totalRunTime;
        }

        public void Update(ref float elapsedTime)
        {
            this.remainingTime -= elapsedTime;
            if (this.remainingTime < 0)
            {
                elapsedTime = -this.remainingTime;
            }
            else
            {
                elapsedTime = 0;
            }
        }
    }
}
