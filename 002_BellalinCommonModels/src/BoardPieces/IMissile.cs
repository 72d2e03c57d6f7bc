namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// A missile fired by the ship at a board piece.
    /// </summary>
    public interface IMissile : IBoardPiece
    {
        IBoardPiece BoardPieceToDestroy { get; }

        IBoardPiece BoardPieceDestroyed { get; }

        bool HitObstacle { get; }
    }
}
