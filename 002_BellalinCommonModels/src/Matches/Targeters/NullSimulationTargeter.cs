/*
 * A targeter that does nothing: TargetActivationType is None, every hook is empty, and both target
 * queries return null. SimulationTargeterFactory hands out the shared Instance for the Null type.
 * Because it keeps no state, one instance can serve every match.
 */
using Bellalin.Common.Models.Simulations;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// NullSimulationTargeter class.
    /// </summary>
    internal sealed class NullSimulationTargeter : ISimulationTargeter
    {
        #region Constructors
        /// <summary>
        /// The constructor is public, so more instances besides Instance can exist; they behave the
        /// same since the class has no state.
        /// </summary>
        public NullSimulationTargeter()
        {
        }
        #endregion
        /// <summary>
        /// The instance SimulationTargeterFactory returns for SimulationTargeterType.Null.
        /// </summary>
        public static readonly NullSimulationTargeter Instance = new NullSimulationTargeter();

        #region Properties
        /// <summary>
        /// Always None.
        /// </summary>
        public TargetActivationType TargetActivationType
        {
            get { return TargetActivationType.None; }
        }

        #endregion

        #region Update

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        public void Update(float elapsedTime)
        {
        }
        #endregion

        #region OnRoundStarted

        /// <summary>
        /// Empty hook.
        /// </summary>
        public void OnRoundStarted()
        {
        }
        #endregion

        #region OnRoundCompleted

        /// <summary>
        /// Empty hook.
        /// </summary>
        public void OnRoundCompleted()
        {
        }
        #endregion

        #region OnSimulationChange

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Doesn't need anything")]
        public void OnSimulationChange(ISimulation previousSimulation, ISimulation newSimulation)
        {
        }
        #endregion

        #region GetAttackerFor

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Doesn't need anything")]
        public ISimulation GetAttackerFor(ISimulation victim, List<ISimulation> simulations)
        {
            return null;
        }
        #endregion

        #region GetTargetForAttack

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Doesn't need anything")]
        public ISimulation GetTargetForAttack(ISimulation attacker, List<ISimulation> simulations)
        {
            return null;
        }
        #endregion
    }
}
