namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// A block's part in a row shift. Only the shifting row's pieces move: the row shift puts an
    /// empty cell before a column's first NotRowShifting block (a block below the shifting row or
    /// a floating blocker), so nothing else is carried across. A new block is None (Flow) or, if
    /// a floating blocker, NotRowShifting (Skip).
    /// </summary>
    public enum RowShiftingType
    {
        None,
        NotRowShifting,
        RowShiftingPiece,
        AboveRowShiftingPiece,
        BelowRowShiftingPiece = NotRowShifting,
        Flow = None,
        Skip = NotRowShifting
    }
}
