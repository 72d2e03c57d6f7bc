/*
 * Turns input events into queued actions for a human player's ship, for both local and network
 * players, and runs two timers in Think. One timer makes a local player a robot after too long
 * without input; the other offers a hint after a quiet spell. Input is accepted only from the
 * player's own or linked controller. Network input may carry several flags at once, and each one
 * is queued; local input queues only the first match in a fixed order.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Players.Brains
{
    /// <summary>
    /// Brain for local/network players.
    /// </summary>
    internal class LocalBrain : BasePlayerBrain
    {
        /// <summary>
        /// Checked only for network input, where each matching movement flag is queued in this
        /// order.
        /// </summary>
        private static readonly ActionType[] MovementTypes =
        {
            ActionType.MoveShipLeft,
            ActionType.MoveShipRight,
            ActionType.SnapLeft,
            ActionType.SnapRight
        };

        private readonly IInputManager inputManager;
        private readonly LocalPlayerSettings localPlayerSettings;
        private float timeSinceLastInput;
        private float timeTillHint;

        public LocalBrain(IPlayer player, IInputManager inputManager, LocalPlayerSettings localPlayerSettings) 
            : base(player)
        {
            this.inputManager = inputManager;
            this.localPlayerSettings = localPlayerSettings;
            // The handler stays attached until Dispose removes it.
            this.inputManager.InputDetected += OnInputDetected;
        }

        public override void SetSimulation(ISimulation simulation, int? position)
        {
            this.Simulation = simulation;
            // A ship is added only when the simulation is not already actively playing; the idle
            // timer restarts either way.
            if(!this.Simulation.IsActivelyPlaying)
            {
                this.Simulation.AddShip(position.HasValue ? position.Value : -1);
            }
            this.timeSinceLastInput = 0;
        }

        public override void Think(float elapsedTime)
        {
            // Queued actions advance every frame, before the timers, whatever the game state.
            this.StateManager.Update(elapsedTime);


            // The idle timer grows only while the setting is on and play is active; once past
            // TimeTillRevertToRobot, a Local player is made a robot, and in any other state the
            // timer resets.
            if(localPlayerSettings.ShouldRevertToRobot && Simulation.IsActivelyPlaying)
            {
                timeSinceLastInput += elapsedTime;
                if(timeSinceLastInput > localPlayerSettings.TimeTillRevertToRobot && this.Player.PlayerType == PlayerType.Local)
                {
                    this.Player.MakeRobot();
                }
            }
            else
            {
                timeSinceLastInput = 0;
            }

            // The hint timer resets after each hint, so without a resetting input, hints repeat
            // every TimeTillHint seconds of active play.
            if(Simulation.IsActivelyPlaying && Simulation.AreHintsEnabled)
            {
                timeTillHint += elapsedTime;
                if(timeTillHint > localPlayerSettings.TimeTillHint)
                {
                    timeTillHint = 0;
                    Simulation.OfferHint();
                }
            }
            else
            {
                timeTillHint = 0;                
            }
        }

        /// <summary>
        /// Only detaches the input handler; no other state is released.
        /// </summary>
        protected override void Dispose(bool isBeforeFinalize)
        {
            this.inputManager.InputDetected -= OnInputDetected;
        }

        private void OnInputDetected(object sender, InputEventArgs e)
        {
            // Ignored unless the event's controller, or that controller's linked controller, is
            // this player's controller.
            if (!this.Player.LocalController.Equals(e.Controller) && !this.Player.LocalController.Equals(e.Controller.LinkedController))
            {
                return;
            }

            if (!this.Player.PlayerType.IsHuman())
            {
                return;
            }
            
            // Network players skip the CanTakeInput and already-handled checks, but every player
            // needs a simulation.
            if (this.Simulation == null || ((!this.Simulation.CanTakeInput || e.IsHandled) && this.Player.PlayerType != PlayerType.Network))
            {
                return;
            }

            var actionType = e.InputType;
            var isNetwork = this.Player.PlayerType == PlayerType.Network;
            // Column flags 1 to 7 map to indices 0 to 6 and default to 0; firing counts only while
            // Playing unless the player is networked, and both timers reset.
            if (actionType.Matches(ActionType.ActOnColumn))
            {
                int numberOfColumns = this.Simulation.Board.NumberOfColumns;
                int column = 0;
                switch(actionType & ActionType.ActOnColumn)
                {
                    case ActionType.ActOnColumn1:
                        column = 0;
                        break;
                    case ActionType.ActOnColumn2:
                        column = 1;
                        break;
                    case ActionType.ActOnColumn3:
                        column = 2;
                        break;
                    case ActionType.ActOnColumn4:
                        column = 3;
                        break;
                    case ActionType.ActOnColumn5:
                        column = 4;
                        break;
                    case ActionType.ActOnColumn6:
                        column = 5;
                        break;
                    case ActionType.ActOnColumn7:
                        column = 6;
                        break;
                }
                EnqueueSeekAndDestroy(column, numberOfColumns, (this.Simulation.SimulationState == SimulationState.Playing || isNetwork) && actionType.Matches(ActionType.Fire), actionType.Matches(ActionType.FireAndMiss), actionType.Matches(ActionType.FireAndWhiff), isNetwork, e.Tick);
                this.timeSinceLastInput = 0;
                this.timeTillHint = 0;
            }
            else
            {
                // One network event can carry several flags; each matching movement, fire and
                // reset is queued with the event's tick, and a bare None is queued too.
                if (isNetwork)
                {
                    this.timeSinceLastInput = 0;
                    this.timeTillHint = 0;
                    for (int i = 0; i < MovementTypes.Length; ++i)
                    {
                        if (actionType.Matches(MovementTypes[i]))
                        {
                            EnqueueMove(e.Tick, MovementTypes[i]);
                        }
                    }
                    if (actionType.Matches(ActionType.Fire))
                    {
                        EnqueueFire(e.Tick);
                    }

                    if (actionType.Matches(ActionType.ResetPuzzle))
                    {
                        this.EnqueueAction(e.Tick, ActionType.ResetPuzzle, e.InputConstraint);
                    }
                    if (ActionType.None == actionType)
                    {
                        this.EnqueueAction(e.Tick, ActionType.None, e.InputConstraint);
                    }
                }
                else
                {
                    // Any local input resets the idle timer, but only firing resets the hint
                    // timer.
                    this.timeSinceLastInput = 0;
                    if(actionType.Matches(ActionType.Fire))
                    {
                        this.timeTillHint = 0;
                    }

                    // Only the first match is queued, in the order fire, move right, move left,
                    // snap right, snap left; anything else is queued as given.
                    if (actionType.Matches(ActionType.Fire))
                    {
                        EnqueueFire(e.Tick);
                    }
                    else if (actionType.Matches(ActionType.MoveShipRight))
                    {
                        EnqueueMove(e.Tick, ActionType.MoveShipRight);
                    }
                    else if (actionType.Matches(ActionType.MoveShipLeft))
                    {
                        EnqueueMove(e.Tick, ActionType.MoveShipLeft);
                    }
                    else if (actionType.Matches(ActionType.SnapRight))
                    {
                        EnqueueMove(e.Tick, ActionType.SnapRight);
                    }
                    else if (actionType.Matches(ActionType.SnapLeft))
                    {
                        EnqueueMove(e.Tick, ActionType.SnapLeft);
                    }
                    else
                    {
                        this.EnqueueAction(e.Tick, actionType, e.InputConstraint);
                    }
                }
            }
        }
    }
}
