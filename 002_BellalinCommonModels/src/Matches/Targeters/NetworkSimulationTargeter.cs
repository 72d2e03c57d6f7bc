/*
 * Wraps another targeter and forwards updates, round and simulation hooks and target queries only
 * while IsLocalPlayerHost is true. Otherwise the hooks do nothing and GetTargetForAttack returns
 * null. The inner targeter is set through the write-only SimulationTargeter property and starts
 * null. It must be set before TargetActivationType is read, or before any call made while
 * IsLocalPlayerHost is true.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Simulations;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// Targeter for AI and clients during networked games
    /// In a networked game, network clients do not directly calculate AI
    /// or targeting decisions while the host does directly
    /// </summary>
    public class NetworkSimulationTargeter : ISimulationTargeter
    {
        #region Constructors

        public NetworkSimulationTargeter()
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// Null until SimulationTargeter is assigned.
        /// </summary>
        private ISimulationTargeter simulationTargeter;

        #endregion

        #region Properties

        /// <summary>
        /// Defaults to false, so a new instance forwards nothing until this is set.
        /// </summary>
        public bool IsLocalPlayerHost { get; set; }

        #endregion

        #region TargetActivationType

        public TargetActivationType TargetActivationType
        {
            // Read from the inner targeter whatever the host flag says, so it needs the inner
            // targeter even on clients.
            get { return simulationTargeter.TargetActivationType; }
        }

        #endregion

        #region SimulationTargeter

        public ISimulationTargeter SimulationTargeter
        {
            // Write-only; assigning null puts back the state before the inner targeter was set.
            set { simulationTargeter = value; }
        }

        #endregion

        #region Update

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        public void Update(float elapsedTime)
        {
            // Clients skip the update, so the inner targeter's state advances only on the host.
            if (IsLocalPlayerHost)
            {
                simulationTargeter.Update(elapsedTime);
            }
        }
        #endregion

        #region OnRoundStarted

        public void OnRoundStarted()
        {
            // Round start is forwarded only on the host.
            if (IsLocalPlayerHost)
            {
                simulationTargeter.OnRoundStarted();
            }
        }
        #endregion

        #region OnRoundCompleted

        public void OnRoundCompleted()
        {
            // Round completion is forwarded only on the host.
            if (IsLocalPlayerHost)
            {
                simulationTargeter.OnRoundCompleted();
            }
        }
        #endregion

        #region OnSimulationChange

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Doesn't need anything")]
        public void OnSimulationChange(ISimulation previousSimulation, ISimulation newSimulation)
        {
            // Simulation changes are forwarded only on the host.
            if (IsLocalPlayerHost)
            {
                simulationTargeter.OnSimulationChange(previousSimulation, newSimulation);
            }
        }
        #endregion

        #region GetTargetForAttack

        public ISimulation GetTargetForAttack(ISimulation attacker, List<ISimulation> simulations)
        {
            if (IsLocalPlayerHost)
            {
                return simulationTargeter.GetTargetForAttack(attacker, simulations);
            }

            // Clients always get null here and never consult the inner targeter.
            return null;
        }

        #endregion
    }
}
