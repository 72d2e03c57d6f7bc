using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    /// <summary>
    /// Picks puzzles by difficulty and loads their data.
    /// </summary>
    public interface IPuzzleModeFactory
    {
        /// <summary>
        /// The caller sets the difficulty bounds on puzzleSettings first, then stores the returned
        /// ID in puzzleSettings.PuzzleId.
        /// </summary>
        int GetNextPuzzleID(IRandomHelper random, PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings);

        PuzzleData GetPuzzle(PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings);

        void PreloadPuzzle(PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings);

        void CleanCache();
    }
}
