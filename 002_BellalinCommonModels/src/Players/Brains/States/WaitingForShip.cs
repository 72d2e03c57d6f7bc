/*
 * A brain state that holds an action until it can be carried out. Enter and each Update recompute
 * completion: with no simulation or ship it finishes at once; with waitForSimulation set it raises
 * the action as input through the brain and finishes only when the returned action matches;
 * otherwise it waits for CanFire on a fire action or CanMove on any other. Update zeroes elapsed
 * time while incomplete.
 */
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Players.Brains.States
{
    class WaitingForShip : IState
    {
        private ActionType action;
        private BasePlayerBrain brain;
        private Simulations.ISimulation simulation;
        private uint tick;

        private bool isComplete;
        public bool IsComplete
        {
            get
            {
                return this.isComplete;
            }
        }

        private bool waitForSimulation;

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            this.brain = null;
            this.simulation = null;
        }

        public void Reset(BasePlayerBrain brain, Simulations.ISimulation simulation, uint tick, ActionType action,
            bool waitForSimulation)
        {
            this.brain = brain;
            // Clearing the flag on Reset keeps a reused instance from carrying over the previous
            // wait's result.
            this.isComplete = false;
            this.simulation = simulation;
            this.tick = tick;
            this.action = action;
            this.waitForSimulation = waitForSimulation;
        }

        public void Enter()
        {
            this.UpdateIsComplete();
        }

        public void Update(ref float elapsedTime)
        {
            this.UpdateIsComplete();
            if (!this.IsComplete)
            {
                elapsedTime = 0;
            }
        }

        public override string ToString()
        {
            return string.Format("WaitingForShip {0}", action);
        }

        private void UpdateIsComplete()
        {
            if (this.simulation == null || this.simulation.Ship == null)
            {
                this.isComplete = true;                
                return;
            }

            if (this.waitForSimulation)
            {
                // The input is raised again on every Update until the returned action equals the
                // requested one.
                ActionType actionType = this.brain.RaiseInputDetected(this.tick, this.action, true);
                this.isComplete = actionType == this.action;
            }
            else if (ActionType.Fire == this.action)
            {
                this.isComplete = this.simulation.Ship.CanFire;
            }
            else
            {
                this.isComplete = this.simulation.Ship.CanMove;
            }
        }
    }
}
