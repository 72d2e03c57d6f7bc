using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// Gives every board of a tug of war match the same puzzles in the same order: the puzzle ids
    /// that the session keeps in the round's puzzle settings, counted from the puzzle floor.
    /// </summary>
    public class TugOfWarPuzzleManager
    {
        private readonly IRandomHelper random = new RandomHelper();
        private PuzzleSettings puzzleSettings;

        /// <summary>
        /// Takes the puzzle settings of the round that is being set up.
        /// </summary>
        public void Reset(PuzzleSettings puzzleSettings)
        {
            this.puzzleSettings = puzzleSettings;
        }

        /// <summary>
        /// The puzzle at a position of the round. A position past the ids known so far draws new
        /// ids and keeps them, as the session does when a board nears the end of the list.
        /// </summary>
        public int GetPuzzleId(int index, IPuzzleModeFactory puzzleModeFactory)
        {
            int position = index - this.puzzleSettings.PuzzleFloor;
            if (position < 0)
            {
                position = 0;
            }

            while (position >= this.puzzleSettings.AllPuzzleIds.Count)
            {
                ConfigurationModifierSettings modifierSettings = Game.Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                this.puzzleSettings.AllPuzzleIds.Add(puzzleModeFactory.GetNextPuzzleID(this.random, this.puzzleSettings, modifierSettings));
                this.puzzleSettings.IncrementPuzzleDifficulty();
            }

            return this.puzzleSettings.AllPuzzleIds[position];
        }

        public PuzzleSettings GetPuzzleSettings(int puzzleId)
        {
            return new PuzzleSettings(puzzleId, this.puzzleSettings.MinimumPuzzleDifficulty, this.puzzleSettings.MaximumPuzzleDifficulty, this.puzzleSettings.PuzzleFormat);
        }
    }
}
