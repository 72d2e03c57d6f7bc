/*
 * A bag of per-mode match settings, filled by one positional constructor and read through
 * properties. The constructor copies each argument straight into a property, with no validation or
 * derived values, so nulls, negatives and empty arrays are stored exactly as given. Most
 * properties keep public setters and can be changed after construction. The four nullable
 * scoreboard stats have private setters and are fixed once built.
 */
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
    /// Arguments are bound purely by position, and many parameter names differ from the property
    /// each one fills, e.g. matchSize lands in NumberOfColumns and puzzleRaceResetLimit in
    /// BadBlockHitsBeforeResultingInFailure. To see where a value goes, read the constructor's
    /// assignments, not the parameter names.
    /// </summary>
    public class MatchModeSettings
    {
        public MatchModeSettings(ModeType modeType, StringId description, StringId scorePhrase, bool coversSimulation, ClearEffect clearEffect, BlockType swappableType, int matchSize, int numberOfRowsToPrebuild, int deathDamageIsRemovingNRows, int numberOfMatchesLeftToOverrideDamageMultiplier, int numberOfMatchesAllowedOnScreenBeforeOverride, int numberOfMatchesInDanger, int minScoreForSinglePlayPunch, int minScoreForMultiPlayPunch, StatType? scoreScoreboard, StatType? matchCountScoreboard, StatType? diggingScoreScoreboard, StatType? diggingMatchCountScoreboard, StatType[] playerSpecificScoreboardKeyStats, float timeLimitScale, float roundLimitScale, Func<int, float> scaleDamageByNumberOfDeaths, StatType tieBreakerStat, StringId scoreboardTitle, StringId scoreboardTitleSingular, StringId scoreboardTitleAbbreviated, StringId scoreboardTitleAbbreviatedSingular, bool showFlyingMatches, bool showLocalPlayerOnTop, bool showSpeed, bool showPowerUps, bool showPuzzleRaceResetCountInStatusPanel, SimulationTargeterType simulationTargeter, bool dynamicTempoMultiplierScalingWithEachNewDefense, bool lowerTickRateImprovesSimAbility, ScoreboardId? scoreboardId, int scoreboardLabelPeriod, float scoreboardMatchLimit, int scoreboardMatchLimitMin, bool enableFullMatchGrading, bool enableGoldGrading, bool enableLedgerTotalScore, MatchModeLimitSettings matchLimitSettings, MatchModeStatSettings modeStatSettings, IAvatarSelector avatarSelector, NewRowAdditionStyle newRowAdditionStyle, int puzzleRaceResetLimit, PuzzleFormat puzzleFormat, bool puzzleIsSelectable, MatchPlayerSettings matchPlayerSettings, bool awardBonusBlocksWhenCleared, int maximumRowsInColumnsForBoardClearedBonus, int maximumRowToSilentIgnoreShot, bool shouldWinningShotSlowDownGame, bool shouldShotGuardFirstBlockInTriplet, int rowShiftIndex, bool canResetPuzzle, bool canPressResetToDiscardTriplet, bool getNewPuzzleIDWhenBoardCleared, bool showMarkerBeforeSegments, bool showMarkerAfterInterval, bool usesSegmentsWithOddRowCount, bool isConfigurationModifierConfigurableArcadeMode, bool onlyAllowOneModifierAndAllBinary, bool allowShotBlockerModifierSelection, bool checkForSimulationStalemate, float puzzleAIWeightMultiplier)
        {
            this.ModeType = modeType;
            this.ModeName = description;
            this.ModeWinLimit = scorePhrase;
            this.ShowModeNameInConfiguring = coversSimulation;
            this.ClearEffect = clearEffect;
            this.MaximumColorToAdd = swappableType;
            this.NumberOfColumns = matchSize;
            this.NumberOfRows = numberOfRowsToPrebuild;
            this.RequiredNumberOfRows = deathDamageIsRemovingNRows;
            this.StartingNumberOfColors = numberOfMatchesLeftToOverrideDamageMultiplier;
            this.StartingNumberOfRows = numberOfMatchesAllowedOnScreenBeforeOverride;
            this.StartingNumberOfRowsIfSprouts = numberOfMatchesInDanger;
            this.NumberOfLives = minScoreForSinglePlayPunch;
            this.NumberOfMistakesAllowed = minScoreForMultiPlayPunch;
            this.DisplayStat = scoreScoreboard;
            this.PrimaryStat = matchCountScoreboard;
            this.HighscoreStat = diggingScoreScoreboard;
            this.BestHighscoreStat = diggingMatchCountScoreboard;
            this.LobbyStats = playerSpecificScoreboardKeyStats;
            this.HeartbeatAccelerationTime = timeLimitScale;
            this.HeartbeatInitialTime = roundLimitScale;
            this.TimeForRespawn = scaleDamageByNumberOfDeaths;
            this.VictoryStat = tieBreakerStat;
            this.StatLabel = scoreboardTitle;
            this.OneStatLabel = scoreboardTitleSingular;
            this.UnlimitedStatLabel = scoreboardTitleAbbreviated;
            this.OneUnlimitedStatLabel = scoreboardTitleAbbreviatedSingular;
            this.WaitForHasData = showFlyingMatches;
            this.WaitToJoin = showLocalPlayerOnTop;
            this.ShowCountdown = showSpeed;
            this.ShowCountdownForChallenges = showPowerUps;
            this.ShowHint = showPuzzleRaceResetCountInStatusPanel;
            this.SimulationTargeterType = simulationTargeter;
            this.LoadBoardFromPuzzleFactory = dynamicTempoMultiplierScalingWithEachNewDefense;
            this.ShowScoreboard = lowerTickRateImprovesSimAbility;
            this.RowsAddedBeforeFirstNewColor = scoreboardLabelPeriod;
            this.RandomPurpleBlockSpawnProbability = scoreboardMatchLimit;
            this.RandomPurpleBlockSpawnMinRowsAdded = scoreboardMatchLimitMin;
            this.ShouldDance = enableFullMatchGrading;
            this.ClearWinnerOnRoundSetup = enableGoldGrading;
            this.ShakeWhenAlmostFull = enableLedgerTotalScore;
            this.MatchLimitSetting = matchLimitSettings;
            this.MatchStatSettings = modeStatSettings;
            this.AvatarSelector = avatarSelector;
            this.NewRowAdditionStyle = newRowAdditionStyle;
            this.BadBlockHitsBeforeResultingInFailure = puzzleRaceResetLimit;
            this.PuzzleFormat = puzzleFormat;
            this.ResetPuzzleFormatAtRoundSetup = puzzleIsSelectable;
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
            // scoreboardId is the parameter between lowerTickRateImprovesSimAbility and
            // scoreboardLabelPeriod, even though it is stored last; all three puzzle settings pass
            // null.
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
        /// <summary>
        /// Set from matchSize; all three puzzle settings pass 5.
        /// </summary>
        public int NumberOfColumns
        {
            get;
            set;
        }
        /// <summary>
        /// Set from numberOfRowsToPrebuild; all three puzzle settings pass 14.
        /// </summary>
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
        /// <summary>
        /// Set from numberOfMatchesLeftToOverrideDamageMultiplier: 6 for boss battles and standard
        /// puzzles, 5 for the endless mode.
        /// </summary>
        public int StartingNumberOfColors
        {
            get;
            set;
        }
        /// <summary>
        /// 14 for boss battles and standard puzzles, 6 for the endless mode.
        /// </summary>
        public int StartingNumberOfRows
        {
            get;
            set;
        }
        /// <summary>
        /// 14 for boss battles and standard puzzles, 4 for the endless mode.
        /// </summary>
        public int StartingNumberOfRowsIfSprouts
        {
            get;
            set;
        }
        /// <summary>
        /// Set from minScoreForSinglePlayPunch: boss battles pass -1, while standard and endless
        /// puzzles pass 1.
        /// </summary>
        public int NumberOfLives
        {
            get;
            set;
        }
        /// <summary>
        /// 0 for boss battles and standard puzzles, 1 for the endless mode.
        /// </summary>
        public int NumberOfMistakesAllowed
        {
            get;
            set;
        }
        /// <summary>
        /// Has a private setter, as do the next three stats. Boss battles use WinsInSession, the
        /// endless mode uses SegmentsClearedInRound, and standard puzzles pass null.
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
        /// <summary>
        /// The array reference is stored as passed, so later changes the caller makes to that array
        /// show through here.
        /// </summary>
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
        /// <summary>
        /// Stored as given; each puzzle settings class supplies a function that returns 0 for its
        /// numberOfDeaths argument.
        /// </summary>
        public Func<int, float> TimeForRespawn
        {
            get;
            set;
        }
        /// <summary>
        /// Set from tieBreakerStat: PuzzlesSolvedInRound for boss battles,
        /// TimeToCompletePuzzleInRound for standard puzzles, SegmentsClearedInRound for the endless
        /// mode.
        /// </summary>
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
        /// <summary>
        /// Set from showSpeed; among the puzzle settings, only boss battles set it true.
        /// </summary>
        public bool ShowCountdown
        {
            get;
            set;
        }
        /// <summary>
        /// Set from showPowerUps; true for standard and endless puzzles, false for boss battles.
        /// </summary>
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
        /// <summary>
        /// Set from dynamicTempoMultiplierScalingWithEachNewDefense; true in all three puzzle
        /// settings.
        /// </summary>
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
        /// <summary>
        /// Set from scoreboardLabelPeriod: 1000 for boss battles and standard puzzles, 100000000
        /// for the endless mode.
        /// </summary>
        public int RowsAddedBeforeFirstNewColor
        {
            get;
            set;
        }
        /// <summary>
        /// Set from scoreboardMatchLimit; all three puzzle settings pass 0.
        /// </summary>
        public float RandomPurpleBlockSpawnProbability
        {
            get;
            set;
        }
        /// <summary>
        /// Set from scoreboardMatchLimitMin; all three puzzle settings pass 100000000.
        /// </summary>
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
        /// <summary>
        /// Set from enableGoldGrading; true for standard and endless puzzles, false for boss
        /// battles.
        /// </summary>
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
        /// <summary>
        /// The first array given to this object is { roundsToWin } for boss battles, { 3, 4, 12 }
        /// for the endless mode and null for standard puzzles.
        /// </summary>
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
        /// <summary>
        /// Set from puzzleRaceResetLimit; all three puzzle settings pass 100000.
        /// </summary>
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
        /// <summary>
        /// Set from puzzleIsSelectable; among the puzzle settings, only the endless mode sets it
        /// true.
        /// </summary>
        public bool ResetPuzzleFormatAtRoundSetup
        {
            get;
            set;
        }
        /// <summary>
        /// Boss battles size both counts from the avatar array, while the other two puzzle modes
        /// pass 1 and 1.
        /// </summary>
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
        /// <summary>
        /// 3 for boss battles and standard puzzles, 2 for the endless mode.
        /// </summary>
        public int RowShiftIndex
        {
            get;
            set;
        }
        /// <summary>
        /// True for boss battles and standard puzzles, false for the endless mode.
        /// </summary>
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
        /// <summary>
        /// True in all three puzzle settings, while CheckForSimulationStalemate after it is false
        /// in all three.
        /// </summary>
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
        /// <summary>
        /// All three puzzle settings pass 1.
        /// </summary>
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
