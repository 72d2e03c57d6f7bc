using System.Collections.Generic;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// Picks the simulation that a player's attacks go to.
    /// </summary>
    public interface ISimulationTargeter
    {
        /// <summary>
        /// Tells the match which event sends an attack: a completed triplet or a removed puzzle
        /// segment in the targeters here.
        /// </summary>
        TargetActivationType TargetActivationType { get; }

        void Update(float elapsedTime);

        void OnRoundStarted();

        void OnRoundCompleted();

        void OnSimulationChange(ISimulation previousSimulation, ISimulation newSimulation);

        /// <summary>
        /// May return null when no simulation can take the attack.
        /// </summary>
        ISimulation GetTargetForAttack(ISimulation attacker, List<ISimulation> simulations);
    }
}
