/*
 * Holds an integer ID together with a board piece reference in one value type.
 */
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Boards
{
    internal struct BoardPieceIDPair
    {
        public int ID;
        public IBoardPiece BoardPiece;

        public BoardPieceIDPair(int id, IBoardPiece boardPiece)
        {
            this.ID = id;
            this.BoardPiece = boardPiece;
        }
    }
}
