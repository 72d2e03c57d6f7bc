using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Builds the missiles and duds that the ship fires.
    /// </summary>
    public interface IMissileFactory
    {
        IMissile CreateMissile(int column, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, int targetedBlockRow, bool isThumbnail, IPlayer player, bool isFinalShot);

        IBoardPiece CreateDud(int column, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, int targetedBlockRow);
    }
}
