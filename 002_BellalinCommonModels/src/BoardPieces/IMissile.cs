using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// A missile fired by the ship at a board piece.
    /// </summary>
    public interface IMissile : IBoardPiece
    {
        IBoardPiece BoardPieceToDestroy { get; }

        IBoardPiece BoardPieceDestroyed { get; }

        byte MissileColorMask { get; }

        bool HitObstacle { get; }
    }
}
