using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// The player's ship under the board, that moves between columns and fires.
    /// </summary>
    public interface IShip : IBoardPiece
    {
        float NumberOfShotsPerFire { get; set; }

        bool CanMove { get; }

        bool CanFire { get; }

        IBlock TargetedBlock { get; }

        IBlock DoubleShotTargetedBlock { get; }

        IShipGuide ShipGuide { get; }

        CharacterAnimationState AnimationState { get; set; }

        bool HideGuide { get; set; }

        bool HasFiredFinalShot { get; set; }

        SoundEffect FireSound { get; }

        float ReloadTime { get; }

        /// <summary>
        /// Both fire calls take the piece the shot is aimed at, but only FireWeapon is told whether
        /// it is the final shot.
        /// </summary>
        void FireWeapon(IBoardPiece boardPieceToDestroy, bool isFinalShot);

        void MisfireWeapon(IBoardPiece boardPieceToDestroy);

        void Dance(int numberOfColumns, int numberOfRows);

        void SlideLeft();

        void SlideRight();

        void RecalculateTargetedBlock();

        void PulseGuide();
    }
}
