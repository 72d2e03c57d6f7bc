/*
 * Builds the Challenge definition for a group of puzzle-race challenge ids, in either a tracked
 * form or a display-only form depending on whether the challenge is already completed.
 * GetChallenge25a switches on the id, and every case returns a new Challenge whose art, coin
 * reward, completion text, requirement strings, bucket and display order are fixed literals. When
 * the challenge is not completed, the case also passes the shared enabling stats set, the shared
 * upgrade value, a starting-value function and a test built from stat and threshold arguments.
 * When it is completed, those four arguments are null. An id that matches no case returns null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges 
{
    public static partial class ChallengeFactory
    {
        #region 25a

        /// <summary>
        /// Returns the Challenge for challengeId, or null when the id is not one of the 26 cases
        /// below. isCompleted chooses between two constructions in each case: false gives the
        /// version with stat tracking attached, and true gives the same visible data with no
        /// tracking arguments. Each call builds a new Challenge and new ContentString objects, so
        /// two calls never hand back the same instance.
        /// </summary>
        private static Challenge GetChallenge25a(
            ChallengeAndMedalId challengeId, 
            bool isCompleted)
        {
            // Every case ends in a return, so no case runs into the next one, and the switch has
            // no default. An id outside these cases skips the switch and reaches the null return
            // after it. Each case writes out the same display arguments twice, once per form. A
            // change to images, reward, strings, bucket or display order must therefore go into
            // both returns, or the card will look different once the challenge completes.
            switch (challengeId)
            {
                #region iphone_challenges_set13Color
                // Two victories over humans while using the no-repeated-columns-3 modifier. The
                // literal "2" in requirement B is only display text. It is not tied to the
                // threshold 2 passed to the test, so a change to one must be copied to the other
                // by hand.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_41: // Color
                    // Only isCompleted == false enters this block. Any completed challenge skips
                    // it and gets the display-only form returned after the block.
                    if (isCompleted == false)
                    {
                        // The first threshold here is 2. Every case in this method with a first
                        // threshold above 1 uses TestStatAndResetStartingValueWhenQueried, and
                        // every case with a threshold of 1 uses TestStat. StartingValueFromStat
                        // and the test both read
                        // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace. Keep these two
                        // stats the same when editing, so the starting point and the check use one
                        // counter.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_41,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow04,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5000,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("2"),
                            customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 1109,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1
                                ));
                    }
                    // Completed form: the same Gold01/Rainbow04 art, 5000-coin reward, strings and
                    // display order 1109 as above. The enabling stats, upgrade stats, starting
                    // value and test are all null, so a finished challenge carries no tracking.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_41,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow04,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5000,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("2"),
                        customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 1109,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                #endregion iphone_challenges_set13Color

                #region iphone_challenges_set10Color
                // One victory with the staggered block lock modifier and no resets. Requirement B
                // names the modifier instead of a count, and requirements C through E are null, so
                // the card shows only the mode and the modifier.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_10: // Color
                    // The tracked form below adds a reset stat to the test, which the completed
                    // form after this block leaves out along with the other tracking arguments.
                    if (isCompleted == false)
                    {
                        // The test passes one stat/threshold pair for victories and one for the
                        // modifier, then PuzzleRaceResetsInSession with no threshold after it.
                        // Every case here whose completion string id mentions no resets ends its
                        // test arguments with that lone stat. The starting value reads the plain
                        // consecutive-victories stat with no opponent type, and requirement C,
                        // which names the opponent in other cases, is null here.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_10,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow05,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5000,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            customRequirementCString: null,
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 609,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                //Color without resets
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form of the staggered-block-lock card: reward 5000 and display
                    // order 609, matching the tracked form, with all tracking arguments null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_10,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow05,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5000,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        customRequirementCString: null,
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 609,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // One victory over a nightmare bot with 4 or more random modifiers. Requirement D
                // is the text "4", and the matching stat is
                // ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers. The two are written
                // separately, so changing the modifier count needs both edits.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22: // Color
                    // Not completed: the card is built with the nightmare-bot victory stat as both
                    // its starting value and its first test stat.
                    if (isCompleted == false)
                    {
                        // Because the victory threshold is 1, this case uses TestStat, not the
                        // resetting variant. Requirement B is "1" and requirement C is
                        // RobotNightmare, which pair with
                        // TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace in the starting
                        // value and the test.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow08,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5025,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("1"),
                            customRequirementCString: new ContentString(StringId.RobotNightmare),
                            customRequirementDString: new ContentString("4"),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 409,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1
                                ));
                    }
                    // Completed form with the Gold01/Rainbow08 art, 5025-coin reward and display
                    // order 409. All four tracking arguments are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow08,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5025,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("1"),
                        customRequirementCString: new ContentString(StringId.RobotNightmare),
                        customRequirementDString: new ContentString("4"),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 409,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

            
                // Two victories over humans while using 8 or more random modifiers. Requirement B
                // "2" mirrors the threshold 2, and requirement D "8" mirrors the 8OrMore modifier
                // stat.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_25: // Color
                    // Only the incomplete state builds the resetting test below.
                    if (isCompleted == false)
                    {
                        // The threshold 2 puts this case on
                        // TestStatAndResetStartingValueWhenQueried. The start value and the first
                        // test stat are both the any-human consecutive-victory stat, and the
                        // modifier requirement is a pair with threshold 1.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_25,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow09,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5025,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("2"),
                            customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                            customRequirementDString: new ContentString("8"),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 809,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1
                                ));
                    }
                    // Completed form: reward 5025, display order 809, Rainbow09 small background,
                    // with no enabling stats, upgrade, starting value or test attached.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_25,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow09,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5025,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("2"),
                        customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                        customRequirementDString: new ContentString("8"),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 809,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // One victory with 4 or more random modifiers and no resets. Requirement B carries
                // the modifier count "4" because no opponent or match count is shown; C through E
                // are null.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_4: // Color
                    // The tracked form is used only while the challenge is not yet completed.
                    if (isCompleted == false)
                    {
                        // This is the same shape as the staggered-block-lock no-resets case: a
                        // victory threshold of 1, a modifier pair with threshold 1, and a trailing
                        // PuzzleRaceResetsInSession with no threshold. Only the modifier stat
                        // differs, here ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_4,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow11,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5050,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("4"),
                            customRequirementCString: null,
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 409,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                //Color without resets
                                StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form with reward 5050 and display order 409. Display order 409 is
                    // also used by other cases in this method, so it does not identify a challenge
                    // on its own.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_4,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow11,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5050,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("4"),
                        customRequirementCString: null,
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 409,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );
         
                // One victory over a hard-or-harder bot with the column flip modifier. This is the
                // first case here with the Gold02 big background. Every Gold02 case uses a copper
                // or silver small background, and every Gold01 case uses a rainbow one.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_98: // Color
                    // An incomplete challenge gets the hard-bot stat as its starting value and
                    // first test stat.
                    if (isCompleted == false)
                    {
                        // Requirement C is the singular RobotHard with B "1". Cases with more than
                        // one bot victory use the plural robot strings instead, such as
                        // RobotHardPlural with "3". The test uses TestStat because the threshold
                        // is 1.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_98,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper02,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5050,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("1"),
                            customRequirementCString: new ContentString(StringId.RobotHard),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 909,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1
                                ));
                    }
                    // Completed form: Gold02/Copper02 art, reward 5050, display order 909, and
                    // null tracking arguments.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_98,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper02,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5050,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("1"),
                        customRequirementCString: new ContentString(StringId.RobotHard),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 909,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // One victory with the second-shot-pass-through modifier while handicapped. The
                // completion string is the singular handicapping one. In this method the singular
                // handicapping strings go with ConsecutiveMatchPlaysUsingHandicapLevel1or2or3.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_27: // Color
                    // Not completed: the test below adds a handicap pair after the modifier pair.
                    if (isCompleted == false)
                    {
                        // The test takes three stat/threshold pairs in order: consecutive
                        // victories with 1, the modifier with 1, and handicap levels 1, 2 or 3
                        // with 1. There is no reset stat, since this completion string does not
                        // mention resets.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_27,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper03,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5075,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            customRequirementCString: null,
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 1009,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                // Color/Handicapping
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1
                                ));
                    }
                    // Completed form with reward 5075 and display order 1009. Everything shown on
                    // the card matches the tracked form, and the tracking arguments are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_27,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper03,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5075,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        customRequirementCString: null,
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 1009,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );


                // One victory with 5 or more random modifiers and no resets. Requirement B is "5",
                // which matches the 5OrMore stat in the test.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_6: // Color
                    // The incomplete state gets the test with the trailing reset stat.
                    if (isCompleted == false)
                    {
                        // The blank line inside the TestStat argument list has no effect. The
                        // arguments are a victory pair, a modifier pair, and
                        // PuzzleRaceResetsInSession alone at the end, as in the other no-resets
                        // cases.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_6,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper04,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5075,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("5"),
                            customRequirementCString: null,
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 509,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,

                                StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1,
                                StatType.PuzzleRaceResetsInSession
                                ));
                    }
                    // Completed form: Copper04 small background, reward 5075, display order 509,
                    // with all tracking arguments null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_6,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper04,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5075,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("5"),
                        customRequirementCString: null,
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 509,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );
            
         
                #endregion iphone_challenges_set10Color

                #region iphone_challenges_set8Color
                // Three victories over medium-or-harder bots with the repeated color lock modifier
                // and rubber banding enabled. The rubber-banding completion string goes with
                // ConsecutiveMatchPlaysWithRubberBandingEnabled in every case here that uses it.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_40: // Color
                    // Only the incomplete challenge gets the three-victory resetting test.
                    if (isCompleted == false)
                    {
                        // The threshold 3 selects TestStatAndResetStartingValueWhenQueried.
                        // Requirement B "3" and the plural RobotMediumPlural in C describe that
                        // count. The modifier and rubber-banding stats each follow as pairs with
                        // threshold 1.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_40,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper05,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5075,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("3"),
                            customRequirementCString: new ContentString(StringId.RobotMediumPlural),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 409,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, 
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1
                                ));
                    }
                    // Completed form: reward 5075, display order 409, Copper05 small background.
                    // Enabling stats, upgrade, start value and test are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_40,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper05,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5075,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("3"),
                        customRequirementCString: new ContentString(StringId.RobotMediumPlural),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 409,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // Two victories over humans with 9 or more random modifiers. B "2" matches the
                // threshold 2, and D "9" matches ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_29: // Color
                    // The tracked form is built only when isCompleted is false.
                    if (isCompleted == false)
                    {
                        // The threshold above 1 means the resetting test variant is used. The
                        // starting value and the first test stat are the same any-human victory
                        // stat, as in the other human cases.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_29,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper06,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5075,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("2"),
                            customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                            customRequirementDString: new ContentString("9"),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 909,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1
                                ));
                    }
                    // Completed form with reward 5075 and display order 909. The tracking
                    // arguments are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_29,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper06,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5075,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("2"),
                        customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                        customRequirementDString: new ContentString("9"),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 909,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );
            
                // One victory over a hard-or-harder bot using second shot pass through. The
                // modifier matches the handicapping case earlier in this method, but this case has
                // a bot requirement and no handicap stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_110: // Color
                    // Not completed: the hard-bot stat drives both the starting value and the
                    // test.
                    if (isCompleted == false)
                    {
                        // With a threshold of 1 this uses TestStat, followed by a single modifier
                        // pair. Requirement D names the modifier, and C uses the singular
                        // RobotHard to match B "1".
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_110,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper07,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5075,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("1"),
                            customRequirementCString: new ContentString(StringId.RobotHard),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 1009,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1
                                ));
                    }
                    // Completed form: Copper07 art, reward 5075, display order 1009. No tracking
                    // is attached.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_110,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper07,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5075,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("1"),
                        customRequirementCString: new ContentString(StringId.RobotHard),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 1009,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // One victory over a nightmare bot with 5 or more random modifiers. Requirement D
                // is "5", which matches the 5OrMore stat in the test.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23: // Color
                    // The incomplete state gets the nightmare-bot starting value and test.
                    if (isCompleted == false)
                    {
                        // This has the same structure as the 4-modifier nightmare case earlier.
                        // Only the D text, the modifier stat, the art, the reward (5100) and the
                        // display order (509) differ, so copying one of these cases as a template
                        // means updating each of those fields.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper08,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5100,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("1"),
                            customRequirementCString: new ContentString(StringId.RobotNightmare),
                            customRequirementDString: new ContentString("5"),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 509,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1
                                ));
                    }
                    // Completed form with reward 5100 and display order 509, and null tracking
                    // arguments.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper08,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5100,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("1"),
                        customRequirementCString: new ContentString(StringId.RobotNightmare),
                        customRequirementDString: new ContentString("5"),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 509,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // Three victories over humans with the staggered block lock modifier and rubber
                // banding. The rubber-banding completion string goes with the rubber-banding stat
                // pair in the test.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_23: // Color
                    // Only the incomplete challenge gets the resetting test.
                    if (isCompleted == false)
                    {
                        // The threshold 3 selects the resetting variant. Two more pairs with
                        // threshold 1 follow: the staggered block lock stat and
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled. Requirement B "3" is
                        // display text that matches the threshold.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_23,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper09,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5100,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("3"),
                            customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 609,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1
                                ));
                    }
                    // Completed form: Copper09 art, reward 5100, display order 609. All tracking
                    // arguments are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_23,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper09,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5100,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("3"),
                        customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 609,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // Two victories over medium-or-harder bots with no-repeated-columns-3. The plural
                // RobotMediumPlural in C matches B "2".
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_121: // Color
                    // Not completed: the medium-bot victory stat is used for both the starting
                    // value and the test.
                    if (isCompleted == false)
                    {
                        // The threshold 2 puts this on TestStatAndResetStartingValueWhenQueried,
                        // with one modifier pair. The modifier is the same one the first human
                        // case uses, and only the opponent stat and threshold differ.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_121,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper11,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5100,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("2"),
                            customRequirementCString: new ContentString(StringId.RobotMediumPlural),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 1109,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, 
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1
                                ));
                    }
                    // Completed form with the Copper11 small background, reward 5100 and display
                    // order 1109. The tracking arguments are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_121,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper11,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5100,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("2"),
                        customRequirementCString: new ContentString(StringId.RobotMediumPlural),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 1109,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                #endregion iphone_challenges_set8Color

                #region iphone_challenges_set12Color
                // Three victories over humans with 4 or more random modifiers. B "3" is the
                // victory count and D "4" the modifier count, and each must be kept in step with
                // its stat by hand.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_10: // Color
                    // The incomplete state gets a three-victory resetting test.
                    if (isCompleted == false)
                    {
                        // The threshold 3 selects the resetting variant, and the one modifier pair
                        // uses the 4OrMore stat. The starting value is the any-human consecutive
                        // victory stat, which is also the first test stat.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_10,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver02,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5100,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("3"),
                            customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                            customRequirementDString: new ContentString("4"),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 409,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1
                                ));
                    }
                    // Completed form: Silver02 small background, reward 5100, display order 409,
                    // no tracking.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_10,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver02,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5100,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("3"),
                        customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                        customRequirementDString: new ContentString("4"),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 409,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // Three victories over humans with the row shift modifier and rubber banding. It
                // has the same shape as the staggered-block-lock rubber-banding case, with a
                // different modifier stat and string.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_27: // Color
                    // Only the incomplete state gets the three-pair resetting test.
                    if (isCompleted == false)
                    {
                        // The test pairs are any-human victories with 3, row shift with 1, and
                        // rubber banding enabled with 1. Because the first threshold is above 1,
                        // the resetting variant is used.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_27,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver03,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5100,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("3"),
                            customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierRowShift),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 709,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, 
                                StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1
                                ));
                    }
                    // Completed form with Silver03 art, reward 5100 and display order 709. All
                    // tracking arguments are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_27,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver03,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5100,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("3"),
                        customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierRowShift),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 709,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // Three victories over hard-or-harder bots with the wildcards modifier.
                // RobotHardPlural in C matches the count "3" in B. Display order 309 is the lowest
                // value in this method.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_31: // Color
                    // Not completed: the hard-bot victory stat is the starting value and the first
                    // test stat.
                    if (isCompleted == false)
                    {
                        // The threshold 3 selects TestStatAndResetStartingValueWhenQueried,
                        // followed by a wildcards modifier pair with threshold 1.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_31,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver04,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5125,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("3"),
                            customRequirementCString: new ContentString(StringId.RobotHardPlural),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierWildcards),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 309,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingWildcards, 1
                                ));
                    }
                    // Completed form: Silver04 art, reward 5125, display order 309, with no
                    // tracking arguments.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_31,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver04,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5125,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("3"),
                        customRequirementCString: new ContentString(StringId.RobotHardPlural),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierWildcards),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 309,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // One victory over a hard-or-harder bot with 10 or more random modifiers. D "10"
                // matches ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, and B "1" with the
                // singular RobotHard matches the threshold 1.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_18: // Color
                    // The incomplete state gets a TestStat check for a single hard-bot victory.
                    if (isCompleted == false)
                    {
                        // The threshold is 1, so this is TestStat with one modifier pair. The
                        // start value reads the same hard-or-harder stat that the test checks
                        // first.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_18,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver05,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5125,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("1"),
                            customRequirementCString: new ContentString(StringId.RobotHard),
                            customRequirementDString: new ContentString("10"),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 1009,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1
                                ));
                    }
                    // Completed form with Silver05 art, reward 5125 and display order 1009. The
                    // tracking arguments are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_18,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver05,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5125,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("1"),
                        customRequirementCString: new ContentString(StringId.RobotHard),
                        customRequirementDString: new ContentString("10"),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 1009,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // Three victories over humans with the column flip modifier. This modifier also
                // appears in the single hard-bot case earlier in this method.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_34: // Color
                    // Only the incomplete challenge gets the resetting three-victory test.
                    if (isCompleted == false)
                    {
                        // The threshold 3 selects the resetting variant, followed by one
                        // column-flip pair with threshold 1. Requirement B "3" is the displayed
                        // count and is kept separate from that threshold.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_34,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver06,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5125,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("3"),
                            customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 909,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1
                                ));
                    }
                    // Completed form: Silver06 art, reward 5125, display order 909, with no
                    // tracking.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_34,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver06,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5125,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("3"),
                        customRequirementCString: new ContentString(StringId.PlayerHumanPlural),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 909,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // Three victories over hard-or-harder bots with the repeated color lock modifier.
                // Unlike the medium-bot repeated-color-lock case, it has no rubber-banding string
                // or stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_43: // Color
                    // Not completed: the hard-bot stat drives the starting value and the test.
                    if (isCompleted == false)
                    {
                        // The threshold 3 selects the resetting variant, and the only other pair
                        // is repeated color lock with threshold 1. The reward of 5150 is the
                        // highest in this method.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_43,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver07,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5150,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("3"),
                            customRequirementCString: new ContentString(StringId.RobotHardPlural),
                            customRequirementDString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 409,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            testChallenge: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1
                                ));
                    }
                    // Completed form with Silver07 art, reward 5150 and display order 409. All
                    // tracking arguments are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_43,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver07,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5150,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("3"),
                        customRequirementCString: new ContentString(StringId.RobotHardPlural),
                        customRequirementDString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 409,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );


                #endregion iphone_challenges_set12Color

                #region iphone_challenges_set15Color
                // One victory with 7 or more random modifiers while handicapped at level 1, 2 or
                // 3. It uses the singular random-modifier handicapping string, with B "7" as the
                // modifier count.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_15: // Color
                    // The incomplete state gets a victory, modifier and handicap test with no
                    // reset stat.
                    if (isCompleted == false)
                    {
                        // The TestStat pairs are consecutive victories with 1, the 7OrMore random
                        // modifier stat with 1, and HandicapLevel1or2or3 with 1. This card uses
                        // the Gold02 big background with the Copper10 small one.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_15,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper10,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5100,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("7"),
                            customRequirementCString: null,
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 709,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1
                                ));
                    }
                    // Completed form: reward 5100, display order 709, with the tracking arguments
                    // set to null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_15,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallCopper10,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5100,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("7"),
                        customRequirementCString: null,
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 709,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );
            
                // One victory with no-repeated-columns-3 while handicapped and with no resets. It
                // uses the singular no-resets handicapping string and, to match it,
                // HandicapLevel1or2or3.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_30: // Color
                    // Not completed: the test below combines a modifier, a handicap and a trailing
                    // reset stat.
                    if (isCompleted == false)
                    {
                        // The argument order is victories/1, modifier/1, handicap 1-2-3/1, then
                        // PuzzleRaceResetsInSession with no threshold. This is the full
                        // handicap-and-no-resets pattern the later cases in this group repeat.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_30,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver01,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5100,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            customRequirementCString: null,
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 1109,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                // Color/Column
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form with the Silver01 small background, reward 5100 and display
                    // order 1109. The tracking arguments are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_30,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver01,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5100,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        customRequirementCString: null,
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 1109,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // One victory with 6 or more random modifiers at handicap level 2 or 3 with no
                // resets. The plural handicapping string goes with C "2" and HandicapLevel2or3, a
                // pairing shared by every plural handicapping case here.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_13: // Color
                    // The incomplete state gets the four-part test with the reset stat at the end.
                    if (isCompleted == false)
                    {
                        // The test reads victories/1, the 6OrMore modifier stat/1,
                        // HandicapLevel2or3/1, then the lone PuzzleRaceResetsInSession. B "6" and
                        // C "2" are display text for the modifier count and the handicap level.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_13,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver08,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5150,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("6"),
                            customRequirementCString: new ContentString("2"),
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 609,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                //Color/RandomModifiers/Handicapping/Resets
                                StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, 
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
                                StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form: Silver08 art, reward 5150, display order 609, with no
                    // tracking arguments.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_13,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold02,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallSilver08,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5150,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("6"),
                        customRequirementCString: new ContentString("2"),
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 609,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );


                // One victory with 11 random modifiers at handicap level 1, 2 or 3 with no resets.
                // The stat is ConsecutiveMatchPlaysUsing11RandomModifiers, with no "OrMore" in its
                // name unlike the other random-modifier stats, and B is "11".
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_27: // Color
                    // Not completed: the test below uses the singular handicap level set 1, 2 or
                    // 3.
                    if (isCompleted == false)
                    {
                        // Although this case sits with the silver and copper cards, it uses the
                        // Gold01 big background with the Rainbow07 small one, following the
                        // gold-rainbow pairing of the other rainbow cards. The singular no-resets
                        // string matches HandicapLevel1or2or3 in the test.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_27,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow07,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5025,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString("11"),
                            customRequirementCString: null,
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 1109,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                //Color/RandomModifiers/Handicapping/Resets
                                StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1,
                                StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form with reward 5025 and display order 1109, and all tracking
                    // arguments null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_27,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow07,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5025,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString("11"),
                        customRequirementCString: null,
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 1109,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // One victory with the double shot modifier at handicap level 2 or 3 with no
                // resets. B names the modifier, and C "2" is the handicap text that goes with the
                // plural string.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_22: // Color
                    if (isCompleted == false)
                    {
                        // The test pairs are victories/1, double shot/1 and HandicapLevel2or3/1,
                        // followed by PuzzleRaceResetsInSession alone. The start value is the
                        // plain consecutive victories stat that the test checks first.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_22,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow10,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5050,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString(StringId.ConfigurationModifierDoubleShot),
                            customRequirementCString: new ContentString("2"),
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 809,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                // Color/Shot/Handicapping/Resets
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
                                StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form: Gold01/Rainbow10 art, reward 5050, display order 809. No
                    // enabling stats, upgrade, start value or test.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_22,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow10,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5050,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString(StringId.ConfigurationModifierDoubleShot),
                        customRequirementCString: new ContentString("2"),
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 809,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                // One victory with the row shift modifier at handicap level 2 or 3 with no resets.
                // It has the same shape as the double-shot case above, with row shift in both
                // requirement B and the modifier stat.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_19: // Color
                    if (isCompleted == false)
                    {
                        // The test arguments follow the plural handicapping pattern: victories/1,
                        // row shift/1, HandicapLevel2or3/1, then the trailing reset stat. C "2"
                        // matches the 2or3 level stat.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_19,
                            backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                            backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow06,
                            challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                            rewardCoinWins: 5000,
                            customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            customRequirementAString: new ContentString(StringId.PuzzleRace),
                            customRequirementBString: new ContentString(StringId.ConfigurationModifierRowShift),
                            customRequirementCString: new ContentString("2"),
                            customRequirementDString: null,
                            customRequirementEString: null,
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayOrder: 709,
                            statsThatCanEnableChallenge: statsGPuzzleRaceMatchVictories,
                            statsThatCanUpgradeChallenge: noEnhancer,
                            startingValueFn: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testChallenge: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                // Shift/Handicapping/Resets
                                StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
                                StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form with Rainbow06 art, reward 5000 and display order 709. All
                    // four tracking arguments are null, like every completed form in this method.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_19,
                        backgroundImageBigBackgroundCard: ChallengeImage.BackgroundBigGold01,
                        backgroundImageSmallBackgroundCard: ChallengeImage.BackgroundSmallRainbow06,
                        challengeImageForegroundCard: ChallengeImage.ForegroundPuzzleRace,
                        rewardCoinWins: 5000,
                        customCompletionStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                        customRequirementAString: new ContentString(StringId.PuzzleRace),
                        customRequirementBString: new ContentString(StringId.ConfigurationModifierRowShift),
                        customRequirementCString: new ContentString("2"),
                        customRequirementDString: null,
                        customRequirementEString: null,
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayOrder: 709,
                        statsThatCanEnableChallenge: null,
                        statsThatCanUpgradeChallenge: null,
                        startingValueFn: null,
                        testChallenge: null
                        );

                #endregion iphone_challenges_set15Color
            



            } // switch(challengeId)
            // Should never get here unless QA forgot
            // to update this list.  We will return null
            // so that at least debug testing, will 
            // show an obvious missing challenge.
            return null;
        } // GetChallenge25a

        #endregion 25a

    } // ChallengeFactory

}
