using System.Collections.Generic;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// Sends each attacker's rows to the other playing simulations in turn, in the order of the
    /// match's list, when the attacker completes a triplet.
    /// </summary>
    internal sealed class OrderedSimulationTargeter : ISimulationTargeter
    {
        /// <summary>
        /// Index in the match's list of each attacker's last target. The next search starts one
        /// past it. Clearing it at round start and end makes each round begin just after the
        /// attacker's own slot.
        /// </summary>
        private readonly Dictionary<ISimulation, int> lastTargetIndexByAttacker = new Dictionary<ISimulation, int>();

        public TargetActivationType TargetActivationType
        {
            get { return TargetActivationType.OnTripletCompleted; }
        }

        public void Update(float elapsedTime)
        {
        }

        public void OnRoundStarted()
        {
            this.lastTargetIndexByAttacker.Clear();
        }

        public void OnRoundCompleted()
        {
            this.lastTargetIndexByAttacker.Clear();
        }

        public void OnSimulationChange(ISimulation previousSimulation, ISimulation newSimulation)
        {
            int lastTargetIndex;
            // Carries the rotation over when one simulation replaces another, so the replacement
            // goes on where the old one stopped. Nothing happens if the old one had no entry yet.
            if (previousSimulation != null && this.lastTargetIndexByAttacker.TryGetValue(previousSimulation, out lastTargetIndex))
            {
                this.lastTargetIndexByAttacker.Remove(previousSimulation);
                if (newSimulation != null)
                {
                    this.lastTargetIndexByAttacker[newSimulation] = lastTargetIndex;
                }
            }
        }

        public ISimulation GetTargetForAttack(ISimulation attacker, List<ISimulation> simulations)
        {
            int lastTargetIndex;
            if (!this.lastTargetIndexByAttacker.TryGetValue(attacker, out lastTargetIndex))
            {
                // First attack this round: start from the attacker's own slot. If the attacker is
                // not in the list, IndexOf gives -1 and the search starts at index 0.
                lastTargetIndex = simulations.IndexOf(attacker);
            }

            // Visits every slot once and ends on the start slot itself. With 4 simulations and
            // last target 2 it checks 3, 0, 1, 2. An empty list returns null.
            for (int i = 1; i <= simulations.Count; i++)
            {
                int index = (lastTargetIndex + i) % simulations.Count;
                ISimulation candidate = simulations[index];
                if (candidate != attacker && candidate.IsActivelyPlaying)
                {
                    this.lastTargetIndexByAttacker[attacker] = index;
                    return candidate;
                }
            }

            // No other simulation is actively playing.
            return null;
        }
    }
}
