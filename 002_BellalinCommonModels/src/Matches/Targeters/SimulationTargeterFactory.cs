/*
 * Picks a targeter from MatchModeSettings.SimulationTargeterType. It returns the shared null
 * targeter, a new random targeter, or a new WinningBoardPuzzleSegmentTargeter. Any other value
 * throws ArgumentException.
 */
using System;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// SimulationTargeterFactory class.
    /// </summary>
    public sealed class SimulationTargeterFactory
    {
        #region Fields

        /// <summary>
        /// One static IRandomHelper shared by every random targeter this factory creates.
        /// </summary>
        private static IRandomHelper random = new RandomHelper();

        #endregion

        #region Methods

        #region GetSimulationTargeter

        public static ISimulationTargeter GetSimulationTargeter(ISettings settings)
        {
            SimulationTargeterType type = settings.MatchModeSettings.SimulationTargeterType;

            switch (type)
            {
                case SimulationTargeterType.Null:
                    return NullSimulationTargeter.Instance;
                case SimulationTargeterType.Random:
                    // Every Random targeter gets the same shared IRandomHelper.
                    return new RandomSimulationTargeter(random);
                case SimulationTargeterType.NewPuzzleSegmentToLowestNumberOfBoards:
                    return new WinningBoardPuzzleSegmentTargeter();
                default:
                    // Also reached by any enum value without a case here.
                    throw new ArgumentException("Invalid targeter type");
            }
        }
        #endregion
        #endregion
    }
}
