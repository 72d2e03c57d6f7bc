/*
 * Holds a set of mutable boolean switches that change how the game behaves when run in expo mode,
 * and publishes the most recently constructed set through the static Instance property. The
 * constructor takes every switch by position, copies each into a public read-write property, and
 * as its last step registers the new object as Instance. Readers that go through Instance see the
 * latest object, so constructing a second ExpoSettings redirects them, while references taken
 * earlier keep pointing at the old one. The class has no logic beyond storage, so what each flag
 * does is decided by the code that reads it.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class ExpoSettings
    {
        /// <summary>
        /// Null until the first ExpoSettings is constructed; the private setter means only the
        /// constructor assigns it, so each new instance replaces the previous one here.
        /// </summary>
        public static ExpoSettings Instance { get; private set; }

        /// <summary>
        /// All 27 arguments are positional booleans of the same type, so a call that swaps two of
        /// them still compiles; match each argument to its parameter name when editing a call.
        /// </summary>
        public ExpoSettings(bool allowJumpToTitleWithCheatCode, bool startPuzzleRaceGameModeFromTitleScreenWithAllBots, bool alwaysUnlockAllLevels, bool skipBossBattleInOverworld, bool allowMultiplayerPausing, bool checkForHumanPlayerChanges, bool showMenuButtonWhenUsingTouch, bool quitPlayingWhenHostDropsOut, bool makePlayerRobotWhenDroppingOut, bool makePlayerRobotWhenIdleTooLong, bool neverShowExitOption, bool allowChangingHandicap, bool allowExitMultiplayerConfiguring, bool alwaysAddBots, bool showSimulationPickUpAndPlayMessage, bool alwaysHideCursor, bool allowMouseEnterAndExitEvents, bool neverShowBackButton, bool allowTouchMenuButton, bool calculateMouseOpacity, bool showMiniTitleInBackgroundManager, bool allowChallenges, bool resetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame, bool neverAllowEndlessRounds, bool clearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying, bool alwaysPlayCutScenes, bool enableFakeProfile)
        {
            this.AllowJumpToTitleWithCheatCode = allowJumpToTitleWithCheatCode;
            this.StartPuzzleRaceGameModeFromTitleScreenWithAllBots = startPuzzleRaceGameModeFromTitleScreenWithAllBots;
            this.AlwaysUnlockAllLevels = alwaysUnlockAllLevels;
            this.SkipBossBattleInOverworld = skipBossBattleInOverworld;
            this.AllowMultiplayerPausing = allowMultiplayerPausing;
            this.CheckForHumanPlayerChanges = checkForHumanPlayerChanges;
            this.ShowMenuButtonWhenUsingTouch = showMenuButtonWhenUsingTouch;
            this.QuitPlayingWhenHostDropsOut = quitPlayingWhenHostDropsOut;
            this.MakePlayerRobotWhenDroppingOut = makePlayerRobotWhenDroppingOut;
            this.MakePlayerRobotWhenIdleTooLong = makePlayerRobotWhenIdleTooLong;
            this.NeverShowExitOption = neverShowExitOption;
            this.AllowChangingHandicap = allowChangingHandicap;
            this.AllowExitMultiplayerConfiguring = allowExitMultiplayerConfiguring;
            this.AlwaysAddBots = alwaysAddBots;
            this.ShowSimulationPickUpAndPlayMessage = showSimulationPickUpAndPlayMessage;
            this.AlwaysHideCursor = alwaysHideCursor;
            this.AllowMouseEnterAndExitEvents = allowMouseEnterAndExitEvents;
            this.NeverShowBackButton = neverShowBackButton;
            this.AllowTouchMenuButton = allowTouchMenuButton;
            this.CalculateMouseOpacity = calculateMouseOpacity;
            this.ShowMiniTitleInBackgroundManager = showMiniTitleInBackgroundManager;
            this.AllowChallenges = allowChallenges;
            this.ResetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame = resetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame;
            this.NeverAllowEndlessRounds = neverAllowEndlessRounds;
            this.ClearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying = clearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying;
            this.AlwaysPlayCutScenes = alwaysPlayCutScenes;
            this.EnableFakeProfile = enableFakeProfile;

            // Done last, after every property is assigned, so within this constructor Instance is
            // only pointed at a fully populated object.
            ExpoSettings.Instance = this;
        }

        /// <summary>
        /// Every property has a public setter, so a flag can be flipped at runtime on the shared
        /// Instance, and the change is seen by all code holding that same object.
        /// </summary>
        public bool AllowJumpToTitleWithCheatCode { get; set; }

        public bool StartPuzzleRaceGameModeFromTitleScreenWithAllBots { get; set; }

        public bool AlwaysUnlockAllLevels { get; set; }

        public bool SkipBossBattleInOverworld { get; set; }

        public bool AllowMultiplayerPausing { get; set; }

        public bool CheckForHumanPlayerChanges { get; set; }

        public bool ShowMenuButtonWhenUsingTouch { get; set; }

        public bool QuitPlayingWhenHostDropsOut { get; set; }

        public bool MakePlayerRobotWhenDroppingOut { get; set; }

        public bool MakePlayerRobotWhenIdleTooLong { get; set; }

        public bool NeverShowExitOption { get; set; }

        public bool AllowChangingHandicap { get; set; }

        public bool AllowExitMultiplayerConfiguring { get; set; }

        public bool AlwaysAddBots { get; set; }

        public bool ShowSimulationPickUpAndPlayMessage { get; set; }

        public bool AlwaysHideCursor { get; set; }

        public bool AllowMouseEnterAndExitEvents { get; set; }

        public bool NeverShowBackButton { get; set; }

        public bool AllowTouchMenuButton { get; set; }

        public bool CalculateMouseOpacity { get; set; }

        public bool ShowMiniTitleInBackgroundManager { get; set; }

        public bool AllowChallenges { get; set; }

        /// <summary>
        /// Any replacement object created through the constructor takes over Instance, while code
        /// holding an older reference keeps reading the old values.
        /// </summary>
        public bool ResetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame { get; set; }

        public bool NeverAllowEndlessRounds { get; set; }

        public bool ClearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying { get; set; }

        public bool AlwaysPlayCutScenes { get; set; }

        public bool EnableFakeProfile { get; set; }
    }
}
