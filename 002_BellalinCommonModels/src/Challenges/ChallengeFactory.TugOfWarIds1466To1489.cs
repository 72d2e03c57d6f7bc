/*
 * Builds the Challenge for each of a fixed set of tug-of-war challenge ids. There are two forms of
 * every entry, chosen by whether the challenge is already completed. An open challenge also
 * receives statsHTugOfWarMatchVictories, noEnhancer, a starting value from StartingValueFromStat,
 * and a test from TestStat or TestStatAndResetStartingValueWhenQueried. A completed challenge gets
 * null in those four trailing slots, while every display argument stays the same. Every call
 * constructs a new Challenge, and an id not listed returns null. In every case the count shown to
 * the player equals the first threshold passed to the test, and StartingValueFromStat reads the
 * same stat that the test checks first.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    { 
        /// <summary>
        /// Returns a Challenge for one of the 24 tug-of-war ids in the switch, or null for any
        /// other id. The isCompleted flag only decides whether the progress arguments are filled
        /// in. The id, images, the number in fifth position, template, content strings, bucket and
        /// the number after the bucket are written out twice per case, identically in both
        /// branches. An edit to a case therefore has to be made in both of its constructor calls,
        /// or the open and completed forms will show different data.
        /// </summary>
        private static Challenge GetChallenge32b(ChallengeAndMedalId challengeId, bool isCompleted) {
            // The switch has no default and no break. Each matched case returns from inside one of
            // its two branches. Control only leaves the switch for ids not listed here, and those
            // fall through to the final return null.
            switch (challengeId) {
                // Three consecutive wins over medium-or-harder bots while staggered block lock is
                // in use. The shown "3" equals the threshold 3 passed to the test. Every staggered
                // block lock case in this file passes 609 after the bucket, including H530_..._37
                // further down.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_51:
                    // Open form. The test pairs the medium-or-harder consecutive victory stat with
                    // 3 and the staggered block lock stat with 1. Because the first threshold is
                    // above 1, it uses TestStatAndResetStartingValueWhenQueried. In this file
                    // every case whose first threshold is 1 uses plain TestStat instead, and every
                    // case above 1 uses this resetting variant.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_51,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundTugOfWar,
                            3800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            609,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
                                1
                            )
                        );
                    // Completed form of _51: the same images, 3800, template, four content strings
                    // and 609. The last four arguments are null, so neither StartingValueFromStat
                    // nor any test builder is called for a finished challenge.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_51,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallSilver08,
                        ChallengeImage.ForegroundTugOfWar,
                        3800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        609,
                        null,
                        null,
                        null,
                        null
                    );

                // Same shape as _51, but the modifier is row shift and the small background is
                // Silver09. The fifth argument is 3825 and 709 follows the bucket. 709 is the
                // value both row shift cases in this file pass, here and in H530_..._46.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_63:
                    // Threshold 3 on the medium-or-harder consecutive stat and 1 on the row shift
                    // stat. If the 3 is edited, the "3" content string must change with it to keep
                    // the shown and tested counts equal, as every case here does.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_63,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver09,
                            ChallengeImage.ForegroundTugOfWar,
                            3825,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            709,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingRowShift,
                                1
                            )
                        );
                    // Completed form of _63, which keeps Silver09, 3825 and 709 unchanged. Only
                    // the stats, enhancer, starting value and test slots are null.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_63,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallSilver09,
                        ChallengeImage.ForegroundTugOfWar,
                        3825,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        709,
                        null,
                        null,
                        null,
                        null
                    );

                // A single win over a hard bot with double shot. The count is "1", so the singular
                // RobotHard text is used. In this file the singular opponent texts, RobotHard and
                // PlayerHuman, appear only with a count of "1". 809 is passed by both double shot
                // cases, here and in H530_..._54.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_74:
                    // The threshold is 1, so plain TestStat is used. Both the starting value and
                    // the first tested stat switch from the medium-bot consecutive stat used above
                    // to TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar. The double
                    // shot stat is still tested with 1.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_74,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundTugOfWar,
                            3850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.RobotHard),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1
                            )
                        );
                    // Completed form of _74: Silver10, 3850, "1", RobotHard, double shot and 809,
                    // with the trailing four slots null.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_74,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallSilver10,
                        ChallengeImage.ForegroundTugOfWar,
                        3850,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        809,
                        null,
                        null,
                        null,
                        null
                    );

                // A single hard-bot win with column flip. Unlike the three silver-image cases
                // before it, the small background is Gold04. The fifth argument is 3900, and 909
                // is shared with the other column flip case, H530_..._63.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_86:
                    // Like _74, the threshold 1 selects TestStat. It tests the hard-bot
                    // consecutive victory stat with 1 and the column flip stat with 1.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_86,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundTugOfWar,
                            3900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.RobotHard),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                                1
                            )
                        );
                    // Completed form of _86. Gold04, 3900 and 909 must stay as in the open form
                    // above.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_86,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold04,
                        ChallengeImage.ForegroundTugOfWar,
                        3900,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        909,
                        null,
                        null,
                        null,
                        null
                    );

                // The first handicapping case: three consecutive hard-bot wins with sprouts and
                // the stat named for handicap level 1, 2 or 3. It uses the Singular handicapping
                // template and leaves the fifth content slot null. In this file the singular
                // handicapping templates always go with
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 and a null fifth slot. 509 is the
                // value every sprouts case here passes.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_29:
                    // The resetting test takes three stat/count pairs in one call: the hard-bot
                    // consecutive stat with 3, sprouts with 1 and the handicap stat with 1. Any
                    // further condition would be added as another pair in this same argument list.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_29,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundTugOfWar,
                            3875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            509,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1
                            )
                        );
                    // Completed form of H530_..._29, with Silver11, 3875, the Singular
                    // handicapping template and 509. The fifth content slot is null, as in the
                    // open form.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_29,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallSilver11,
                        ChallengeImage.ForegroundTugOfWar,
                        3875,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        509,
                        null,
                        null,
                        null,
                        null
                    );

                // Rubber banding with no modifier. The fourth and fifth content slots are null,
                // and the value after the bucket is -1. In this file -1 appears only in the three
                // cases that name no modifier: this one, H50_..._6 and H50_..._5. This is also the
                // only case that uses the non-consecutive
                // TotalMatchVictoriesOverHardBotOrHarderTugOfWar stat.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_5:
                    // Threshold 1 on the hard-bot victory total and 1 on
                    // ConsecutiveMatchPlaysWithRubberBandingEnabled, so TestStat is used rather
                    // than the resetting variant. The starting value reads the same
                    // non-consecutive total.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_5,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundTugOfWar,
                            4025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.RobotHard),
                            null,
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            -1,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    // Completed form of H00Rb_..._5: Platinum10, 4025, the RubberBanding template,
                    // "1", RobotHard, two null content slots and -1.
                    return new Challenge(
                        ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_5,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundTugOfWar,
                        4025,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        null,
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        -1,
                        null,
                        null,
                        null,
                        null
                    );


                // Three consecutive wins over medium-or-harder bots with repeated color lock while
                // rubber banding is enabled. It uses the UsingModifierRubberBanding template and
                // the Gold10 image. 409 matches the other repeated color lock case, H031_..._8.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_28:
                    // The resetting variant receives three pairs: the medium-or-harder consecutive
                    // stat with 3, repeated color lock with 1 and rubber banding with 1. The
                    // rubber banding stat comes last, in the slot that the handicapping cases use
                    // for their handicap stat.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_28,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundTugOfWar,
                            3950,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            409,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    // Completed form of H030Rb_..._28. Gold10, 3950 and 409 are kept, and the four
                    // progress slots are null.
                    return new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_28,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold10,
                        ChallengeImage.ForegroundTugOfWar,
                        3950,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        409,
                        null,
                        null,
                        null,
                        null
                    );

                // Same shape as H030Rb_..._28 but with sprouts, so 509 follows the bucket. The
                // image is Platinum08, and the fifth argument, 4025, equals that of H00Rb_..._5
                // and H031_..._12.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_40:
                    // Three medium-or-harder consecutive wins (3), sprouts (1) and rubber banding
                    // (1). The first threshold is 3, so the resetting builder is used, and the
                    // starting value comes from that same consecutive stat.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_40,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundTugOfWar,
                            4025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            509,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    // Completed form of H030Rb_..._40, with Platinum08, 4025, sprouts and 509 as
                    // in the open form.
                    return new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_40,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum08,
                        ChallengeImage.ForegroundTugOfWar,
                        4025,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        509,
                        null,
                        null,
                        null,
                        null
                    );

                // Handicapping with no modifier: three consecutive hard-bot wins, using
                // QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular with null fourth and
                // fifth content slots and -1 after the bucket. Its fifth argument, 4100, is the
                // largest such value in this file, and Rainbow04 is the small background.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_6:
                    // Two pairs: the hard-bot consecutive stat with 3 and the level 1, 2 or 3
                    // handicap stat with 1. With a threshold of 3 the resetting builder is used.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_6,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundTugOfWar,
                            4100,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            null,
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            -1,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1
                            )
                        );
                    // Completed form of H50_..._6: Rainbow04, 4100, the Singular template, "3",
                    // RobotHardPlural, two null slots and -1.
                    return new Challenge(
                        ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_6,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallRainbow04,
                        ChallengeImage.ForegroundTugOfWar,
                        4100,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        null,
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        -1,
                        null,
                        null,
                        null,
                        null
                    );

                // Medium bots with handicapping and no modifier. The fourth content slot holds the
                // literal "3" where other cases put a modifier name, and the template is the
                // Plural handicapping one. The test checks
                // ConsecutiveMatchPlaysUsingHandicapLevel3, the narrowest handicap stat in this
                // file. -1 follows the bucket, as in the other two cases without a modifier.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_5:
                    // Three consecutive wins over medium-or-harder bots (threshold 3, resetting
                    // builder) plus the level-3 handicap stat with 1. The starting value uses the
                    // medium-or-harder consecutive stat, not the hard-bot one used in H50_..._6.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_5,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold07,
                            ChallengeImage.ForegroundTugOfWar,
                            3900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString("3"),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            -1,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1
                            )
                        );
                    // Completed form of H50_..._5. Both "3" content strings, Gold07, 3900 and -1
                    // stay the same as in the open form.
                    return new Challenge(
                        ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_5,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold07,
                        ChallengeImage.ForegroundTugOfWar,
                        3900,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString("3"),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        -1,
                        null,
                        null,
                        null,
                        null
                    );

                // Hard bots with toggling blockers and handicapping. It uses the Plural template
                // with "2" in the fifth content slot. In this file every case that passes "2"
                // there uses the Plural UsingModifier template and tests
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3. Both toggling blockers cases, here
                // and H531_..._1, pass 209.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_4:
                    // Three pairs: the hard-bot consecutive stat with 3,
                    // ConsecutiveMatchPlaysUsingFloatingBlockers with 1 and the level 2 or 3
                    // handicap stat with 1. The first threshold of 3 selects the resetting
                    // builder.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_4,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundTugOfWar,
                            4050,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            new ContentString("2"),
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            209,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1
                            )
                        );
                    // Completed form of H530_..._4, keeping Rainbow01, 4050, the "2" in the fifth
                    // slot and 209, with null progress slots.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_4,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallRainbow01,
                        ChallengeImage.ForegroundTugOfWar,
                        4050,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        new ContentString("2"),
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        209,
                        null,
                        null,
                        null,
                        null
                    );

                // Same structure as H530_..._4, but the modifier is wildcards and the image is
                // Rainbow02. The fifth argument is 4075, and 309 is passed by every wildcards case
                // here: this one, H531_..._9 and H031_..._5.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_13:
                    // The hard-bot consecutive stat is tested with 3, wildcards with 1 and the
                    // level 2 or 3 handicap stat with 1. This matches the "2" shown in the fifth
                    // content slot and the Plural template.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_13,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow02,
                            ChallengeImage.ForegroundTugOfWar,
                            4075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            new ContentString("2"),
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            309,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingWildcards,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1
                            )
                        );
                    // Completed form of H530_..._13. Rainbow02, 4075, wildcards, "2" and 309
                    // repeat the open form exactly.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_13,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallRainbow02,
                        ChallengeImage.ForegroundTugOfWar,
                        4075,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        new ContentString("2"),
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        309,
                        null,
                        null,
                        null,
                        null
                    );

                // The first case against humans: two consecutive wins over any human with toggling
                // blockers and a level 1, 2 or 3 handicap. The count "2" with PlayerHumanPlural
                // equals the threshold 2 below. It uses the Singular handicapping template with a
                // null fifth slot.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_1:
                    // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar with 2, the floating
                    // blockers stat with 1 and the level 1, 2 or 3 handicap stat with 1. A
                    // threshold of 2 is enough to select the resetting builder.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundTugOfWar,
                            4075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            209,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1
                            )
                        );
                    // Completed form of H531_..._1: Rainbow03, 4075, "2", PlayerHumanPlural,
                    // toggling blockers and 209, with the four progress slots null.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_1,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallRainbow03,
                        ChallengeImage.ForegroundTugOfWar,
                        4075,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        209,
                        null,
                        null,
                        null,
                        null
                    );

                // A single win over a human with wildcards and a level 1, 2 or 3 handicap. The "1"
                // goes with the singular PlayerHuman text. The image is Gold02, the fifth argument
                // is 3875 and 309 follows the bucket.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_9:
                    // The only TestStat call in this file with three stat/count pairs: the human
                    // consecutive stat with 1, wildcards with 1 and the handicap stat with 1.
                    // Because the first threshold is 1, it uses TestStat rather than the resetting
                    // builder.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_9,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundTugOfWar,
                            3875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            309,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingWildcards,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1
                            )
                        );
                    // Completed form of H531_..._9, with Gold02, 3875, "1", PlayerHuman, wildcards
                    // and 309. The other progress slots are null.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_9,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold02,
                        ChallengeImage.ForegroundTugOfWar,
                        3875,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        309,
                        null,
                        null,
                        null,
                        null
                    );

                // Staggered block lock with handicapping against three medium-or-harder bots. The
                // Plural template and "2" in the fifth slot match the level 2 or 3 handicap stat
                // below. 609 is repeated from _51, the other staggered block lock case.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_37:
                    // Three pairs: the medium-or-harder consecutive stat with 3, staggered block
                    // lock with 1 and the level 2 or 3 handicap stat with 1. The starting value
                    // uses the same consecutive stat as the first pair.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_37,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundTugOfWar,
                            3875,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            new ContentString("2"),
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            609,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1
                            )
                        );
                    // Completed form of H530_..._37. Gold03, 3875, "2" and 609 stay as in the open
                    // form.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_37,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundTugOfWar,
                        3875,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        new ContentString("2"),
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        609,
                        null,
                        null,
                        null,
                        null
                    );

                // Row shift with handicapping against three medium-or-harder bots, using Gold06
                // and 3900. The "2" in the fifth slot goes with the level 2 or 3 handicap stat,
                // and 709 matches _63, the other row shift case.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_46:
                    // The resetting builder tests the medium-or-harder consecutive stat with 3,
                    // the row shift stat with 1 and the level 2 or 3 handicap stat with 1.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_46,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundTugOfWar,
                            3900,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            new ContentString("2"),
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            709,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingRowShift,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1
                            )
                        );
                    // Completed form of H530_..._46: Gold06, 3900, row shift, "2" and 709, with
                    // the progress slots null.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_46,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold06,
                        ChallengeImage.ForegroundTugOfWar,
                        3900,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        new ContentString("2"),
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        709,
                        null,
                        null,
                        null,
                        null
                    );

                // Double shot with handicapping against three medium-or-harder bots. It uses the
                // Singular template with a null fifth slot, matching the level 1, 2 or 3 handicap
                // stat. 809 repeats _74, the other double shot case, and the image is Gold08 with
                // 3925.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_54:
                    // The medium-or-harder consecutive stat is tested with 3, double shot with 1
                    // and the level 1, 2 or 3 handicap stat with 1. A threshold of 3 selects the
                    // resetting builder.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_54,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundTugOfWar,
                            3925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1
                            )
                        );
                    // Completed form of H530_..._54, with Gold08, 3925, double shot, a null fifth
                    // slot and 809.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_54,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold08,
                        ChallengeImage.ForegroundTugOfWar,
                        3925,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        809,
                        null,
                        null,
                        null,
                        null
                    );

                // Column flip with handicapping against three medium-or-harder bots. The Singular
                // template and null fifth slot go with the level 1, 2 or 3 handicap stat. 909 is
                // repeated from _86, and the image is Platinum06 with 4000.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_63:
                    // Three pairs: the medium-or-harder consecutive stat with 3, column flip with
                    // 1 and the handicap stat with 1. The starting value reads the same
                    // consecutive stat.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_63,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundTugOfWar,
                            4000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1
                            )
                        );
                    // Completed form of H530_..._63: Platinum06, 4000, column flip, a null fifth
                    // slot and 909.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_63,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum06,
                        ChallengeImage.ForegroundTugOfWar,
                        4000,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        909,
                        null,
                        null,
                        null,
                        null
                    );

                // A win with sprouts and no resets. This template gets only two content strings,
                // the game name and the modifier, followed by three nulls, with no count or
                // opponent text. The victory stat is TotalMatchVictoriesConsecutiveTugOfWar, the
                // only one here that names no opponent kind. 509 is the sprouts value.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_3:
                    // TestStat receives two pairs, the consecutive victory stat with 1 and sprouts
                    // with 1, and then StatType.TugOfWarResetsInSession with no count after it. It
                    // is the only stat in this file passed without a following count.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_3,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundTugOfWar,
                            3950,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.TugOfWar),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null, null, null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            509,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingSprouts,
                                1,
                                StatType.TugOfWarResetsInSession
                            )
                        );
                    // Completed form of H33_..._3. The three trailing content nulls are kept on
                    // one line, as in the open form, so the bucket and 509 still land in the same
                    // argument positions.
                    return new Challenge(
                        ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_3,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold11,
                        ChallengeImage.ForegroundTugOfWar,
                        3950,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                        new ContentString(StringId.TugOfWar),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null, null, null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        509,
                        null,
                        null,
                        null,
                        null
                    );

                // Two consecutive wins over any human with wildcards and no handicap. It uses the
                // plain UsingModifier template with the Platinum01 image, 3950 and 309. The count
                // "2" with PlayerHumanPlural equals the threshold 2 below.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_5:
                    // Threshold 2 on the human consecutive stat, so the resetting builder is used,
                    // plus wildcards with 1. There is no handicap pair in this case.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_5,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundTugOfWar,
                            3950,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            309,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingWildcards,
                                1
                            )
                        );
                    // Completed form of H031_..._5, keeping Platinum01, 3950, "2",
                    // PlayerHumanPlural, wildcards and 309.
                    return new Challenge(
                        ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_5,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum01,
                        ChallengeImage.ForegroundTugOfWar,
                        3950,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        309,
                        null,
                        null,
                        null,
                        null
                    );

                // Two consecutive wins over medium-or-harder bots with second shot pass through.
                // It is the only case here with that modifier and with 1009 after the bucket. The
                // image is Platinum02 and the fifth argument is 3975.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_97:
                    // The medium-or-harder consecutive stat is tested with 2 and the second shot
                    // pass through stat with 1. A threshold of 2 selects
                    // TestStatAndResetStartingValueWhenQueried.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_97,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundTugOfWar,
                            3975,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1
                            )
                        );
                    // Completed form of _97: Platinum02, 3975, "2", RobotMediumPlural, second shot
                    // pass through and 1009.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_97,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum02,
                        ChallengeImage.ForegroundTugOfWar,
                        3975,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        1009,
                        null,
                        null,
                        null,
                        null
                    );

                // Two consecutive wins over medium-or-harder bots with the NoRepeatedColumns3
                // modifier. It is the only case here with that modifier and with 1109 after the
                // bucket. The image is Platinum04 with 4000.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_109:
                    // The medium-or-harder consecutive stat is tested with 2 and
                    // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 with 1, through the resetting
                    // builder because the threshold is above 1.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_109,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundTugOfWar,
                            4000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                                1
                            )
                        );
                    // Completed form of _109, keeping Platinum04, 4000, the NoRepeatedColumns3
                    // modifier and 1109, with the progress slots null.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_109,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum04,
                        ChallengeImage.ForegroundTugOfWar,
                        4000,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        1109,
                        null,
                        null,
                        null,
                        null
                    );

                // A single win over a human with repeated color lock. It uses the singular
                // PlayerHuman text with "1", the Platinum05 image, 4000, and 409, shared with
                // H030Rb_..._28.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_8:
                    // Threshold 1, so plain TestStat: the human consecutive stat with 1 and the
                    // repeated color lock stat with 1. There is no rubber banding or handicap
                    // pair.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_8,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundTugOfWar,
                            4000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            409,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock,
                                1
                            )
                        );
                    // Completed form of H031_..._8: Platinum05, 4000, "1", PlayerHuman, repeated
                    // color lock and 409.
                    return new Challenge(
                        ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_8,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum05,
                        ChallengeImage.ForegroundTugOfWar,
                        4000,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        409,
                        null,
                        null,
                        null,
                        null
                    );

                // A single win over a human with sprouts. It uses Platinum09 and 4025, and 509
                // matches the other sprouts cases in this file: H530_..._29, H030Rb_..._40 and
                // H33_..._3.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_12:
                    // Threshold 1, so TestStat is used: the human consecutive stat with 1 and the
                    // sprouts stat with 1. The starting value reads the same human consecutive
                    // stat.
                    if (!isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_12,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum09,
                            ChallengeImage.ForegroundTugOfWar,
                            4025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                            509,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingSprouts,
                                1
                            )
                        );
                    // Completed form of H031_..._12, with Platinum09, 4025, "1", PlayerHuman,
                    // sprouts and 509. The four progress slots are null.
                    return new Challenge(
                        ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_12,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum09,
                        ChallengeImage.ForegroundTugOfWar,
                        4025,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        Bellalin.Common.Models.Challenges.ChallengeBucketId.TugOfWarBucket,
                        509,
                        null,
                        null,
                        null,
                        null
                    );
            }
            // Reached only for a ChallengeAndMedalId that none of the 24 cases matches. The method
            // then returns null instead of throwing, so callers must check for null before using
            // the result.
            return null;
        }
    }
}
