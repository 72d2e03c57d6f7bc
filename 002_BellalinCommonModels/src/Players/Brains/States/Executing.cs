/*
 * A brain state that reports an action as input on entry and then holds for a set time. Reset
 * stores the brain, tick, action and wait; Enter raises the input and starts the countdown; Update
 * spends elapsed time against it and writes back through the ref parameter the part not used.
 * After GCFlush drops the brain, entering logs a warning and does nothing.
 */
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Players.Brains.States
{
    class Executing : IState
    {
        private BasePlayerBrain brain;
        private uint tick;
        private ActionType action;
        private float timeToWait;
        private float remainingTime;
        private string id;

        public bool IsComplete
        {
            get
            {
                // Remaining time is zero after Reset, so the state reads complete until Enter
                // loads the wait.
                return this.remainingTime <= 0;
            }
        }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            this.brain = null;
        }

        public void Reset(BasePlayerBrain brain, uint tick, ActionType action, float timeToWait)
        {
            this.brain = brain;
            this.id = brain.Id;
            this.tick = tick;
            this.action = action;
            this.timeToWait = timeToWait;
            this.remainingTime = 0;
        }

        public void Enter()
        {
            if (this.brain == null)
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Brains, "Attempting to enter Executing without a brain");
                return;
            }

            this.remainingTime = this.timeToWait;
            this.brain.RaiseInputDetected(this.tick, this.action, false);
        }

        public void Update(ref float elapsedTime)
        {
            // Example: with 0.1 remaining and 0.25 elapsed, remaining becomes -0.15 and
            // elapsedTime is set to 0.15; with 0.3 remaining it becomes 0.05 and elapsedTime is
            // set to 0.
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

        public override string ToString()
        {
            return string.Format("Executing {0} at {1}", action, tick);
        }
    }
}
