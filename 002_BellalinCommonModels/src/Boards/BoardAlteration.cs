/*
 * Describes one change to the board: its kind, plus an optional cell and block. Column and row
 * default to -1 and the block defaults to null when they are not given.
 */
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Boards
{
    public struct BoardAlteration
    {
        public AlterationType AlterationType;
        public int Column;
        public int Row;
        public IBlock Block;

        public BoardAlteration (AlterationType alterationType, int column = -1, int row = -1, IBlock block = null)
        {
            AlterationType = alterationType;
            Column = column;
            Row = row;
            Block = block;
        }
    }
}
