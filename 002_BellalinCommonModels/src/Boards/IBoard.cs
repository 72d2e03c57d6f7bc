using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// A player's board: its columns of blocks, the ship, missiles and the rows that come in.
    /// </summary>
    public interface IBoard
    {
        event EventHandler<RowAddedEventArgs> RowAdded;

        event EventHandler<MissileRemovedEventArgs> MissileRemoved;

        event EventHandler<EventArgs> ShotBlockerRemoved;

        event EventHandler<EventArgs> PuzzleSegmentRemoved;

        event EventHandler<EventArgs> Emptied;

        int Count { get; }

        int NumberOfColumns { get; }

        int NumberOfRows { get; }

        int RowAddsSinceLastWildcard { get; set; }

        List<IBoardPiece> Pieces { get; }

        List<RowMarker> Markers { get; }

        List<RowMarker> MarkersToAdd { get; }

        List<IBlock>[] Columns { get; }

        List<IBoardPiece> BoardPiecesToAdd { get; }

        float XOffset { get; }

        float YOffset { get; }

        bool IsEmpty { get; }

        bool HasShip { get; }

        bool IsAlmostFull { get; }

        bool IsHidden { get; set; }

        bool HasMissiles { get; }

        int CharacterIndex { get; set; }

        IShockWave ShockWave { get; }

        IBoardParticleContainer ParticleContainer { get; }

        bool IsInPuzzleMode { get; set; }

        bool HasPendingRowToAddForInitialConfiguration { get; }

        bool IsAddingRows { get; }

        RowShiftManager RowShiftManager { get; }

        ConfigurationModifierSettings ConfigurationModifierSettings { get; set; }

        IBlock BlockShotAtLastFrame { get; }

        BoardTugOfWarDetails BoardTugOfWarDetails { get; }

        IBlock[] FloatingBlockers { get; }

        float LowestRowWithBlockers { get; }

        BlockType PreviousTripletColor { get; }

        bool IsFull { get; }

        bool IsThumbnail { get; set; }

        ISoundPlayer SoundPlayer { get; set; }

        bool EmitConfettiFromTop { get; set; }

        bool ShouldDisplayShotParticles { get; }

        int CurrentSegment { get; }

        int CurrentShot { get; }

        int HorizontalMovements { get; }

        IBoardPiece PopNewBoardPiecesAdded();

        bool CanStartOrCompleteTriplet(PatternMatch patternMatch);

        bool CanStartOrCompleteTriplet(PatternMatch patternMatch, byte specificCollisionMask, int specificColumn);

        bool CanRemoveAnySingleBlock(BlockType? targetBlockInSequence);

        IShip AddShip(int column);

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

        bool OnRemovingFromColumn(bool runLean, ISimulation simulation, int columnIndex, ref PatternMatch pattern, ref BlockType? previousVirtualBlockType, ref int mistakesRemaining, List<BoardAlteration> alterations, ref IBlock removedBlock);

        void Actualize(ActualizationType actualizationType);

        void Actualize(ActualizationType actualizationType, int column, int maxRow);

        void RecalculateShipTarget();

        byte GetShipGuideColorMask(bool forDoubleShotSecondShotHighlight);

        bool HasSmashableBlockInColumns();

        void AddRemainingPuzzleSegments(ISimulation simulation, bool addWildcardBonusBlocks);

        bool[] GetOccupiedRows();

        void ReverseBoardAlterations(PatternMatch patternMatch, List<BoardAlteration> alterations);

        void AddNewBoardSet(int startingNumberOfColors, int startingNumberOfRows, RubberBandingType rubberBandingType, PuzzleSettings puzzleSettings, bool forColumnsOnly, bool forInitialSegmentOnly);

        void AddBonus(int numberOfWildcardRows, byte wildcardMask, int numberOfMainRows, PuzzleSettings puzzleSettings);

        void AddDecorationBlock(IBlock block);

        bool IsNumberOfMovesUnder(int value);

        float GetYOffsetFor(IBlock block);
    }
}
