using System.Collections.Generic;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Builds the rows, segments and ship of a board.
    /// </summary>
    public interface IBoardPieceFactory
    {
        List<BlockType?>[] CreateStartingBoard(int numberOfColumns, int startingNumberOfColors, int startingNumberOfRows);

        /// <summary>
        /// The mask is passed by ref, so the callee can write a value back to the caller.
        /// </summary>
        List<BlockType?> CreateNextPuzzleSegment(IPuzzleModeFactory puzzleModeFactory, PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings, int numberOfColumns, bool isBoardEmpty, bool repopulateIfNeeded, ref byte maskForAllBlocksInFullSegment);

        bool ContainsPendingPuzzleRows();

        /// <summary>
        /// solution is passed by ref, so the callee may replace the array itself and not only its
        /// contents.
        /// </summary>
        List<BlockType?>[] CreateStartingBoardFromPuzzleData(PuzzleData puzzleData, int startingNumberOfRows, ref int[] solution);

        IShip CreateShip(IBoard pieces, int column, int row, int characterIndex, bool isThumbnail);

        List<IBoardPiece> CreateRow(IBoard board, int numberOfColumns, int rowsAdded, int startRow, bool isThumbnail, RubberBandingType rubberBanding);

        void NewBoard(bool repeatRound);
    }
}
