using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// The player's ship under the board, that moves between columns and fires.
    /// </summary>
    public interface IShip : IBoardPiece
    {
        bool IsVisible { get; set; }

        float NumberOfShotsPerFire { get; set; }

        bool CanMove { get; }

        bool CanFire { get; }

        IBlock TargetedBlock { get; }

        IBlock DoubleShotTargetedBlock { get; }

        float TargetedBlockY { get; }

        IShipGuide ShipGuide { get; }

        CharacterAnimationState AnimationState { get; set; }

        int CharacterIndex { get; }

        bool IsStunned { get; set; }

        bool HideGuide { get; set; }

        bool ShowPuzzleGuide { get; }

        bool HasFiredFinalShot { get; set; }

        SoundEffect FireSound { get; }

        bool IsDancing { get; }

        float ReloadTime { get; }

        void FireWeapon(IBoardPiece boardPieceToDestroy, bool isFinalShot);

        void MisfireWeapon(IBoardPiece boardPieceToDestroy);

        void Dance(int numberOfColumns, int numberOfRows);

        void SlideLeft();

        void SlideRight();

        void RecalculateTargetedBlock();

        void Stun();

        void PulseGuide();
    }
}
