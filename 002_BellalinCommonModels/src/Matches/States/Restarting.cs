/*
 * Match state that waits a fixed time and then sets up a new round, optionally starting it at
 * once. Enter starts the countdown and, when asked, resets every simulation's state, score and
 * player match stats. Each Update subtracts the frame time and, once the time has run out, calls
 * the match's round setup. The match reference is dropped by GCFlush.
 */
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Matches.States
{
    #region Restarting Class

    internal class Restarting : IState
    {
        #region Fields

        private IMatch match;
        private float runTime;
        private bool resetStats;
        private bool startAfterSetup;

        /// <summary>
        /// Counts down from runTime and is set only in Enter. Before Enter it is zero, so
        /// IsComplete already reads true.
        /// </summary>
        private float timeRemaining;

        #endregion

        #region Initialization

        /// <summary>
        /// Creates a new instance of Restarting with the specified parameters.
        /// </summary>
        public Restarting(IMatch match, float runTime, bool resetStats, bool startAfterSetup)
        {
            this.match = match;
            this.runTime = runTime;
            this.resetStats = resetStats;
            this.startAfterSetup = startAfterSetup;
        }

        #endregion

        #region Public Properties

        public bool IsComplete
        {
            get
            {
                // Example: runTime 2 with updates of 1.5 and 0.6 leaves 0.5 and then -0.1, so
                // completion comes on the second update.
                return timeRemaining <= 0;
            }
        }

        public bool SkipFlush { get; set; }

        #endregion

        #region Public Methods
        public void GCFlush()
        {
            match = null;
        }

        #endregion

        #region Private Methods

        public void Enter()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Match, "Restarting");

            timeRemaining = runTime;

            if (resetStats)
            {
                foreach (ISimulation simulation in match.Simulations)
                {
                    // With stats reset, every simulation is marked Defeated before the next round
                    // is set up.
                    simulation.SimulationState = SimulationState.Defeated;
                    simulation.ResetScore();
                    
                    // Empty slots have no player, so only their simulation is reset.
                    if(simulation.Player != null)
                    {
                        simulation.Player.Stats.ResetMatchStats();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the state
        /// </summary>
        public void Update(ref float elapsedTime)
        {
            timeRemaining -= elapsedTime;
            if (IsComplete)
            {
                match.SetupRound();
                if (startAfterSetup)
                {
                    match.StartRound();
                }
            }
            // All of the frame's time is consumed whether or not the countdown finished, so later
            // code sees none left in this update.
            elapsedTime = 0;
        }

        #endregion
    }

    #endregion
}
