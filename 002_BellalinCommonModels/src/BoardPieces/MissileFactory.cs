/*
 * Builds missiles and duds for one board. The settings, board and sound player given at
 * construction are passed into every piece it creates, so callers supply only the per-shot values
 * such as position, colour mask and target row.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.BoardPieces
{
    internal class MissileFactory : IMissileFactory
    {
        private readonly ISettings settings;
        private readonly IBoard pieces;
        private readonly ISoundPlayer soundPlayer;

        public MissileFactory(ISettings settings, IBoard pieces, ISoundPlayer soundPlayer)
        {
            this.settings = settings;
            this.pieces = pieces;
            this.soundPlayer = soundPlayer;
        }

        public IMissile CreateMissile(int column, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, int targetedBlockRow, bool isThumbnail, IPlayer player, bool isFinalShot)
        {
            // Only missiles carry the player, the final-shot flag and the thumbnail flag;
            // IsThumbnail is assigned through the object initializer after the constructor runs.
            return new Missile(this.settings, column, row, missileColorMask, this.pieces, boardPieceToDestroy, targetedBlockRow, this.soundPlayer, player, isFinalShot) { IsThumbnail = isThumbnail };
        }

        public IBoardPiece CreateDud(int column, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, int targetedBlockRow)
        {
            // A dud gets the same board context and target but no player, thumbnail flag or
            // final-shot flag.
            return new Dud(this.settings, column, row, missileColorMask, boardPieceToDestroy, this.pieces, targetedBlockRow, this.soundPlayer);
        }
    }
}
