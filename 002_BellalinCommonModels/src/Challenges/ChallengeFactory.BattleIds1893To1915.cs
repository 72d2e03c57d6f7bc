/*
 * Builds the Challenge objects for one block of ChallengeAndMedalId values, as one part of the
 * partial ChallengeFactory class. GetChallenge18b switches on the id and constructs a new
 * Challenge. The display data (ribbon and trophy images, description string id, its parameters and
 * number) is set every time. The progress-tracking data is filled only when isCompleted is false.
 * That tracking pairs a starting value read from a victory stat with a completion test on the same
 * stat, built from helpers and shared fields such as noEnhancer and the stats…MatchVictories
 * arrays kept elsewhere in the class; any id not handled here yields null.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using TestStatAndResetStartingValueWhenQueried = Bellalin.Common.Models.Challenges.Challenge.TestCompletedDelegate;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
		/// <summary>
		/// Returns a new Challenge for the given id, or null when the id is not one of the cases
		/// below. isCompleted controls only the four tracking arguments: when it is true they are
		/// all null. The conditional operator evaluates just the chosen branch, so on that path
		/// StartingValueFromStat and the test factories are never called and no stat is read for a
		/// finished challenge. The display arguments are the same either way.
		/// </summary>
		private static Challenge GetChallenge18b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each case returns directly, so case order does not change any result. Every case
            // below keeps the same conventions: the bucket is BattleBucket, targetValue is -1 and
            // the foreground is ForegroundBattle. The stat given to StartingValueFromStat is the
            // same as the first stat given to the completion test. Freeplay cases use
            // statsIFreeplayMatchVictories and Elimination cases use
            // statsIEliminationMatchVictories. Keep these in step when adding or editing a case.
            switch (challengeId)
            {
                // One Freeplay win over a nightmare bot. The count 1 given to TestStat matches the
                // displayed params2 of "1". Across this method the test's count argument always
                // equals the count string shown to the player: params2 in plain layouts, params3
                // in timer layouts. Changing one means changing the other.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_8:
                    // Uses TestStat rather than the reset variant. In this method TestStat appears
                    // only with a count of 1 and no second stat, here and in
                    // I1_EliminationMatchVictoryOverBot_8.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallSilver03,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("1"),
                        params3: new ContentString(StringId.RobotNightmare),
                        number: 3825,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 1));

                // Three Elimination wins over humans under a handicap. After the victory stat and
                // the count 3, the test factory also gets
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with value 1. gameplayEnhancer is
                // noEnhancer, so that stat pairing is the only place the handicap shows up in the
                // tracking data. params4 "2" is the handicap figure in the text.
                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_6:
                    // The name TestStatAndResetStartingValueWhenQueried has two roles in this
                    // file. In the casts it is the using alias for
                    // Challenge.TestCompletedDelegate. In the non-completed branch it is called
                    // with stat arguments to produce the test. The cast gives the null branch the
                    // delegate type.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallSilver07,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.PlayerHumanPlural),
                        params4: new ContentString("2"),
                        number: 3850,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                // Three Freeplay wins over nightmare bots, with the handicap stat
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at value 1. Unlike the other
                // handicap cases here, it uses the Singular description and passes no params4.
                // Named arguments let number come before params1 without changing meaning, because
                // C# binds them by name.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_8:
                    // Uses the same TotalMatchVictoriesOverNightmareBotFreeplay stat as the
                    // I10_FreeplayMatchVictoryOverBot_8 case above, read through its own separate
                    // StartingValueFromStat call.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallSilver10,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        number: 3875,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.RobotNightmarePlural),
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                        ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // One Elimination win over a hard-or-harder bot, with MismatchesInSession as the
                // third argument and no fourth. Every NoMismatch case in this method uses that
                // three-argument form. The handicap and rubber-banding cases instead add a value
                // of 1 after their extra stat.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_5:
                    // The number 3875 is also used by
                    // I40_FreeplayMatchVictoryOverBotHandicapping_8 and
                    // I1_EliminationMatchVictoryOverBot_8. So number does not tell these
                    // challenges apart; challengeId does.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallGold03,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        number: 3875,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("1"),
                        params3: new ContentString(StringId.RobotHard),
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                        ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 1, StatType.MismatchesInSession));

                // Elimination counterpart of the I10_FreeplayMatchVictoryOverBot_8 case. It has
                // the same description, count 1 and TestStat form, but uses the Elimination
                // progress array and the nightmare-bot Elimination stat.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_8:
                    // TotalMatchVictoriesOverNightmareBotElimination feeds both startingValue and
                    // TestStat, and this is the only case in this method that uses that stat.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallGold06,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("1"),
                        params3: new ContentString(StringId.RobotNightmare),
                        number: 3875,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStat(StatType.TotalMatchVictoriesOverNightmareBotElimination, 1));

                // Three Freeplay wins over hard-or-harder bots, using the two-argument reset test
                // with no second stat. With noEnhancer as the enhancer, the only tracked condition
                // in this case is the victory stat and the count 3.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_9:
                    // The big ribbon stays Platinum01 while the small trophy moves to
                    // BackgroundSmallPlatinum02. The I10Rb case also uses that image, so images
                    // can repeat across cases.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallPlatinum02,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.RobotHardPlural),
                        number: 3900,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3));

                // Elimination twin of the case above, with the same opponent tier and count. It
                // differs only in images, number 3925, and the Elimination progress array and
                // stat.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_9:
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallPlatinum09,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.RobotHardPlural),
                        number: 3925,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3));

                // Two Freeplay wins over humans, with the handicap stat
                // ConsecutiveMatchPlaysUsingHandicapLevel3 at value 1. params2 "2" matches the
                // test count 2, and params4 "3" lines up with the Level3 stat. If the displayed
                // handicap changes, the stat choice must change with it.
                case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_7:
                    // Reads TotalMatchVictoriesOverAnyHumanFreeplay, which the I91, I60 and I80
                    // cases also use. Each of those cases makes its own StartingValueFromStat
                    // call.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallRainbow05,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("2"),
                        params3: new ContentString(StringId.PlayerHumanPlural),
                        params4: new ContentString("3"),
                        number: 3950,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Three Elimination wins over hard-or-harder bots under handicap Level3. The
                // victory stat is the same HardBotOrHarderElimination stat used by the plain
                // I1_EliminationMatchVictoryOverBot_9 case, so only the handicap stat separates
                // the two tests.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_9:
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallRainbow11,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.RobotHardPlural),
                        params4: new ContentString("3"),
                        number: 3975,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Next step in the I41 Elimination human handicap line. Compared with _6, the
                // count drops from 3 to 2 and the handicap stat narrows from Level2or3 to Level3.
                // params2 and params4 change to match, and the big ribbon moves to
                // BackgroundBigPlatinum02.
                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_7:
                    // Same victory stat and progress array as
                    // I41_EliminationMatchVictoryOverAnyHumanHandicapping_6. Only the count, the
                    // handicap stat, the parameters and the images differ.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallCopper04,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("2"),
                        params3: new ContentString(StringId.PlayerHumanPlural),
                        params4: new ContentString("3"),
                        number: 4000,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Freeplay bot handicap case: three wins over hard-or-harder bots with the
                // handicap stat Level3 at value 1. Its number 4000 is shared with the I41_..._7
                // and I91_..._1 cases.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_9:
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallCopper07,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.RobotHardPlural),
                        params4: new ContentString("3"),
                        number: 4000,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Three Elimination wins over medium-or-harder bots, with MismatchesInSession as
                // the extra stat. Compared with I5_EliminationMatchVictoryOverBotNoMismatch_5, the
                // opponent tier drops to MediumBotOrHarder while the count rises from 1 to 3.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_6:
                    // MismatchesInSession is passed with no value argument. The handicap and
                    // rubber-banding stats, by contrast, are always followed by 1 in this method.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallGold03,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.RobotMediumPlural),
                        number: 4050,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3, StatType.MismatchesInSession));

                // Rubber-banding variant with the same victory stat and count 3 as
                // I10_FreeplayMatchVictoryOverBot_9. It adds
                // ConsecutiveMatchPlaysWithRubberBandingEnabled at value 1 as the second stat for
                // the test.
                case ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_9:
                    // The QuestMultiplayerMatchVictoryOverPlayerRubberBanding description id
                    // appears only in this case within this method.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallPlatinum02,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.RobotHardPlural),
                        number: 4100,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // Three Freeplay wins over easy-or-harder bots in a timed match. The timer layout
                // shifts the parameters: params2 is the seconds ("45"), params3 is the count ("3")
                // and params4 is the opponent. timerSeconds must match params2, and the test count
                // must match params3.
                case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_4:
                    // This is the only timer case with a bot opponent, so the enhancer's
                    // playerType is RobotEasy rather than Local. As in every timer case here, its
                    // handicapLevel equals the victory count, 3 in this case.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallGold06,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("45"),
                        params3: new ContentString("3"),
                        params4: new ContentString(StringId.RobotEasyPlural),
                        number: 4075,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                type: ChallengeGameplayEnhancerType.CountdownTimer,
                                mode: ModeType.Freeplay,
                                melter: -1,
                                isTimerRequired: true,
                                currentCount: 0,
                                totalCount: 0,
                                score: 0,
                                isMismatchRequired: false,
                                playerType: PlayerType.RobotEasy,
                                isChallengingBot: false,
                                handicapLevel: 3,
                                timerSeconds: 45),
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3));

                // Freeplay case with a timer and no mismatches: 90 seconds and two wins over
                // humans. Its enhancer sets isTimerRequired to false, which only
                // I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_1 shares. Its test
                // takes MismatchesInSession, unlike the plain timer cases' two-argument test.
                case ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_1:
                    // When isCompleted is false, a new ChallengeGameplayEnhancer is built on each
                    // call, unlike the shared noEnhancer used by non-timer cases. Its type is
                    // CountdownTimer, its mode is Freeplay to match params1, and currentCount,
                    // totalCount and score all start at 0.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallCopper11,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("90"),
                        params3: new ContentString("2"),
                        params4: new ContentString(StringId.PlayerHumanPlural),
                        number: 4000,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                type: ChallengeGameplayEnhancerType.CountdownTimer,
                                mode: ModeType.Freeplay,
                                melter: -1,
                                isTimerRequired: false,
                                currentCount: 0,
                                totalCount: 0,
                                score: 0,
                                isMismatchRequired: false,
                                playerType: PlayerType.Local,
                                isChallengingBot: false,
                                handicapLevel: 2,
                                timerSeconds: 90),
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2, StatType.MismatchesInSession));

                // Freeplay mirror of I5_EliminationMatchVictoryOverBotNoMismatch_6: three wins
                // over medium-or-harder bots, with MismatchesInSession as the extra stat.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_6:
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallSilver03,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.RobotMediumPlural),
                        number: 4025,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3, StatType.MismatchesInSession));

                // Three Freeplay wins over humans with no mismatches. It uses the same description
                // id as the bot NoMismatch cases, with the human opponent given through params3
                // and tracking through the AnyHumanFreeplay stat.
                case ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_2:
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallSilver07,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.PlayerHumanPlural),
                        number: 4025,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 3, StatType.MismatchesInSession));

                // Elimination counterpart of
                // I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_1. Its timer settings are
                // the same (90 seconds, isTimerRequired false, handicapLevel 2), but it uses mode
                // Elimination, the Elimination progress array and the AnyHumanElimination stat.
                case ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_1:
                    // The number 4025 here is shared with
                    // I6_FreeplayMatchVictoryOverBotNoMismatch_6 and
                    // I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_2.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallSilver10,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerTimerNoMismatch,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("90"),
                        params3: new ContentString("2"),
                        params4: new ContentString(StringId.PlayerHumanPlural),
                        number: 4025,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                type: ChallengeGameplayEnhancerType.CountdownTimer,
                                mode: ModeType.Elimination,
                                melter: -1,
                                isTimerRequired: false,
                                currentCount: 0,
                                totalCount: 0,
                                score: 0,
                                isMismatchRequired: false,
                                playerType: PlayerType.Local,
                                isChallengingBot: false,
                                handicapLevel: 2,
                                timerSeconds: 90),
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2, StatType.MismatchesInSession));

                // One Elimination win over a human within 45 seconds. params4 uses the singular
                // PlayerHuman, matching the count of 1. The test is the two-argument reset form,
                // so the timer appears only in the enhancer, where isTimerRequired is true and
                // handicapLevel is 1.
                case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_3:
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallGold09,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("45"),
                        params3: new ContentString("1"),
                        params4: new ContentString(StringId.PlayerHuman),
                        number: 3900,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                type: ChallengeGameplayEnhancerType.CountdownTimer,
                                mode: ModeType.Elimination,
                                melter: -1,
                                isTimerRequired: true,
                                currentCount: 0,
                                totalCount: 0,
                                score: 0,
                                isMismatchRequired: false,
                                playerType: PlayerType.Local,
                                isChallengingBot: false,
                                handicapLevel: 1,
                                timerSeconds: 45),
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1));

                // Elimination counterpart of I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_2:
                // three wins over humans, with MismatchesInSession as the extra stat. Its number
                // 3900 is shared with I10_FreeplayMatchVictoryOverBot_9 and
                // I70_EliminationMatchVictoryOverAnyPlayerTimer_3.
                case ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_2:
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallPlatinum05,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("3"),
                        params3: new ContentString(StringId.PlayerHumanPlural),
                        number: 3900,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : noEnhancer,
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried)null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3, StatType.MismatchesInSession));

                // Step after I70_EliminationMatchVictoryOverAnyPlayerTimer_3: 60 seconds and two
                // wins over humans. It has handicapLevel 2 and uses the two-argument test on
                // AnyHumanElimination with count 2.
                case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_4:
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallRainbow01,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("60"),
                        params3: new ContentString("2"),
                        params4: new ContentString(StringId.PlayerHumanPlural),
                        number: 3950,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                type: ChallengeGameplayEnhancerType.CountdownTimer,
                                mode: ModeType.Elimination,
                                melter: -1,
                                isTimerRequired: true,
                                currentCount: 0,
                                totalCount: 0,
                                score: 0,
                                isMismatchRequired: false,
                                playerType: PlayerType.Local,
                                isChallengingBot: false,
                                handicapLevel: 2,
                                timerSeconds: 60),
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 2));

                // Freeplay timer case: 45 seconds and two wins over humans. The enhancer's mode is
                // Freeplay, matching params1, the Freeplay progress array and the AnyHumanFreeplay
                // stat.
                case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_4:
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum01,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallRainbow08,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        params1: new ContentString(StringId.Freeplay),
                        params2: new ContentString("45"),
                        params3: new ContentString("2"),
                        params4: new ContentString(StringId.PlayerHumanPlural),
                        number: 3950,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIFreeplayMatchVictories,
                        gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                type: ChallengeGameplayEnhancerType.CountdownTimer,
                                mode: ModeType.Freeplay,
                                melter: -1,
                                isTimerRequired: true,
                                currentCount: 0,
                                totalCount: 0,
                                score: 0,
                                isMismatchRequired: false,
                                playerType: PlayerType.Local,
                                isChallengingBot: false,
                                handicapLevel: 2,
                                timerSeconds: 45),
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2));

                // Longest timer in this method: 120 seconds for three wins over humans, with
                // handicapLevel 3. The big ribbon is Platinum02, while the I70 cases _3 and _4 use
                // Platinum01.
                case ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_5:
                    // params2 "120" and timerSeconds 120 must change together, as must params3 "3"
                    // and the test count 3.
                    return new Challenge(
                        challengeId: challengeId,
                        backgroundBigRibbonColor: ChallengeImage.BackgroundBigPlatinum02,
                        backgroundSmallTrophyColor: ChallengeImage.BackgroundSmallGold09,
                        foregroundImage: ChallengeImage.ForegroundBattle,
                        descriptionId: StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        params1: new ContentString(StringId.Elimination),
                        params2: new ContentString("120"),
                        params3: new ContentString("3"),
                        params4: new ContentString(StringId.PlayerHumanPlural),
                        number: 4075,
                        bucketId: ChallengeBucketId.BattleBucket,
                        targetValue: -1,
                        progressStatTypes: isCompleted ? null : statsIEliminationMatchVictories,
                        gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(
                                type: ChallengeGameplayEnhancerType.CountdownTimer,
                                mode: ModeType.Elimination,
                                melter: -1,
                                isTimerRequired: true,
                                currentCount: 0,
                                totalCount: 0,
                                score: 0,
                                isMismatchRequired: false,
                                playerType: PlayerType.Local,
                                isChallengingBot: false,
                                handicapLevel: 3,
                                timerSeconds: 120),
                        startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                        testStatAndResetStartingValueWhenQueried: isCompleted
                            ? (TestStatAndResetStartingValueWhenQueried) null
                            : TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanElimination, 3));

                // Any id not listed above yields null instead of throwing, so a caller gets no
                // Challenge from this method for such ids.
                default:
                    return null;
            }
        }
	}
}
