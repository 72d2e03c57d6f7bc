using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Collisions;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations.Animations;
using Bellalin.Common.Models.Simulations.States;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// One player's game on a board, from joining through the rounds of a match.
    /// </summary>
    public interface ISimulation
    {
        SimulationState SimulationState { get; set; }

        event EventHandler<EventArgs> PatternComplete;

        event EventHandler<EventArgs> PuzzleBonus;

        event EventHandler<EventArgs> PuzzleSegmentRemoved;

        event EventHandler<EventArgs> Defeated;

        event EventHandler<EventArgs> Emptied;

        event EventHandler<EventArgs> PrimaryStatChanged;

        event EventHandler<SpawningEventArgs> Spawning;

        event EventHandler<EventArgs> PatternBroken;

        int PlacementNumber { get; set; }

        bool IsActive { get; }

        IPlayer Player { get; }

        ModeType ModeType { get; }

        int CharacterIndex { get; set; }

        int Slot { get; }

        float Y { get; set; }

        float Z { get; set; }

        float DropOutTime { get; set; }

        float TimeBeforeDropMarathonLine { get; }

        float TimeToDropMarathonLine { get; }

        float TimeBeforePushMarathonLine { get; }

        float TimeToPushMarathonLine { get; }

        float Opacity { get; set; }

        bool UsingSlot { get; }

        bool IsSelected { get; set; }

        IState SubState { get; }

        int CurrentBlocksShotInSequence { get; }

        PatternMatch Pattern { get; }

        bool DoesPatternBeginWithVirtualBlock { get; }

        IBoard Board { get; }

        IShip Ship { get; }

        SimulationStalemate SimulationStalemate { get; }

        bool CanAddRows { get; }

        bool RainbowIsActive { get; }

        int SecondsTillRespawn { get; }

        bool ShowCountdown { get; }

        bool IsActivelyPlaying { get; }

        bool CanConsiderForRankings { get; }

        bool CanSetup { get; }

        bool CanTakeInput { get; }

        bool CanFireWeapon { get; }

        bool CanRemove { get; }

        bool IsAnimating { get; }

        bool IsClearing { get; }

        bool AreHintsEnabled { get; }

        HelpState HelpState { get; }

        float HelpXOffset { get; }

        bool IsPuzzleMode { get; }

        bool IsSinglePlayer { get; }

        SpeechBubble SpeechBubble { get; }

        int PrimaryStat { get; }

        StatType[] LobbyStats { get; }

        IRequiredRowGuide RowGuide { get; }

        int ScoreToWin { get; }

        StringId ScoreStringId { get; }

        bool HasAlmostWonGame { get; }

        bool HasWonGame { get; }

        bool ShowJoinText { get; }

        bool IsPaused { get; }

        bool IsHidden { get; }

        bool IsRubberBanding { get; }

        bool ShowBoard { get; }

        bool ForceHide { get; set; }

        ConfigurationModifierSettings ConfigurationModifierSettings { get; }

        bool HasSuccessfullyFiredSinceLastReset { get; }

        int NumberOfBlocksShotSinceLastClear { get; }

        ISoundPlayer SoundPlayer { get; }

        SimulationMessageQueue MessageQueue { get; }

        bool FinalShotFired { get; }

        bool HideScore { get; }

        int NumberOfBlocks { get; }

        bool IsThumbnail { get; set; }

        int ThumbnailSlot { get; }

        StatType? ActiveDisplayStat { get; }

        StatType? StatToShow { get; }

        ContentString? AdditionalStatText { get; }

        bool HasMadeMismatch { get; set; }

        bool IsLastRowOccupied { get; }

        bool IsStaggeredBlockLockEnabled { get; }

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

        bool HasRecentlyPaused();

        void MarkAsRemoved();

        void MarkAsVictor(bool shouldDance, bool showCrown);

        void RaiseDefeated();

        bool ShouldDisplayResetUI();

        float GetLowestRowOfColumnThatCanBeTouched(int columnIndex);

        void CollectPattern(PatternMatch patternMatch);

        bool CanStartOrCompleteTriplet(byte blockTypeCollisionMask, int specificColumn);

        bool EnvokeLeanBoardOnRemovingFromColumn(int columnIndex);

        void NewBoard(bool repeat);

        void ResetPattern();

        void SetAttackers(params IPlayer[] attackers);
    }
}
