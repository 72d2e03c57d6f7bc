/*
 * Both Missile and Dud piece types count as missiles.
 */
namespace Bellalin.Common.Models.BoardPieces
{
    public static class PieceTypeExtensions
    {
        public static bool IsMissile (this PieceType pieceType)
        {
            return pieceType == PieceType.Missile || pieceType == PieceType.Dud;
        }
    }
}
