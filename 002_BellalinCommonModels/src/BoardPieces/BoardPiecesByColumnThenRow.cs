/*
 * Orders board pieces by ascending Column. Within a column, pieces go by Row descending when
 * isAscending is true and ascending otherwise. Pieces that share both Column and Row fall back to
 * Id order.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.BoardPieces
{
    public class BoardPiecesByColumnThenRow : IComparer<IBoardPiece>
    {
        private readonly bool isAscending;

        public BoardPiecesByColumnThenRow(Boolean isAscending)
        {
            this.isAscending = isAscending;
        }

        public int Compare(IBoardPiece x, IBoardPiece y)
        {
            // if there's a conflict, use ID as a tiebreaker.
            if (x.Column == y.Column && x.Row == y.Row) 
                return x.Id - y.Id;

            if (x.Column < y.Column)
                return -1;
            if (x.Column > y.Column)
                return 1;

            return this.isAscending ? (y.Row - x.Row) : (x.Row - y.Row);
        }
    }
}
