using System;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// A coloured block of a board's column.
    /// </summary>
    public interface IBlock : IBoardPiece
    {
        float StartingYRotation { get; set; }

        BlockType BlockType { get; set; }

        byte BlockTypeCollisionMask { get; set; }

        BlockState BlockState { get; set; }

        BlockHighlightType BlockHighlightType { get; set; }

        /// <summary>
        /// This is read-only, like IsPuzzleSegmentDivider, IsBonusBlock, IsExpanded and
        /// RowShiftingSpeed, so the implementation derives it and callers never set it.
        /// </summary>
        bool IsDropping { get; }

        bool StaggeredOffset { get; set; }

        int NumberOfOtherBlocksInRowForShotBlocker { get; set; }

        int CountdownBlockerNumber { get; set; }

        int DisplayNumber { get; set; }

        bool IsPuzzleSegmentDivider { get; }

        RowShiftingType RowShiftingType { get; set; }

        bool IsVirtualBlock { get; set; }

        bool DestroyWhenAnyOtherBoardPieceIsRemoved { get; set; }

        BlockRemovalInformation RemovalInformation { get; set; }

        bool IsHeldByView { get; set; }

        bool IsBonusBlock { get; }

        bool IsSproutPeek { get; set; }

        bool IsSproutSprung { get; set; }

        bool IsFlipping { get; set; }

        bool IsExpanded { get; }

        float RowShiftingSpeed { get; }

        bool ShouldEmitSparkles { get; set; }

        void MoveDown();

        void OnModifierSwitchingRows(int previousRow, int numberOfBlocksInColumn, bool isColumnFlip);

        void Bounce();

        void Expand(int numberOfRowsInColumn);

        void Collapse(int numberOfRows);

        void ImmediatelyApplyShifting();

        /// <summary>
        /// Store and Collect report completion through a callback that receives the piece. Disperse
        /// and Sparkle take only an order and have no completion callback.
        /// </summary>
        void Store(int order, Action<IBoardPiece> storeComplete);

        void Collect(bool toTheRight, Action<IBoardPiece> collectComplete);

        void Disperse(int order);

        void Fly();

        void Drop();

        void Sparkle(int order, bool isFinalShot);

        void MarkAsHidden(bool isHidden);

        void CancelSparkle();

        void UpdateWhenPaused(float elapsedTime);

        void Stutter();
    }
}
