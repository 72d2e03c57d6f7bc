namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// The kind of a board piece.
    /// </summary>
    public enum PieceType
    {
        None,
        Block,
        Ship,
        Missile,
        Dud
    }
}
