/*
 * Abstract base for a player's decision maker. It holds the player and a queue of pooled states in
 * its own StateManager. Subclasses implement SetSimulation and Think, and use the protected
 * Enqueue helpers to queue waiting and executing states for actions, moves, fire and column
 * seeking. Simulation must be assigned before those helpers run, because they pass it to the pool
 * and random movement reads its board. Network players get extra waiting states, and their queue
 * is kept across a respawn clear.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Players.Brains
{
    public abstract class BasePlayerBrain : IPlayerBrain, IDisposable
    {
        /// <summary>
        /// Each brain gets its own StateManager. Simulation stays unset until a subclass assigns
        /// it, usually in SetSimulation.
        /// </summary>
        protected BasePlayerBrain(IPlayer player)
        {
            this.Player = player;
            this.StateManager = new StateManager<IState>();
        }

        /// <summary>
        /// The id is the player's CharacterIndex as text, so two brains for the same character
        /// index share an id.
        /// </summary>
        public string Id
        {
            get { return this.Player.CharacterIndex.ToString(); }
        }

        internal StateManager<IState> StateManager { get; private set; }

        protected IPlayer Player { get; private set; }
        protected ISimulation Simulation { get; set; }

        public abstract void SetSimulation(ISimulation simulation, int? position);
        public abstract void Think(float elapsedTime);

        /// <summary>
        /// Passes the input straight to the player, along with the testingOnly flag, and returns
        /// whatever action the player reports.
        /// </summary>
        public ActionType RaiseInputDetected(uint tick, ActionType action, bool testingOnly)
        {
            return this.Player.TakeAction(tick, action, testingOnly);
        }

        /// <summary>
        /// A full clear always empties the queued states. A respawn clear skips network players, so
        /// their pending states survive the respawn.
        /// </summary>
        public virtual void Clear(bool clearForRespawn)
        {
            if (!clearForRespawn || this.Player.PlayerType != PlayerType.Network)
            {
                this.StateManager.Clear();
            }
        }

        public virtual void OnBeforeDoubleShotSecondShotFired(ISimulation simulation, int columnIndex)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Used as the delay for every executing state queued here. The default of zero means no
        /// delay; override it to add a delay per action.
        /// </summary>
        public virtual float GetDelayTime(ActionType action)
        {
            return 0.0f;
        }

        protected virtual void Dispose(bool isBeforeFinalize)
        {
        }

        /// <summary>
        /// Network players first queue a wait for the simulation with the given constraint, then a
        /// wait for the ship unless the action is None, and finally the executing state. For other
        /// players only the executing state is queued, and inputConstraint goes unused.
        /// </summary>
        protected void EnqueueAction(uint tick, ActionType actionType, InputConstraint inputConstraint)
        {
            if (this.Player.PlayerType == PlayerType.Network)
            {
                this.StateManager.Enqueue(PoolManager.GetNewWaitingForSimulation(this.Simulation, inputConstraint));
                if (actionType != ActionType.None)
                {
                    this.StateManager.Enqueue(PoolManager.GetNewWaitingForShip(this, this.Simulation, tick, actionType, true));
                }
            }

            this.StateManager.Enqueue(PoolManager.GetNewExecuting(this, tick, actionType, GetDelayTime(actionType)));
        }

        protected void EnqueueMove(uint tick, ActionType movementType)
        {
            // The wait-for-ship state is queued before the executing state so the move runs only
            // after that wait. Its network flag comes from the player type.
            this.StateManager.Enqueue(PoolManager.GetNewWaitingForShip(this, this.Simulation, tick, movementType, this.Player.PlayerType == PlayerType.Network));
            this.StateManager.Enqueue(PoolManager.GetNewExecuting(this, tick, movementType, GetDelayTime(movementType)));
        }

        protected void EnqueueFire(uint tick)
        {
            this.StateManager.Enqueue(PoolManager.GetNewWaitingForShip(this, this.Simulation, tick, ActionType.Fire, this.Player.PlayerType == PlayerType.Network));
            this.StateManager.Enqueue(PoolManager.GetNewExecuting(this, tick, ActionType.Fire, GetDelayTime(ActionType.Fire)));
        }

        protected void EnqueueSeekAndDestroy(int destinationColumn, int numberOfColumns, bool fire, bool fireAndMiss, bool fireAndWhiff, bool useSnapIfAvailable, uint tick = 0)
        {
            // Queues one seek-and-destroy state. The default tick of 0 is passed through
            // unchanged.
            this.StateManager.Enqueue(PoolManager.GetNewSeekAndDestroy(this, this.Simulation, destinationColumn, numberOfColumns, this.Player.PlayerType == PlayerType.Network, fire, fireAndMiss, fireAndWhiff, useSnapIfAvailable, tick));
        }

        protected void EnqueueNewRandomColumnMovement(Random random, int initialColumnIndex, float firstRandomMovementProbability, float secondaryRandomMovementProbability, bool useSnapIfAvailable, uint tick = 0)
        {
            // NextDouble returns a value in [0, 1). A probability of 0 therefore never moves and 1
            // always moves; with 0.3 a movement starts about 30% of the time.
            if (random.NextDouble() >= firstRandomMovementProbability)
            {
                return;
            }

            DoRandomMovement(random, initialColumnIndex, secondaryRandomMovementProbability, useSnapIfAvailable, tick);
        }

        /// <summary>
        /// Needs at least two columns, or the retry loop cannot find a column different from the
        /// start. Each further hop starts from the column just chosen, so with a secondary
        /// probability of 0.5 a second hop follows half the time, a third a quarter of the time,
        /// and so on.
        /// </summary>
        private void DoRandomMovement(Random random, int initialColumnIndex, float secondaryRandomMovementProbability, bool useSnapIfAvailable, uint tick)
        {
            int destinationColumn;
            do
            {
                destinationColumn = random.Next(this.Simulation.Board.NumberOfColumns);
            } while (destinationColumn == initialColumnIndex);

            this.EnqueueSeekAndDestroy(destinationColumn, this.Simulation.Board.NumberOfColumns, false, false, false, useSnapIfAvailable, tick);
            if (random.NextDouble() < secondaryRandomMovementProbability)
            {
                this.DoRandomMovement(random, destinationColumn, secondaryRandomMovementProbability, useSnapIfAvailable, tick);
            }
        }
    }
}
