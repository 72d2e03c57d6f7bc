using System;

using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Every rule for one match mode, set in full through the constructor; nearly all properties
    /// can still be changed later.
    /// </summary>
    public class MatchModeSettings
    {
        /// <summary>
        /// The long list of positional parameters must stay in this exact order; neighbouring bools
        /// and ints swap without any compiler error.
        /// </summary>
        public MatchModeSettings(ModeType modeType, StringId modeName, StringId modeWinLimit, bool showModeNameInConfiguring, ClearEffect clearEffect, BlockType maximumColorToAdd, int numberOfColumns, int numberOfRows, int requiredNumberOfRows, int startingNumberOfColors, int startingNumberOfRows, int startingNumberOfRowsIfSprouts, int numberOfLives, int numberOfMistakesAllowed, StatType? displayStat, StatType? primaryStat, StatType? highscoreStat, StatType? bestHighscoreStat, StatType[] lobbyStats, float heartbeatAccelerationTime, float heartbeatInitialTime, Func<int, float> timeForRespawn, StatType victoryStat, StringId statLabel, StringId oneStatLabel, StringId unlimitedStatLabel, StringId oneUnlimitedStatLabel, bool waitForHasData, bool waitToJoin, bool showCountdown, bool showCountdownForChallenges, bool showHint, SimulationTargeterType simulationTargeterType, bool loadBoardFromPuzzleFactory, bool showScoreboard, ScoreboardId? scoreboardId, int rowsAddedBeforeFirstNewColor, float randomPurpleBlockSpawnProbability, int randomPurpleBlockSpawnMinRowsAdded, bool shouldDance, bool clearWinnerOnRoundSetup, bool shakeWhenAlmostFull, MatchModeLimitSettings matchModeLimitSettings, MatchModeStatSettings matchModeStatSettings, IAvatarSelector avatarSelector, NewRowAdditionStyle newRowAdditionStyle, int badBlockHitsBeforeResultingInFailure, PuzzleFormat puzzleFormat, bool resetPuzzleFormatAtRoundSetup, MatchPlayerSettings matchPlayerSettings, bool awardBonusBlocksWhenCleared, int maximumRowsInColumnsForBoardClearedBonus, int maximumRowToSilentIgnoreShot, bool shouldWinningShotSlowDownGame, bool shouldShotGuardFirstBlockInTriplet, int rowShiftIndex, bool canResetPuzzle, bool canPressResetToDiscardTriplet, bool getNewPuzzleIDWhenBoardCleared, bool showMarkerBeforeSegments, bool showMarkerAfterInterval, bool usesSegmentsWithOddRowCount, bool isConfigurationModifierConfigurableArcadeMode, bool onlyAllowOneModifierAndAllBinary, bool allowShotBlockerModifierSelection, bool checkForSimulationStalemate, float puzzleAIWeightMultiplier)
        {
            this.ModeType = modeType;
            this.ModeName = modeName;
            this.ModeWinLimit = modeWinLimit;
            this.ShowModeNameInConfiguring = showModeNameInConfiguring;
            this.ClearEffect = clearEffect;
            this.MaximumColorToAdd = maximumColorToAdd;
            this.NumberOfColumns = numberOfColumns;
            this.NumberOfRows = numberOfRows;
            this.RequiredNumberOfRows = requiredNumberOfRows;
            this.StartingNumberOfColors = startingNumberOfColors;
            this.StartingNumberOfRows = startingNumberOfRows;
            this.StartingNumberOfRowsIfSprouts = startingNumberOfRowsIfSprouts;
            this.NumberOfLives = numberOfLives;
            this.NumberOfMistakesAllowed = numberOfMistakesAllowed;
            this.DisplayStat = displayStat;
            this.PrimaryStat = primaryStat;
            this.HighscoreStat = highscoreStat;
            this.BestHighscoreStat = bestHighscoreStat;
            this.LobbyStats = lobbyStats;
            this.HeartbeatAccelerationTime = heartbeatAccelerationTime;
            this.HeartbeatInitialTime = heartbeatInitialTime;
            // Takes a death count and returns a respawn delay in seconds; the puzzle settings
            // kinds here return zero for every count.
            this.TimeForRespawn = timeForRespawn;
            this.VictoryStat = victoryStat;
            this.StatLabel = statLabel;
            this.OneStatLabel = oneStatLabel;
            this.UnlimitedStatLabel = unlimitedStatLabel;
            this.OneUnlimitedStatLabel = oneUnlimitedStatLabel;
            this.WaitForHasData = waitForHasData;
            this.WaitToJoin = waitToJoin;
            this.ShowCountdown = showCountdown;
            this.ShowCountdownForChallenges = showCountdownForChallenges;
            this.ShowHint = showHint;
            this.SimulationTargeterType = simulationTargeterType;
            this.LoadBoardFromPuzzleFactory = loadBoardFromPuzzleFactory;
            this.ShowScoreboard = showScoreboard;
            this.RowsAddedBeforeFirstNewColor = rowsAddedBeforeFirstNewColor;
            this.RandomPurpleBlockSpawnProbability = randomPurpleBlockSpawnProbability;
            this.RandomPurpleBlockSpawnMinRowsAdded = randomPurpleBlockSpawnMinRowsAdded;
            this.ShouldDance = shouldDance;
            this.ClearWinnerOnRoundSetup = clearWinnerOnRoundSetup;
            this.ShakeWhenAlmostFull = shakeWhenAlmostFull;
            this.MatchLimitSetting = matchModeLimitSettings;
            this.MatchStatSettings = matchModeStatSettings;
            this.AvatarSelector = avatarSelector;
            this.NewRowAdditionStyle = newRowAdditionStyle;
            this.BadBlockHitsBeforeResultingInFailure = badBlockHitsBeforeResultingInFailure;
            this.PuzzleFormat = puzzleFormat;
            this.ResetPuzzleFormatAtRoundSetup = resetPuzzleFormatAtRoundSetup;
            this.MatchPlayerSettings = matchPlayerSettings;
            this.AwardBonusBlocksWhenCleared = awardBonusBlocksWhenCleared;
            this.MaximumRowsInColumnsForBoardClearedBonus = maximumRowsInColumnsForBoardClearedBonus;
            this.MaximumRowToSilentIgnoreShot = maximumRowToSilentIgnoreShot;
            this.ShouldWinningShotSlowDownGame = shouldWinningShotSlowDownGame;
            this.ShouldShotGuardFirstBlockInTriplet = shouldShotGuardFirstBlockInTriplet;
            this.RowShiftIndex = rowShiftIndex;
            this.CanResetPuzzle = canResetPuzzle;
            this.CanPressResetToDiscardTriplet = canPressResetToDiscardTriplet;
            this.GetNewPuzzleIDWhenBoardCleared = getNewPuzzleIDWhenBoardCleared;
            this.ShowMarkerBeforeSegments = showMarkerBeforeSegments;
            this.ShowMarkerAfterInterval = showMarkerAfterInterval;
            this.UsesSegmentsWithOddRowCount = usesSegmentsWithOddRowCount;
            this.IsConfigurationModifierConfigurableArcadeMode = isConfigurationModifierConfigurableArcadeMode;
            this.OnlyAllowOneModifierAndAllBinary = onlyAllowOneModifierAndAllBinary;
            this.AllowShotBlockerModifierSelection = allowShotBlockerModifierSelection;
            this.CheckForSimulationStalemate = checkForSimulationStalemate;
            this.PuzzleAIWeightMultiplier = puzzleAIWeightMultiplier;
            // scoreboardId comes earlier in the parameter list but is assigned last; the order has
            // no effect because every assignment only sets a property.
            this.ScoreboardId = scoreboardId;
        }
        public ModeType ModeType
        {
            get;
            set;
        }
        public StringId ModeName
        {
            get;
            set;
        }
        public StringId ModeWinLimit
        {
            get;
            set;
        }
        public bool ShowModeNameInConfiguring
        {
            get;
            set;
        }
        public ClearEffect ClearEffect
        {
            get;
            set;
        }
        public BlockType MaximumColorToAdd
        {
            get;
            set;
        }
        public int NumberOfColumns
        {
            get;
            set;
        }
        public int NumberOfRows
        {
            get;
            set;
        }
        public int RequiredNumberOfRows
        {
            get;
            set;
        }
        public int StartingNumberOfColors
        {
            get;
            set;
        }
        public int StartingNumberOfRows
        {
            get;
            set;
        }
        public int StartingNumberOfRowsIfSprouts
        {
            get;
            set;
        }
        public int NumberOfLives
        {
            get;
            set;
        }
        public int NumberOfMistakesAllowed
        {
            get;
            set;
        }
        /// <summary>
        /// The four stat fields have private setters, so they are fixed after construction, unlike
        /// the rest.
        /// </summary>
        public StatType? DisplayStat
        {
            get;
            private set;
        }
        public StatType? PrimaryStat
        {
            get;
            private set;
        }
        public StatType? HighscoreStat
        {
            get;
            private set;
        }
        public StatType? BestHighscoreStat
        {
            get;
            private set;
        }
        public StatType[] LobbyStats
        {
            get;
            set;
        }
        public float HeartbeatAccelerationTime
        {
            get;
            set;
        }
        public float HeartbeatInitialTime
        {
            get;
            set;
        }
        public Func<int, float> TimeForRespawn
        {
            get;
            set;
        }
        public StatType VictoryStat
        {
            get;
            set;
        }
        public StringId StatLabel
        {
            get;
            set;
        }
        public StringId OneStatLabel
        {
            get;
            set;
        }
        public StringId UnlimitedStatLabel
        {
            get;
            set;
        }
        public StringId OneUnlimitedStatLabel
        {
            get;
            set;
        }
        public bool WaitForHasData
        {
            get;
            set;
        }
        public bool WaitToJoin
        {
            get;
            set;
        }
        public bool ShowCountdown
        {
            get;
            set;
        }
        public bool ShowCountdownForChallenges
        {
            get;
            set;
        }
        public bool ShowHint
        {
            get;
            set;
        }
        public SimulationTargeterType SimulationTargeterType
        {
            get;
            set;
        }
        public bool LoadBoardFromPuzzleFactory
        {
            get;
            set;
        }
        public bool ShowScoreboard
        {
            get;
            set;
        }
        public int RowsAddedBeforeFirstNewColor
        {
            get;
            set;
        }
        public float RandomPurpleBlockSpawnProbability
        {
            get;
            set;
        }
        public int RandomPurpleBlockSpawnMinRowsAdded
        {
            get;
            set;
        }
        public bool ShouldDance
        {
            get;
            set;
        }
        public bool ClearWinnerOnRoundSetup
        {
            get;
            set;
        }
        public bool ShakeWhenAlmostFull
        {
            get;
            set;
        }
        public MatchModeLimitSettings MatchLimitSetting
        {
            get;
            set;
        }
        public MatchModeStatSettings MatchStatSettings
        {
            get;
            set;
        }
        public IAvatarSelector AvatarSelector
        {
            get;
            set;
        }
        public NewRowAdditionStyle NewRowAdditionStyle
        {
            get;
            set;
        }
        public int BadBlockHitsBeforeResultingInFailure
        {
            get;
            set;
        }
        public PuzzleFormat PuzzleFormat
        {
            get;
            set;
        }
        public bool ResetPuzzleFormatAtRoundSetup
        {
            get;
            set;
        }
        public MatchPlayerSettings MatchPlayerSettings
        {
            get;
            set;
        }
        public bool AwardBonusBlocksWhenCleared
        {
            get;
            set;
        }
        public int MaximumRowsInColumnsForBoardClearedBonus
        {
            get;
            set;
        }
        public int MaximumRowToSilentIgnoreShot
        {
            get;
            set;
        }
        public bool ShouldWinningShotSlowDownGame
        {
            get;
            set;
        }
        public bool ShouldShotGuardFirstBlockInTriplet
        {
            get;
            set;
        }
        public int RowShiftIndex
        {
            get;
            set;
        }
        public bool CanResetPuzzle
        {
            get;
            set;
        }
        public bool CanPressResetToDiscardTriplet
        {
            get;
            set;
        }
        public bool GetNewPuzzleIDWhenBoardCleared
        {
            get;
            set;
        }
        public bool ShowMarkerBeforeSegments
        {
            get;
            set;
        }
        public bool ShowMarkerAfterInterval
        {
            get;
            set;
        }
        public bool UsesSegmentsWithOddRowCount
        {
            get;
            set;
        }
        public bool IsConfigurationModifierConfigurableArcadeMode
        {
            get;
            set;
        }
        public bool OnlyAllowOneModifierAndAllBinary
        {
            get;
            set;
        }
        public bool AllowShotBlockerModifierSelection
        {
            get;
            set;
        }
        public bool CheckForSimulationStalemate
        {
            get;
            set;
        }
        public float PuzzleAIWeightMultiplier
        {
            get;
            set;
        }
        public ScoreboardId? ScoreboardId
        {
            get;
            set;
        }
    }
}
