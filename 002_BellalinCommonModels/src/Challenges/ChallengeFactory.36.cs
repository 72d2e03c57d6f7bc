using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
		/// <summary>
		/// Returns one challenge from this batch, or null when the id is not one of the cases
		/// below, so callers must handle null. When isCompleted is true, progressStatTypes,
		/// gameplayEnhancer, startingValue and the test delegate are all null and only display data
		/// is built. A completed challenge therefore carries no progress tracking or gameplay
		/// rules. Every case uses the battle bucket, the battle foreground and a targetValue of -1.
		/// </summary>
		private static Challenge GetChallenge18b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each case builds a new Challenge, so no instance is shared between calls. Adding an
            // id means adding a case here. Any id with no case falls through to the default branch
            // and yields null.
            switch (challengeId)
            {
                // The single-win pattern: TestStat gets the same stat that startingValue reads,
                // with a count of 1. The "1" in params2 is the count shown to the player. If one
                // changes without the other, the description no longer matches the check.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_8:
                    // The params fill the placeholders of the description string in order: mode,
                    // count, opponent. If the order changes, the wrong words appear in the text.
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver03,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.RobotNightmare),
                        xp: 3825,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 1));

                // The handicap pattern: the test takes a victory stat with a count, then a second
                // stat with its own required value. Here that means 3 wins over humans and a
                // handicap-level stat of 1. params4 holds the handicap number shown to the player,
                // and the handicap-level stat name must agree with it.
                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_6:
                    // The handicapping description takes four params, so params4 must stay
                    // present. Without it the handicap number placeholder has no value.
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver07,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.PlayerHumanPlural),
                        descriptionContent3: new ContentString("2"),
                        xp: 3850,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                // This uses the Singular handicapping description, while the other handicapping
                // cases use the Plural one. The handicap stat here covers levels 1, 2 or 3.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_8:
                    // number is given before the params here. Named arguments make that order
                    // irrelevant to the call.
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver10,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        xp: 3875,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotNightmarePlural),
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                        testCompleted: isCompleted
                        ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // The no-mismatch pattern: the test gets MismatchesInSession as its extra stat
                // with no value after it. The test delegate uses only the stat name in that case.
                // The opponent stat counts hard bots or harder, so beating a nightmare bot also
                // counts.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_5:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold03,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        xp: 3875,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.RobotHard),
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                        testCompleted: isCompleted
                        ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 1, StatType.MismatchesInSession));

                // This has the same shape as the first freeplay case but uses elimination stats.
                // The progress set and the victory stat must both belong to the elimination mode.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_8:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold06,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.RobotNightmare),
                        xp: 3875,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStat(StatType.TotalMatchVictoriesOverNightmareBotElimination, 1));

                // The test uses a count of 3 with no extra stat, unlike the single-win cases,
                // which use TestStat. The count must equal the "3" in params2.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_9:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum02,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotHardPlural),
                        xp: 3900,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3));

                // This is the elimination counterpart of the previous case. The stat, progress set
                // and params1 all switch to elimination together.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_9:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum09,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotHardPlural),
                        xp: 3925,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3));

                // Humans with handicap level 3. The count of 2 and the "3" in params4 come from
                // different places: the first is the win count and the second is the handicap
                // shown to the player.
                case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_7:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow05,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("2"),
                        descriptionContent2: new ContentString(StringId.PlayerHumanPlural),
                        descriptionContent3: new ContentString("3"),
                        xp: 3950,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Bots with handicap level 3. The stat passed to the test is the same one
                // startingValue reads, so progress counts only wins gained after the challenge is
                // built.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_9:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow11,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotHardPlural),
                        descriptionContent3: new ContentString("3"),
                        xp: 3975,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Two wins over humans in elimination with handicap level 3. This shares its
                // victory stat with the other elimination-versus-human cases in this batch.
                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_7:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallCopper04,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("2"),
                        descriptionContent2: new ContentString(StringId.PlayerHumanPlural),
                        descriptionContent3: new ContentString("3"),
                        xp: 4000,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Three wins over hard bots in freeplay with handicap level 3.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_9:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallCopper07,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotHardPlural),
                        descriptionContent3: new ContentString("3"),
                        xp: 4000,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // The opponent tier drops to medium here, so the stat counts medium bots or
                // harder. The params3 label and the stat tier must move together.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_6:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold03,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotMediumPlural),
                        xp: 4050,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3, StatType.MismatchesInSession));

                // The rubber-banding variant: the extra stat counts consecutive plays with rubber
                // banding enabled, with a required value of 1. The description id is the
                // rubber-banding one, so no handicap param is needed.
                case ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_9:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum02,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotHardPlural),
                        xp: 4100,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // A timer case. The gameplayEnhancer carries the match setup, and its
                // timerSeconds, mode and handicapLevel must match what the params show the player.
                // Here that is 45 seconds, freeplay and 3 wins against easy bots. Every other
                // field of the enhancer is set explicitly.
                case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_4:
                    // Timer descriptions put the seconds in params2, the win count in params3 and
                    // the opponent in params4. That order differs from the non-timer cases, where
                    // the count is in params2.
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold06,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("45"),
                        descriptionContent2: new ContentString("3"),
                        descriptionContent3: new ContentString(StringId.RobotEasyPlural),
                        xp: 4075,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.Freeplay,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: true,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.RobotEasy,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 3,
                                value: 45),
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3));

                // A timer case with no mismatches. The enhancer sets up 90 seconds at handicap
                // level 2 against local players, and the test pairs the win stat with
                // MismatchesInSession. The enhancer sets isMismatchRequired and isTimerRequired to
                // false.
                case ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_1:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallCopper11,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("90"),
                        descriptionContent2: new ContentString("2"),
                        descriptionContent3: new ContentString(StringId.PlayerHumanPlural),
                        xp: 4000,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.Freeplay,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.Local,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 2,
                                value: 90),
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2, StatType.MismatchesInSession));

                // Three freeplay wins over medium bots or harder with no mismatches. This uses the
                // default noEnhancer, so no timer or forced setup applies.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_6:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver03,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotMediumPlural),
                        xp: 4025,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3, StatType.MismatchesInSession));

                // Three freeplay wins over humans with no mismatches.
                case ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_2:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver07,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.PlayerHumanPlural),
                        xp: 4025,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.MismatchesInSession));

                // The elimination counterpart of the freeplay timer case without mismatches. The
                // enhancer mode is ModeType.Elimination, to match params1 and the elimination
                // stats.
                case ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_1:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver10,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("90"),
                        descriptionContent2: new ContentString("2"),
                        descriptionContent3: new ContentString(StringId.PlayerHumanPlural),
                        xp: 4025,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.Elimination,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.Local,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 2,
                                value: 90),
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2, StatType.MismatchesInSession));

                // A timed elimination case against one human. params4 uses the singular human
                // label because the count in params3 is "1".
                case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_3:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold09,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("45"),
                        descriptionContent2: new ContentString("1"),
                        descriptionContent3: new ContentString(StringId.PlayerHuman),
                        xp: 3900,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.Elimination,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: true,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.Local,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 1,
                                value: 45),
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1));

                // Three elimination wins over humans with no mismatches. This shares its victory
                // stat with the other elimination-versus-human cases.
                case ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_2:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum05,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.PlayerHumanPlural),
                        xp: 3900,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : noEnhancer,
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate)null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.MismatchesInSession));

                // A timed elimination case: 60 seconds at handicap level 2, with 2 wins over
                // humans. timerSeconds in the enhancer must equal the "60" in params2.
                case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_4:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow01,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("60"),
                        descriptionContent2: new ContentString("2"),
                        descriptionContent3: new ContentString(StringId.PlayerHumanPlural),
                        xp: 3950,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.Elimination,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: true,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.Local,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 2,
                                value: 60),
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2));

                // A timed freeplay case: 45 seconds at handicap level 2, with 2 wins over humans.
                case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_4:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow08,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        descriptionContent0: new ContentString(StringId.Freeplay),
                        descriptionContent1: new ContentString("45"),
                        descriptionContent2: new ContentString("2"),
                        descriptionContent3: new ContentString(StringId.PlayerHumanPlural),
                        xp: 3950,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIFreeplayMatchVictories,
                        enhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.Freeplay,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: true,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.Local,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 2,
                                value: 45),
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2));

                // The longest timer in this batch: 120 seconds at handicap level 3, with 3
                // elimination wins over humans. The count passed to the test is the same "3" shown
                // in params3.
                case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_5:
                    return new Challenge(
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigPlatinum02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold09,
                        iconForegroundTexture: ChallengeImage.ForegroundBattle,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        descriptionContent0: new ContentString(StringId.Elimination),
                        descriptionContent1: new ContentString("120"),
                        descriptionContent2: new ContentString("3"),
                        descriptionContent3: new ContentString(StringId.PlayerHumanPlural),
                        xp: 4075,
                        challengeBucketId: ChallengeBucketId.BattleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: isCompleted ? null : statsIEliminationMatchVictories,
                        enhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.Elimination,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: true,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.Local,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 3,
                                value: 120),
                        calculateStartingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testCompleted: isCompleted
                            ? (Challenge.TestCompletedDelegate) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3));

                // An unknown id yields null instead of throwing. This lets several partial
                // GetChallenge methods be tried in turn.
                default:
                    return null;
            }
        }
	}
}
