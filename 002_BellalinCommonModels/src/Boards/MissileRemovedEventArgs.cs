/*
 * Event data for a missile's removal; DestroyedBoardPiece reports true whenever the missile's
 * BoardPieceDestroyed is not null.
 */
using Bellalin.Common.Models.BoardPieces;
using System;

namespace Bellalin.Common.Models.Boards
{
    public sealed class MissileRemovedEventArgs : EventArgs
    {
        public readonly IMissile Missile;

        public MissileRemovedEventArgs(IMissile missile)
        {
            Missile = missile;
        }

        public bool DestroyedBoardPiece
        {
            get { return Missile.BoardPieceDestroyed != null; }
        }
    }
}
