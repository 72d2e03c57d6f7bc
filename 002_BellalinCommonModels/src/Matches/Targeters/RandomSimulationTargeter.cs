/*
 * Picks an attack target at random from the other simulations that are actively playing. It keeps
 * no state between calls apart from the random helper, so Update and the round and
 * simulation-change hooks are empty.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// Sends each attacker's rows to one of the other playing simulations, picked at random, when
    /// the attacker completes a triplet.
    /// </summary>
    internal sealed class RandomSimulationTargeter : ISimulationTargeter
    {
        private readonly IRandomHelper random;

        public RandomSimulationTargeter(IRandomHelper random)
        {
            this.random = random;
        }

        public TargetActivationType TargetActivationType
        {
            get { return TargetActivationType.OnTripletCompleted; }
        }

        public void Update(float elapsedTime)
        {
        }

        public void OnRoundStarted()
        {
        }

        public void OnRoundCompleted()
        {
        }

        public void OnSimulationChange(ISimulation previousSimulation, ISimulation newSimulation)
        {
        }

        public ISimulation GetTargetForAttack(ISimulation attacker, List<ISimulation> simulations)
        {
            // FindAll builds a new list, so the caller's list is not changed. It drops the
            // attacker and any simulation not actively playing; for example, four simulations with
            // one idle leave two candidates.
            List<ISimulation> candidates = simulations.FindAll(candidate => candidate != attacker && candidate.IsActivelyPlaying);
            // With no candidates, null is returned before Next is called. Otherwise the result of
            // Next(Count) is used as the index, so it must fall from 0 to Count - 1.
            return candidates.Count == 0 ? null : candidates[this.random.Next(candidates.Count)];
        }
    }
}
