/*
 * Moves a ship to a target column and then optionally fires once, by running a chain of pooled
 * substates. Reset stores the target and maps the fire flags to a single action, and Enter runs
 * Update with zero time so the first step starts at once. Each step from AdvanceState pairs a
 * WaitingForShip state, entered immediately, with an Executing state queued in nextState. Update
 * promotes the queued state when the current one completes and calls AdvanceState again once both
 * are done. Steps repeat one move or snap at a time until the ship reaches the column; then the
 * fire action runs and the state completes.
 */
namespace Bellalin.Common.Models.Players.Brains.States
{
    using System;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Pooling;
    using Bellalin.Common.Models.States;

    internal class SeekAndDestroy : IState
    {
        private BasePlayerBrain brain;

        private Simulations.ISimulation simulation;

        private uint tick;

        private int destinationColumn;

        private int numberOfColumns;

        private bool isFromNetwork;

        private ActionType fireAction;

        private bool useSnapIfAvailable;

        /// <summary>
        /// Holds the running substate, while nextState is the one that takes over when it
        /// completes, so at most two substates are owned at a time.
        /// </summary>
        private IState currentState;

        private IState nextState;

        public bool IsComplete { get; private set; }

        public bool SkipFlush { get; set; }

        /// <summary>
        /// Drops the brain and simulation references and flushes any owned substates, so that none
        /// of them keeps its own references either.
        /// </summary>
        public void GCFlush()
        {
            this.brain = null;
            this.simulation = null;
            if (this.currentState != null)
            {
                this.currentState.GCFlush();
                this.currentState = null;
            }
            if (this.nextState != null)
            {
                this.nextState.GCFlush();
                this.nextState = null;
            }
        }

        public void Reset(BasePlayerBrain brain, Simulations.ISimulation simulation, int destinationColumn, int numberOfColumns, bool isFromNetwork, bool fire, bool fireAndMiss, bool fireAndWhiff, bool useSnapIfAvailable, uint tick)
        {
            this.brain = brain;
            this.tick = tick;
            this.simulation = simulation;
            this.destinationColumn = destinationColumn;
            this.numberOfColumns = numberOfColumns;
            this.isFromNetwork = isFromNetwork;
            // When fire is false the action is None whatever the other flags say. With fire set,
            // fireAndMiss wins over fireAndWhiff, and only when both are false is the action
            // VoluntaryFire.
            this.fireAction = fire ? ActionType.VoluntaryFire : ActionType.None;
            if (fire)
            {
                if (fireAndMiss)
                {
                    this.fireAction = ActionType.IntentionalMiss;
                }
                else if (fireAndWhiff)
                {
                    this.fireAction = ActionType.FireAndWhiff;
                }
            }
            this.useSnapIfAvailable = useSnapIfAvailable;
            // Clearing IsComplete lets a reused instance run its sequence again.
            this.IsComplete = false;
        }

        public void Enter()
        {
            // Zero time lets Update build and enter the first substate without advancing it, and
            // the loop then stops at the time check.
            float dt = 0;
            this.Update(ref dt);
        }

        public void Update(ref float elapsedTime)
        {
            // Each pass either advances the current substate, promotes the queued one, or asks
            // AdvanceState for the next step. The loop ends when the sequence completes, or when
            // no time is left and a substate is still running. A waiting state such as
            // WaitingForSimulation zeroes elapsedTime while it is blocked, and that is what ends
            // the loop.
            while (!this.IsComplete)
            {
                if (this.currentState != null)
                {
                    this.currentState.Update(ref elapsedTime);
                    if (this.currentState.IsComplete)
                    {
                        // The finished substate is flushed before the queued one replaces it. If
                        // nothing is queued, currentState becomes null and AdvanceState picks the
                        // next step below.
                        this.currentState.GCFlush();
                        this.currentState = this.nextState;
                        if (this.nextState != null)
                        {
                            this.nextState.Enter();
                            this.nextState = null;
                            // continue hands the newly entered substate the time that remains in
                            // this same call.
                            continue;
                        }
                    }
                }

                if (this.currentState == null)
                {
                    this.AdvanceState();
                }
                else if (elapsedTime <= 0)
                {
                    break;
                }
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
            return string.Format("SeekAndDestroy to {0} fire {1} at {2}", this.destinationColumn, this.fireAction, this.tick);
        }

        /// <summary>
        /// Picks one action from the ship's current column: a move or snap while the ship is away
        /// from destinationColumn, then the fire action once, then completion.
        /// </summary>
        private void AdvanceState()
        {
            if (this.simulation == null)
            {
                this.IsComplete = true;
                return;
            }

            var currentColumn = this.simulation.Ship.Column;
            var distance = Math.Abs(this.destinationColumn - currentColumn);
            var movementDirection = (int)Math.Sign(this.destinationColumn - currentColumn);
            
            // With snapping on, a target more than half the row away reverses the direction.
            // Example: with 6 columns, the ship at 1 and the target at 5, the distance is 4, which
            // is more than 3, so the direction becomes -1.
            if (this.useSnapIfAvailable && distance > this.numberOfColumns / 2.0)
            {
                movementDirection = movementDirection * -1;
            }

            var moveAction = movementDirection > 0 ? ActionType.MoveRight : ActionType.MoveLeft;
            if (currentColumn != this.destinationColumn)
            {
                ActionType action;
                // SnapLeft is chosen when the target is column 0 and the ship is not at column 1,
                // or when the ship is in the last column heading right; SnapRight mirrors this. In
                // the example above the target is 5, which equals 6 - 1, and the ship at 1 is not
                // at 4, so SnapRight is chosen.
                if (this.useSnapIfAvailable && 
                        ((this.destinationColumn == 0 && currentColumn != 1) ||
                        (currentColumn == this.numberOfColumns - 1 && movementDirection == 1)))
                {
                    action = ActionType.SnapLeft;
                }
                else if (
                        this.useSnapIfAvailable &&
                        ((this.numberOfColumns - 1 == this.destinationColumn && currentColumn != this.numberOfColumns - 2) ||
                        (currentColumn == 0 && movementDirection == -1)))
                {
                    action = ActionType.SnapRight;
                }
                else
                {
                    action = moveAction;
                }

                // WaitingForShip is entered now, and Executing waits in nextState with the brain's
                // delay for this action. Update starts it once the wait completes.
                this.currentState = PoolManager.GetNewWaitingForShip(this.brain, this.simulation, tick, action, this.isFromNetwork);
                this.currentState.Enter();
                this.nextState = PoolManager.GetNewExecuting(this.brain, this.tick, action, this.brain.GetDelayTime(action));
            }
            else if (this.fireAction != ActionType.None)
            {
                this.currentState = PoolManager.GetNewWaitingForShip(this.brain, this.simulation, this.tick, this.fireAction, this.isFromNetwork);
                this.currentState.Enter();
                this.nextState = PoolManager.GetNewExecuting(this.brain, this.tick, this.fireAction, this.brain.GetDelayTime(this.fireAction));
                // Clearing fireAction limits the shot to one: the next call sees None and marks
                // the state complete.
                this.fireAction = ActionType.None;
            }
            else
            {
                this.IsComplete = true;
            }
        }
    }
}
