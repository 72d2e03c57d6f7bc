/*
 * A missile variant of piece type Dud, created with no player and never as a final shot. On any
 * collision it records the other piece as the one destroyed and destroys itself, but it leaves the
 * other piece untouched and plays no hit sounds.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.BoardPieces
{
    internal class Dud : Missile
    {
        public Dud (ISettings settings, int col, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, IBoard pieces, int targetedBlockRow, ISoundPlayer soundPlayer)
            : base (settings, col, row, missileColorMask, pieces, boardPieceToDestroy, targetedBlockRow, PieceType.Dud, soundPlayer, null, false)
        {
        }

        public override bool OnCollision(IBoardPiece other)
        {
            // Setting this also exempts the dud from the bottom-of-board removal in
            // Missile.OnUpdate.
            this.BoardPieceDestroyed = other;
            this.Destroy(true);
            return true;
        }
    }
}
