using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// Gives every board of a tug of war match the same puzzles in the same order: the puzzle ids
    /// that the session keeps in the puzzle settings, counted from the puzzle floor.
    /// </summary>
    public class TugOfWarPuzzleManager
    {
        private readonly IRandomHelper random = new RandomHelper();

        /// <summary>
        /// The puzzle at a position of the round. A position past the ids known so far draws new
        /// ids and keeps them, as the session does when a board nears the end of the list.
        /// </summary>
        public int GetPuzzleId(int index, IPuzzleModeFactory puzzleModeFactory)
        {
            PuzzleSettings puzzleSettings = Game.Settings.PuzzleSettings;
            int position = index - puzzleSettings.PuzzleFloor;
            if (position < 0)
            {
                position = 0;
            }

            while (position >= puzzleSettings.AllPuzzleIds.Count)
            {
                ConfigurationModifierSettings modifierSettings = Game.Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                puzzleSettings.AllPuzzleIds.Add(puzzleModeFactory.GetNextPuzzleID(this.random, puzzleSettings, modifierSettings));
                puzzleSettings.IncrementPuzzleDifficulty();
            }

            return puzzleSettings.AllPuzzleIds[position];
        }

        public PuzzleSettings GetPuzzleSettings(int puzzleId)
        {
            PuzzleSettings puzzleSettings = Game.Settings.PuzzleSettings;
            return new PuzzleSettings(puzzleId, puzzleSettings.MinimumPuzzleDifficulty, puzzleSettings.MaximumPuzzleDifficulty, puzzleSettings.PuzzleFormat);
        }
    }
}
