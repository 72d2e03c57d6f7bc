using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// One player's game on a board, from joining through the rounds of a match.
    /// </summary>
    public interface ISimulation
    {
        /// <summary>
        /// This is settable from outside, unlike most state here, which is read-only through this
        /// interface.
        /// </summary>
        SimulationState SimulationState { get; set; }

        event EventHandler<EventArgs> PatternComplete;

        event EventHandler<EventArgs> PuzzleBonus;

        event EventHandler<EventArgs> PuzzleSegmentRemoved;

        event EventHandler<EventArgs> Defeated;

        event EventHandler<EventArgs> Emptied;

        event EventHandler<EventArgs> PrimaryStatChanged;

        /// <summary>
        /// Spawning is the only event with its own argument type; the others pass plain EventArgs.
        /// </summary>
        event EventHandler<SpawningEventArgs> Spawning;

        event EventHandler<EventArgs> PatternBroken;

        bool IsActive { get; }

        IPlayer Player { get; }

        int CharacterIndex { get; set; }

        int Slot { get; }

        float Y { get; set; }

        float DropOutTime { get; set; }

        float TimeBeforeDropMarathonLine { get; }

        float TimeToDropMarathonLine { get; }

        float TimeBeforePushMarathonLine { get; }

        float TimeToPushMarathonLine { get; }

        bool UsingSlot { get; }

        int CurrentBlocksShotInSequence { get; }

        PatternMatch Pattern { get; }

        bool DoesPatternBeginWithVirtualBlock { get; }

        IBoard Board { get; }

        IShip Ship { get; }

        SimulationStalemate SimulationStalemate { get; }

        bool RainbowIsActive { get; }

        bool IsActivelyPlaying { get; }

        bool CanConsiderForRankings { get; }

        bool CanSetup { get; }

        bool CanTakeInput { get; }

        bool CanFireWeapon { get; }

        bool CanRemove { get; }

        bool IsAnimating { get; }

        bool IsClearing { get; }

        bool AreHintsEnabled { get; }

        bool IsPuzzleMode { get; }

        bool IsSinglePlayer { get; }

        int PrimaryStat { get; }

        bool HasAlmostWonGame { get; }

        bool HasWonGame { get; }

        bool IsHidden { get; }

        bool IsRubberBanding { get; }

        bool ForceHide { get; set; }

        ConfigurationModifierSettings ConfigurationModifierSettings { get; }

        bool HasSuccessfullyFiredSinceLastReset { get; }

        SimulationMessageQueue MessageQueue { get; }

        bool FinalShotFired { get; }

        int NumberOfBlocks { get; }

        StatType? ActiveDisplayStat { get; }

        bool HasMadeMismatch { get; set; }

        bool IsLastRowOccupied { get; }

        float ElapsedPlayTime { get; }

        int PuzzleId { get; }

        void AddShip(int column);

        void RemoveShip();

        void OnCountDownStarted();

        void Setup();

        void Start(List<IPlayer> allPlayersInMatch);

        void ResetScore();

        void Restart(bool waitToJoin, bool waitForHasData, List<IPlayer> allPlayersInMatch);

        void Stop(RestartReason reason);

        void Update(float elapsedTime, List<IPlayer> allPlayersInMatch);

        void UpdateWhenPaused(float elapsedTime);

        bool MoveLeft(bool testingOnly, List<IPlayer> allPlayersInMatch);

        bool MoveRight(bool testingOnly, List<IPlayer> allPlayersInMatch);

        bool SlideLeft(bool testingOnly, List<IPlayer> allPlayersInMatch);

        bool SlideRight(bool testingOnly, List<IPlayer> allPlayersInMatch);

        ActionType FireWeapon(bool testingOnly, bool expectedMissOrWhiff);

        bool ResetPuzzle(bool testingOnly);

        void AddPendingRow();

        /// <summary>
        /// Default values are constants compiled into each caller, so a changed default reaches a
        /// caller only once that caller is rebuilt. Leaving both out passes a null block type and
        /// the all-colors mask.
        /// </summary>
        void AddRow(BlockType? blockTypeToUseInEveryColumn = null, byte maskToUseForEveryBlock = BlockTypeCollisionMaskHelper.ALL_COLORS_COLLISION_MASK);

        void AddNextPuzzleSegment(bool onlyAddUntilLimit);

        void StartWithCheckpoint(bool isVirtual, byte firstPatternBlock, byte secondPatternBlock);

        void Clear(bool clearForRespawn);

        void MarkAsLoser();

        void WaitForHasData();

        void WaitForNextRound();

        void HasData(bool startIfWaitingForData, List<IPlayer> allPlayersInMatch);

        void OfferHint();

        void MarkAsHidden(bool isHidden);

        void Shutdown(bool animateLeave);

        void Hide();

        void Show();

        void TogglePaused(bool isPaused);

        void MarkAsVictor(bool shouldDance, bool showCrown);

        void CollectPattern(PatternMatch patternMatch);

        /// <summary>
        /// This takes the same byte mask form that AddRow uses.
        /// </summary>
        bool CanStartOrCompleteTriplet(byte blockTypeCollisionMask, int specificColumn);

        void NewBoard(bool repeat);

        /// <summary>
        /// Because of params, attackers may be listed one by one or as an array; with none, an
        /// empty array is passed, not null.
        /// </summary>
        void SetAttackers(params IPlayer[] attackers);
    }
}
