/*
 * A substate that blocks until a simulation can take input under a chosen constraint. IsComplete
 * is worked out on each read instead of being stored. While it is false, Update sets the caller's
 * elapsed time to zero, so a caller that loops on the remaining time, such as SeekAndDestroy,
 * stops for that update.
 */
namespace Bellalin.Common.Models.Players.Brains.States
{
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.States;

    internal class WaitingForSimulation : IState
    {
        private Simulations.ISimulation simulation;

        private InputConstraint inputConstraint;

        public bool IsComplete 
        { 
            // A null simulation counts as complete. Otherwise CanTakeInput must hold, and
            // BoardEmpty, NotAnimating and NotAnimatingBoard each add one further check. Any other
            // constraint needs CanTakeInput alone.
            get
            {
                if (this.simulation == null)
                {
                    return true;
                }

                var ret = this.simulation.CanTakeInput;
                if (ret)
                {
                    switch (this.inputConstraint)
                    {
                        case InputConstraint.BoardEmpty:
                            ret = !this.simulation.IsClearing;
                            break;
                        case InputConstraint.NotAnimating:
                            ret = !this.simulation.IsAnimating;
                            break;
                        case InputConstraint.NotAnimatingBoard:
                            ret = !this.simulation.Board.IsAddingRows && 
                                    (this.simulation.SimulationState != Simulations.SimulationState.Configuring);
                            break;
                    }
                }

                return ret;
            }
        }

        public bool SkipFlush { get; set; }

        /// <summary>
        /// This only drops the simulation reference, after which IsComplete reports true.
        /// </summary>
        public void GCFlush()
        {
            this.simulation = null;
        }

        public void Reset(Simulations.ISimulation simulation, InputConstraint inputConstraint)
        {
            this.simulation = simulation;
            this.inputConstraint = inputConstraint;
        }

        public void Enter()
        {
        }

        public void Update(ref float elapsedTime)
        {
            if (!this.IsComplete)
            {
                elapsedTime = 0;
            }
        }

        /// <summary>
        /// The to string.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string ToString()
        {
            return string.Format("WaitingForSimulation {0}", this.simulation.Slot);
        }
    }
}
