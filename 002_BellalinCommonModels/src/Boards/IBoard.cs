using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// A player's board: its columns of blocks, the ship, missiles and the rows that come in.
    /// </summary>
    public interface IBoard
    {
        /// <summary>
        /// A handler subscribed to any of these events stays reachable, together with its target
        /// object, for as long as the board is.
        /// </summary>
        event EventHandler<RowAddedEventArgs> RowAdded;

        event EventHandler<MissileRemovedEventArgs> MissileRemoved;

        event EventHandler<EventArgs> ShotBlockerRemoved;

        event EventHandler<EventArgs> PuzzleSegmentRemoved;

        event EventHandler<EventArgs> Emptied;

        int NumberOfColumns { get; }

        int NumberOfRows { get; }

        int RowAddsSinceLastWildcard { get; set; }

        List<IBoardPiece> Pieces { get; }

        List<RowMarker> Markers { get; }

        List<IBlock>[] Columns { get; }

        bool IsEmpty { get; }

        bool HasShip { get; }

        bool IsHidden { get; set; }

        bool HasMissiles { get; }

        int CharacterIndex { get; set; }

        IShockWave ShockWave { get; }

        IBoardParticleContainer ParticleContainer { get; }

        bool IsInPuzzleMode { get; set; }

        bool HasPendingRowToAddForInitialConfiguration { get; }

        bool IsAddingRows { get; }

        ConfigurationModifierSettings ConfigurationModifierSettings { get; set; }

        BoardTugOfWarDetails BoardTugOfWarDetails { get; }

        IBlock[] FloatingBlockers { get; }

        float LowestRowWithBlockers { get; }

        BlockType PreviousTripletColor { get; }

        bool IsFull { get; }

        bool IsThumbnail { get; set; }

        ISoundPlayer SoundPlayer { get; set; }

        int CurrentSegment { get; }

        int CurrentShot { get; }

        int HorizontalMovements { get; }

        bool CanStartOrCompleteTriplet(PatternMatch patternMatch);

        /// <summary>
        /// This overload adds a specific collision mask and column to the pattern check that the
        /// one-argument form makes.
        /// </summary>
        bool CanStartOrCompleteTriplet(PatternMatch patternMatch, byte specificCollisionMask, int specificColumn);

        bool CanRemoveAnySingleBlock(BlockType? targetBlockInSequence);

        IShip AddShip(int column);

        /// <summary>
        /// Callers that leave out forColumnsOnly pass false.
        /// </summary>
        void AddStartingBoard(int startingNumberOfColors, int startingNumberOfRows, RubberBandingType rubberBandingType, PuzzleSettings puzzleSettings, bool forColumnsOnly = false);

        bool AddNextPuzzleSegment(ISimulation simulation, bool onlyAddUntilLimit);

        void AddNextTugOfWarSegment(ISimulation simulation);

        void AddRow(BlockType? blockTypeToUseInEveryColumn, byte maskToUseForEveryBlock, bool makeMiddleBlockShotBlocker, int rowIndexOffsetForAddingStaggerOffset, RubberBandingType rubberBanding);

        void Update(ISimulation simulation, float elapsedTime);

        void UpdateWhenPaused(float elapsedTime);

        void Shake(float timeToShake);

        void Wiggle(float timeToWiggle);

        void DestroyShip();

        void Stop(RestartReason reason);

        void Clear();

        void NewBoard(bool repeatRound);

        void Add(IBoardPiece boardPiece);

        void Remove(IBoardPiece boardPiece);

        int GetAliveBlockCount(BlockType blockType);

        bool HasAliveBlockTypeInColumn(BlockType blockType, int column, int maxDepthFromTop, bool considerWildcardsAsSame);

        void OnBlockShot(ISimulation simulation, IBoardPiece destroyedBlock);

        void MarkAsHidden(bool isHidden);

        /// <summary>
        /// The ref arguments carry state back to the caller: the pattern, the previous virtual
        /// block type, the mistakes left and the removed block. Alterations collects
        /// BoardAlteration entries, the same list type that ReverseBoardAlterations takes with a
        /// PatternMatch.
        /// </summary>
        bool OnRemovingFromColumn(bool runLean, ISimulation simulation, int columnIndex, ref PatternMatch pattern, ref BlockType? previousVirtualBlockType, ref int mistakesRemaining, List<BoardAlteration> alterations, ref IBlock removedBlock);

        void Actualize(ActualizationType actualizationType);

        /// <summary>
        /// column and maxRow narrow the actualization, and the one-argument overload takes neither.
        /// </summary>
        void Actualize(ActualizationType actualizationType, int column, int maxRow);

        void RecalculateShipTarget();

        byte GetShipGuideColorMask(bool forDoubleShotSecondShotHighlight);

        bool HasSmashableBlockInColumns();

        bool[] GetOccupiedRows();

        void ReverseBoardAlterations(PatternMatch patternMatch, List<BoardAlteration> alterations);

        /// <summary>
        /// Wildcard rows and main rows are counted apart, and the wildcard rows get their own byte
        /// mask.
        /// </summary>
        void AddBonus(int numberOfWildcardRows, byte wildcardMask, int numberOfMainRows, PuzzleSettings puzzleSettings);

        void AddDecorationBlock(IBlock block);

        bool IsNumberOfMovesUnder(int value);

        float GetYOffsetFor(IBlock block);
    }
}
