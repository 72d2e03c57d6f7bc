using System.Collections.Generic;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// Sends a removed puzzle segment to the board that is winning, the playing board with the
    /// fewest blocks. That board's own segments go to the second fewest, once it holds more than
    /// three blocks a column.
    /// </summary>
    internal sealed class WinningBoardPuzzleSegmentTargeter : ISimulationTargeter
    {
        public TargetActivationType TargetActivationType
        {
            get { return TargetActivationType.OnPuzzleSegmentRemoved; }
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
            ISimulation lowestSimulation = null;
            int lowestNumberOfBlocks = int.MaxValue;
            ISimulation secondLowestSimulation = null;
            int secondLowestNumberOfBlocks = int.MaxValue;
            for (int i = 0; i < simulations.Count; i++)
            {
                ISimulation simulation = simulations[i];
                // Boards that are not playing, belong to an empty slot, or are taking rows in now
                // can neither win nor receive.
                if (simulation.SimulationState != SimulationState.Playing || simulation.Player.PlayerType == PlayerType.Empty || simulation.Board.IsAddingRows)
                {
                    continue;
                }

                int blocks = simulation.NumberOfBlocks;
                // Strict comparisons: on a tie the earlier board in the list stays lowest. A later
                // board with the same count can still become second.
                if (blocks < lowestNumberOfBlocks)
                {
                    secondLowestSimulation = lowestSimulation;
                    secondLowestNumberOfBlocks = lowestNumberOfBlocks;
                    lowestNumberOfBlocks = blocks;
                    lowestSimulation = simulation;
                }
                else if (blocks < secondLowestNumberOfBlocks)
                {
                    secondLowestSimulation = simulation;
                    secondLowestNumberOfBlocks = blocks;
                }
            }

            // No eligible board at all.
            if (lowestSimulation == null)
            {
                return null;
            }

            // Someone else is winning, so that board takes the segment, whatever the attacker
            // holds.
            if (lowestSimulation != attacker)
            {
                return lowestSimulation;
            }

            // The attacker is itself winning. Its segment goes to the runner-up only once it holds
            // more than three blocks a column. With 10 columns that means 31 blocks or more.
            if (secondLowestSimulation != null && lowestNumberOfBlocks > lowestSimulation.Board.NumberOfColumns * 3)
            {
                return secondLowestSimulation;
            }

            // Otherwise the segment goes nowhere.
            return null;
        }
    }
}
