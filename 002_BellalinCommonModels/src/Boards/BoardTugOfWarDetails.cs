/*
 * Steps through tug-of-war puzzle ids. OnBoardClear sets the position to the number of cleared
 * segments, and each GetNextPuzzleId asks TugOfWarPuzzleManager for that position, then advances
 * it by one.
 */
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Matches;

namespace Bellalin.Common.Models.Boards
{
    public class BoardTugOfWarDetails
    {
        private int currentIndex;

        public TugOfWarPuzzleManager TugOfWarPuzzleManager { get; set; }
        
        public void OnBoardClear(int segmentsCleared)
        {
            this.currentIndex = segmentsCleared;
        }

        public int GetNextPuzzleId(IPuzzleModeFactory puzzleModeFactory)
        {
            int rVal = this.TugOfWarPuzzleManager.GetPuzzleId(this.currentIndex, puzzleModeFactory);
            this.currentIndex++;
            return rVal;
        }
    }
}
