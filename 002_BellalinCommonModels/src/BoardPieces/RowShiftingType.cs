namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// A block's part in a row shift.
    /// </summary>
    public enum RowShiftingType
    {
        None,
        NotRowShifting,
        RowShiftingPiece,
        AboveRowShiftingPiece,
        BelowRowShiftingPiece,
        Flow,
        Skip
    }
}
