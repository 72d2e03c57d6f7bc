/*
 * Builds the Challenge object for each of the 24 tug-of-war ids handled by the single switch in
 * GetChallenge33b. The isCompleted flag picks one of two forms per id. An open challenge gets
 * statsHTugOfWarMatchVictories, noEnhancer, a starting value from StartingValueFromStat and a stat
 * test. A completed one repeats the same first thirteen arguments and passes null for those four.
 * In every case the StatType given to StartingValueFromStat is also the first stat in the test.
 * Any id not listed falls through to a null result.
 */
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Each call constructs a new Challenge, so two calls never return the same instance. Two
        /// rules hold across all 24 cases. First, the first number in the test equals the count
        /// string shown in the text; id _6 (H33) is the exception and shows no count. Second, a
        /// first threshold of 1 uses TestStat, while 2 or 3 uses
        /// TestStatAndResetStartingValueWhenQueried. Keep both rules when adding or editing a case.
        /// </summary>
        private static Challenge GetChallenge33b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Only the ids below are recognised; any other ChallengeAndMedalId skips the switch
            // and reaches the null return at the end. Both branches of every case return, so no
            // case falls through into the next one.
            switch (challengeId)
            {
                // First of three human handicapping ids here (_27, _2 and _11). It pairs the
                // singular handicapping template with the count "1" and the singular PlayerHuman.
                // The modifier text is ConfigurationModifierSprouts, and 509 accompanies Sprouts
                // in the thirteenth argument here, in _14 and in _42.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_27:
                    // While the challenge is open, the returned object carries the tracking
                    // arguments. Otherwise control drops to the completed form below, which keeps
                    // only the display values. Every case repeats this two-branch shape.
                    if (!isCompleted)
                    {
                        // StartingValueFromStat and the test both name
                        // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, so the stat read for
                        // the starting value is the first one tested. The test asks for 1 on that
                        // stat, 1 on ConsecutiveMatchPlaysUsingSprouts and 1 on
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. Because the first
                        // threshold is 1, the plain TestStat form is used.
                        return new Challenge(
                             ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_27,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallGold06,
                             ChallengeImage.ForegroundTugOfWar,
                             4325,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("1"),
                             new ContentString(StringId.PlayerHuman),
                             new ContentString(StringId.ConfigurationModifierSprouts),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             509,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                             TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                      StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
                                      StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                         );
                    }
                    // Completed form. The first thirteen arguments are copied from the open
                    // branch, and the four slots that held statsHTugOfWarMatchVictories,
                    // noEnhancer, the starting value and the test become null. Changing any
                    // display value therefore means changing it in both returns of the case.
                    return new Challenge(
                             ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_27,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallGold06,
                             ChallengeImage.ForegroundTugOfWar,
                             4325,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("1"),
                             new ContentString(StringId.PlayerHuman),
                             new ContentString(StringId.ConfigurationModifierSprouts),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             509,
                             null, null, null, null);
                // Bot id with the plain modifier template: the count "1", the singular RobotHard
                // and ConfigurationModifierSecondShotPassThrough. The thirteenth argument 1009
                // appears with SecondShotPassThrough in both cases that show it, this one and _72.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_98:
                    // Same open-versus-completed split as every other case; only the open branch
                    // evaluates StartingValueFromStat and the test helper.
                    if (!isCompleted)
                    {
                        // RobotHard in the text pairs with
                        // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar in the
                        // starting value and the test. Unlike the Handicapping ids, no handicap
                        // pair is added. Trace: 1 on the victory stat and 1 on
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough gives TestStat with two
                        // pairs.
                        return new Challenge(
                             ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_98,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallGold08,
                             ChallengeImage.ForegroundTugOfWar,
                             4350,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("1"),
                             new ContentString(StringId.RobotHard),
                             new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             1009,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                             TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 1,
                                      StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1)
                         );
                    }
                    // Completed copy of _98; 4350 and 1009 must stay equal to the values in the
                    // open form above.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_98,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold08,
                        ChallengeImage.ForegroundTugOfWar,
                        4350,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        1009,
                        null, null, null, null);
                // First medium-bot id here. The count "3" makes the opponent text the plural
                // RobotMediumPlural, alongside the singular handicapping template and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_72:
                    if (!isCompleted)
                    {
                        // The threshold of 3 moves the test to
                        // TestStatAndResetStartingValueWhenQueried. It has three pairs:
                        // TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar with 3,
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1. The 3 matches the
                        // "3" shown in the text.
                        return new Challenge(
                             ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_72,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallGold09,
                             ChallengeImage.ForegroundTugOfWar,
                             4350,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.RobotMediumPlural),
                             new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             1009,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                                      StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                         );
                    }
                    // Completed copy of _72; it differs from the open form only in the four
                    // trailing nulls.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_72,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold09,
                        ChallengeImage.ForegroundTugOfWar,
                        4350,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        1009,
                        null, null, null, null);
                // Same shape as _72 with a different modifier,
                // ConfigurationModifierNoRepeatedColumns3, and small background Gold10. The
                // thirteenth argument moves with the modifier to 1109, as it does again in _110.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_81:
                    if (!isCompleted)
                    {
                        // Test trace: 3 on the medium-or-harder consecutive victory stat, then 1
                        // each on ConsecutiveMatchPlaysUsingNoRepeatedColumns3 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. The starting value reads
                        // the same medium-or-harder stat, so changing one StatType without the
                        // other would make the two disagree.
                        return new Challenge(
                             ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_81,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallGold10,
                             ChallengeImage.ForegroundTugOfWar,
                             4375,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.RobotMediumPlural),
                             new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             1109,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                                      StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                         );
                    }
                    // Completed copy of _81. On this path neither StartingValueFromStat nor any
                    // test helper is called, because those calls appear only in the open branch.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_81,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold10,
                        ChallengeImage.ForegroundTugOfWar,
                        4375,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        null, null, null, null);
                // Hard-bot counterpart of _81 with the same modifier and 1109. It uses the count
                // "1", the singular RobotHard and the plain modifier template, with no handicap
                // pair.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_110:
                    if (!isCompleted)
                    {
                        // With a first threshold of 1 this case goes back to TestStat: 1 on
                        // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar and 1 on
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3.
                        return new Challenge(
                             ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_110,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallGold11,
                             ChallengeImage.ForegroundTugOfWar,
                             4375,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("1"),
                             new ContentString(StringId.RobotHard),
                             new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             1109,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                             TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 1,
                                      StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1)
                         );
                    }
                    // Completed copy of _110, with Gold11, the last gold small background before
                    // the platinum run begins at _20.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_110,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold11,
                        ChallengeImage.ForegroundTugOfWar,
                        4375,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        null, null, null, null);
                // Single win over any human with ConfigurationModifierRowShift; 709 appears with
                // RowShift here and again in _21. From this case on, the small backgrounds come
                // from the platinum series until the rainbow run.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_20:
                    if (!isCompleted)
                    {
                        // Two-pair TestStat: 1 on
                        // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar and 1 on
                        // ConsecutiveMatchPlaysUsingRowShift. StartingValueFromStat reads that
                        // same human victory stat.
                        return new Challenge(
                             ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_20,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallPlatinum02,
                             ChallengeImage.ForegroundTugOfWar,
                             4375,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("1"),
                             new ContentString(StringId.PlayerHuman),
                             new ContentString(StringId.ConfigurationModifierRowShift),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             709,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                             TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                                      StatType.ConsecutiveMatchPlaysUsingRowShift, 1)
                         );
                    }
                    // Completed copy of _20; PlayerHuman stays singular because the count string
                    // is "1".
                    return new Challenge(
                        ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_20,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallPlatinum02,
                        ChallengeImage.ForegroundTugOfWar,
                        4375,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        709,
                        null, null, null, null);
                // Rubber-banding id with the
                // QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding template. Its
                // test has a ConsecutiveMatchPlaysWithRubberBandingEnabled pair where the
                // handicapping ids have a handicap pair. The text shows three medium bots and
                // ConfigurationModifierDoubleShot, which comes with 809.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_76:
                    if (!isCompleted)
                    {
                        // Trace: 3 on TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar
                        // selects the resetting test form. ConsecutiveMatchPlaysUsingDoubleShot at
                        // 1 and ConsecutiveMatchPlaysWithRubberBandingEnabled at 1 are the two
                        // extra pairs.
                        return new Challenge(
                             ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_76,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallPlatinum03,
                             ChallengeImage.ForegroundTugOfWar,
                             4375,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.RobotMediumPlural),
                             new ContentString(StringId.ConfigurationModifierDoubleShot),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             809,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                      StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                         );
                    }
                    // Completed copy of _76, keeping the rubber-banding template and 809 beside
                    // DoubleShot.
                    return new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_76,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallPlatinum03,
                        ChallengeImage.ForegroundTugOfWar,
                        4375,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        809,
                        null, null, null, null);
                // Nightmare-bot handicapping id. The text shows
                // ConfigurationModifierTogglingBlockers while the test checks
                // ConsecutiveMatchPlaysUsingFloatingBlockers. Every case here that shows
                // TogglingBlockers (_5, _2, _7 and _3) pairs it with that stat and with 209.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_5:
                    if (!isCompleted)
                    {
                        // The starting value and the first test pair use
                        // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, matching
                        // RobotNightmarePlural in the text. The threshold 3 equals the count text,
                        // followed by 1 on the blockers stat and 1 on the handicap-level stat.
                        return new Challenge(
                             ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_5,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallPlatinum04,
                             ChallengeImage.ForegroundTugOfWar,
                             4400,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.RobotNightmarePlural),
                             new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             209,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                      StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                         );
                    }
                    // Completed copy of _5. The fifth argument steps up to 4400 here and stays
                    // there through _9; down the switch it never decreases.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_5,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallPlatinum04,
                        ChallengeImage.ForegroundTugOfWar,
                        4400,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        209,
                        null, null, null, null);
                // Human version of _5 with the same template, modifier and 209. The victory stat
                // is the any-human consecutive one, and the opponent text is PlayerHumanPlural.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_2:
                    if (!isCompleted)
                    {
                        // Trace: 3 on TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar through
                        // the resetting form, then ConsecutiveMatchPlaysUsingFloatingBlockers and
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1 each.
                        return new Challenge(
                             ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_2,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallPlatinum06,
                             ChallengeImage.ForegroundTugOfWar,
                             4400,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.PlayerHumanPlural),
                             new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             209,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                      StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                         );
                    }
                    // Completed copy of _2, with small background Platinum06.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_2,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallPlatinum06,
                        ChallengeImage.ForegroundTugOfWar,
                        4400,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        209,
                        null, null, null, null);
                // Hard-bot blockers id with neither handicap nor rubber banding, so it uses the
                // plain modifier template and a two-pair test.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_7:
                    if (!isCompleted)
                    {
                        // Threshold 3 on TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                        // through TestStatAndResetStartingValueWhenQueried, plus 1 on
                        // ConsecutiveMatchPlaysUsingFloatingBlockers. RobotHardPlural follows the
                        // count of 3.
                        return new Challenge(
                             ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_7,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallPlatinum07,
                             ChallengeImage.ForegroundTugOfWar,
                             4400,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.RobotHardPlural),
                             new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             209,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                         );
                    }
                    // Completed copy of _7, identical to the open form in all thirteen display
                    // arguments, including 209.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_7,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallPlatinum07,
                        ChallengeImage.ForegroundTugOfWar,
                        4400,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        209,
                        null, null, null, null);
                // One of three ids here with no modifier, along with H00_..._10 and H50_..._7. Its
                // fourth text slot is null and its thirteenth argument is -1. It uses the
                // rubber-banding template with no modifier text.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_9:
                    // As elsewhere, a completed challenge takes the shorter constructor call
                    // further down.
                    if (!isCompleted)
                    {
                        // StartingValueFromStat and the test name
                        // TotalMatchVictoriesOverHardBotOrHarderTugOfWar, the stat without
                        // Consecutive in its name, unlike most cases here. The test pairs it with
                        // 3 and adds ConsecutiveMatchPlaysWithRubberBandingEnabled at 1.
                        return new Challenge(
                             ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_9,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallPlatinum08,
                             ChallengeImage.ForegroundTugOfWar,
                             4400,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.RobotHardPlural),
                             null,
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             -1,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                         );
                    }
                    // Completed copy of _9; both null text slots and the -1 carry over unchanged.
                    return new Challenge(
                        ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_9,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallPlatinum08,
                        ChallengeImage.ForegroundTugOfWar,
                        4400,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        null, null, null, null);
                // Rubber-banding human id with TogglingBlockers. It combines the PlayerHumanPlural
                // opponent of _2 with the rubber-banding template of _76, and the fifth argument
                // rises to 4425 here.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_3:
                    if (!isCompleted)
                    {
                        // Three pairs: 3 on TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1
                        // on ConsecutiveMatchPlaysUsingFloatingBlockers and 1 on
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled. The first threshold of 3
                        // selects the resetting form.
                        return new Challenge(
                             ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_3,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallPlatinum10,
                             ChallengeImage.ForegroundTugOfWar,
                             4425,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.PlayerHumanPlural),
                             new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             209,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                      StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                         );
                    }
                    // Completed copy of _3, with Platinum10.
                    return new Challenge(
                        ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_3,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundTugOfWar,
                        4425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        209,
                        null, null, null, null);
                // Human id with ConfigurationModifierRepeatedColorLock, which comes with 409 here
                // and in _30.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_10:
                    if (!isCompleted)
                    {
                        // Only two pairs, since this id carries no handicap or rubber-banding
                        // condition: 3 on the any-human consecutive victory stat and 1 on
                        // ConsecutiveMatchPlaysUsingRepeatedColorLock.
                        return new Challenge(
                             ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_10,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallPlatinum11,
                             ChallengeImage.ForegroundTugOfWar,
                             4425,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.PlayerHumanPlural),
                             new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             409,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                         );
                    }
                    // Completed copy of _10, with Platinum11, the last platinum background before
                    // the rainbow run.
                    return new Challenge(
                        ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_10,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallPlatinum11,
                        ChallengeImage.ForegroundTugOfWar,
                        4425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        409,
                        null, null, null, null);
                // Handicapping id with no modifier. It uses the plural handicapping template, and
                // the fourth text slot holds the literal "2" instead of a modifier StringId. Its
                // test uses ConsecutiveMatchPlaysUsingHandicapLevel2or3, not the Level1or2or3 stat
                // of the singular handicapping ids.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_7:
                    if (!isCompleted)
                    {
                        // Trace: 3 on TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                        // matching the count "3" and RobotHardPlural, plus 1 on
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3. With no modifier, the
                        // thirteenth argument is -1.
                        return new Challenge(
                             ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_7,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallRainbow01,
                             ChallengeImage.ForegroundTugOfWar,
                             4425,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.RobotHardPlural),
                             new ContentString("2"),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             -1,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                         );
                    }
                    // Completed copy of H50_..._7; the literal strings "3" and "2" must match the
                    // open form.
                    return new Challenge(
                        ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_7,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallRainbow01,
                        ChallengeImage.ForegroundTugOfWar,
                        4425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString("2"),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        null, null, null, null);
                // Human handicapping id with ConfigurationModifierWildcards; 309 accompanies
                // Wildcards here, in _19 and in H530_..._14.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_11:
                    if (!isCompleted)
                    {
                        // Three pairs through the resetting form: 3 on
                        // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, then
                        // ConsecutiveMatchPlaysUsingWildcards and
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1 each.
                        return new Challenge(
                             ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_11,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallRainbow02,
                             ChallengeImage.ForegroundTugOfWar,
                             4450,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.PlayerHumanPlural),
                             new ContentString(StringId.ConfigurationModifierWildcards),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             309,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingWildcards, 1,
                                      StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                         );
                    }
                    // Completed copy of _11, where the fifth argument has reached 4450.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_11,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallRainbow02,
                        ChallengeImage.ForegroundTugOfWar,
                        4450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        309,
                        null, null, null, null);
                // The only case here whose test has a single stat pair, with no modifier or option
                // condition. It shows the count "2" against nightmare bots and uses the base
                // QuestMultiplayerMatchVictoryOverPlayer template.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_10:
                    if (!isCompleted)
                    {
                        // StartingValueFromStat and the test name
                        // TotalMatchVictoriesOverNightmareBotTugOfWar, a stat without Consecutive
                        // in its name. The threshold 2 matches the "2" in the text and, being
                        // above 1, selects TestStatAndResetStartingValueWhenQueried.
                        return new Challenge(
                             ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_10,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallRainbow04,
                             ChallengeImage.ForegroundTugOfWar,
                             4450,
                             StringId.QuestMultiplayerMatchVictoryOverPlayer,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("2"),
                             new ContentString(StringId.RobotNightmarePlural),
                             null,
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             -1,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, 2)
                         );
                    }
                    // Completed copy of H00_..._10; the two null text slots and -1 stay as in the
                    // open form.
                    return new Challenge(
                        ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_10,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallRainbow04,
                        ChallengeImage.ForegroundTugOfWar,
                        4450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        null, null, null, null);
                // Human Sprouts id; 509 goes with Sprouts as in _27 and _42. Here the count is "3"
                // and there is no handicap pair.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_14:
                    if (!isCompleted)
                    {
                        // Threshold 3 on the any-human consecutive stat, then 1 on
                        // ConsecutiveMatchPlaysUsingSprouts. Compare _27, which puts 1 on the same
                        // victory stat, adds a handicap pair and therefore uses TestStat.
                        return new Challenge(
                             ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_14,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallRainbow05,
                             ChallengeImage.ForegroundTugOfWar,
                             4450,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.PlayerHumanPlural),
                             new ContentString(StringId.ConfigurationModifierSprouts),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             509,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                         );
                    }
                    // Completed copy of _14, with Rainbow05.
                    return new Challenge(
                        ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_14,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundTugOfWar,
                        4450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        509,
                        null, null, null, null);
                // Different text layout from every other case.
                // QuestMultiplayerMatchVictoryUsingModifierNoResets takes the modifier in the
                // second text slot and has no count or opponent text, so the last three text slots
                // are null.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_6:
                    // Both branches below share this unusual layout, so edits to the text slots
                    // must be made in both.
                    if (!isCompleted)
                    {
                        // StartingValueFromStat and the first pair use
                        // TotalMatchVictoriesConsecutiveTugOfWar, which names no opponent. The
                        // third StatType, TugOfWarResetsInSession, has no number after it, unlike
                        // every other stat in this switch; TestStat must therefore accept a
                        // trailing stat without a value.
                        return new Challenge(
                             ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_6,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallRainbow06,
                             ChallengeImage.ForegroundTugOfWar,
                             4475,
                             StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                             new ContentString(StringId.TugOfWar),
                             new ContentString(StringId.ConfigurationModifierDoubleShot),
                             null,
                             null,
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             809,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                             TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1,
                                      StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                      StatType.TugOfWarResetsInSession)
                         );
                    }
                    // Completed copy of _6; ConfigurationModifierDoubleShot stays in the second
                    // text slot and 809 in the thirteenth argument.
                    return new Challenge(
                        ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_6,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallRainbow06,
                        ChallengeImage.ForegroundTugOfWar,
                        4475,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                        new ContentString(StringId.TugOfWar),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        809,
                        null, null, null, null);
                // Human id with ConfigurationModifierStaggeredBlockLock, the only modifier here
                // paired with 609. The count is "2".
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_17:
                    if (!isCompleted)
                    {
                        // Threshold 2 on TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar uses
                        // the resetting form, followed by 1 on
                        // ConsecutiveMatchPlaysUsingStaggeredBlockLock.
                        return new Challenge(
                             ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_17,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallRainbow08,
                             ChallengeImage.ForegroundTugOfWar,
                             4475,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("2"),
                             new ContentString(StringId.PlayerHumanPlural),
                             new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             609,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                      StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1)
                         );
                    }
                    // Completed copy of _17, with Rainbow08.
                    return new Challenge(
                        ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_17,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallRainbow08,
                        ChallengeImage.ForegroundTugOfWar,
                        4475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        609,
                        null, null, null, null);
                // Hard-bot Wildcards id with no handicap, the bot counterpart of the human _11.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_19:
                    if (!isCompleted)
                    {
                        // Trace: 3 on TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar
                        // and 1 on ConsecutiveMatchPlaysUsingWildcards, giving two pairs in the
                        // resetting form.
                        return new Challenge(
                             ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_19,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallRainbow09,
                             ChallengeImage.ForegroundTugOfWar,
                             4475,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.RobotHardPlural),
                             new ContentString(StringId.ConfigurationModifierWildcards),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             309,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                         );
                    }
                    // Completed copy of _19, where the fifth argument is 4475.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_19,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallRainbow09,
                        ChallengeImage.ForegroundTugOfWar,
                        4475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        309,
                        null, null, null, null);
                // Nightmare-bot handicapping id with Wildcards. The fifth argument reaches 4500,
                // the highest value in this switch, and the remaining cases share it.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_14:
                    if (!isCompleted)
                    {
                        // Three pairs: 3 on
                        // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1 on
                        // ConsecutiveMatchPlaysUsingWildcards and 1 on
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3.
                        return new Challenge(
                             ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_14,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallRainbow10,
                             ChallengeImage.ForegroundTugOfWar,
                             4500,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("3"),
                             new ContentString(StringId.RobotNightmarePlural),
                             new ContentString(StringId.ConfigurationModifierWildcards),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             309,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                                      StatType.ConsecutiveMatchPlaysUsingWildcards, 1,
                                      StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                         );
                    }
                    // Completed copy of H530_..._14, with Rainbow10 and 309.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_14,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallRainbow10,
                        ChallengeImage.ForegroundTugOfWar,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        309,
                        null, null, null, null);
                // Single win against one nightmare bot with RepeatedColorLock, so the opponent
                // text is the singular RobotNightmare.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_30:
                    if (!isCompleted)
                    {
                        // TestStat with 1 on
                        // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar and 1 on
                        // ConsecutiveMatchPlaysUsingRepeatedColorLock, with no handicap pair.
                        return new Challenge(
                             ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_30,
                             ChallengeImage.BackgroundBigSilver02,
                             ChallengeImage.BackgroundSmallRainbow11,
                             ChallengeImage.ForegroundTugOfWar,
                             4500,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("1"),
                             new ContentString(StringId.RobotNightmare),
                             new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             409,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                             TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1,
                                      StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                         );
                    }
                    // Completed copy of _30, with Rainbow11, the last rainbow background here.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_30,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundTugOfWar,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        409,
                        null, null, null, null);
                // Here the big background changes from BackgroundBigSilver02, which every earlier
                // case uses, to BackgroundBigGold01. The small background moves to the copper
                // series.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_21:
                    if (!isCompleted)
                    {
                        // Same stats as _20 but with threshold 2 instead of 1. The count "2" makes
                        // the opponent text plural and moves the test from TestStat to
                        // TestStatAndResetStartingValueWhenQueried, with 1 on
                        // ConsecutiveMatchPlaysUsingRowShift.
                        return new Challenge(
                             ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_21,
                             ChallengeImage.BackgroundBigGold01,
                             ChallengeImage.BackgroundSmallCopper02,
                             ChallengeImage.ForegroundTugOfWar,
                             4500,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("2"),
                             new ContentString(StringId.PlayerHumanPlural),
                             new ContentString(StringId.ConfigurationModifierRowShift),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             709,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                             TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                                      StatType.ConsecutiveMatchPlaysUsingRowShift, 1)
                         );
                    }
                    // Completed copy of _21; both the gold and the copper images are repeated.
                    return new Challenge(
                        ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_21,
                        ChallengeImage.BackgroundBigGold01,
                        ChallengeImage.BackgroundSmallCopper02,
                        ChallengeImage.ForegroundTugOfWar,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        709,
                        null, null, null, null);
                // Last id handled here: one nightmare bot with Sprouts and 509.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_42:
                    if (!isCompleted)
                    {
                        // TestStat with 1 on
                        // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar and 1 on
                        // ConsecutiveMatchPlaysUsingSprouts. Compare _30, which differs only in
                        // modifier, images and the thirteenth argument.
                        return new Challenge(
                             ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_42,
                             ChallengeImage.BackgroundBigGold01,
                             ChallengeImage.BackgroundSmallCopper03,
                             ChallengeImage.ForegroundTugOfWar,
                             4500,
                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                             new ContentString(StringId.TugOfWar),
                             new ContentString("1"),
                             new ContentString(StringId.RobotNightmare),
                             new ContentString(StringId.ConfigurationModifierSprouts),
                             null,
                             ChallengeBucketId.TugOfWarBucket,
                             509,
                             statsHTugOfWarMatchVictories,
                             noEnhancer,
                             StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                             TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1,
                                      StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                         );
                    }
                    // Completed copy of _42, with Copper03 and 509.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_42,
                        ChallengeImage.BackgroundBigGold01,
                        ChallengeImage.BackgroundSmallCopper03,
                        ChallengeImage.ForegroundTugOfWar,
                        4500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        509,
                        null, null, null, null);
            }
            // Reached only for ids with no case above; it returns null without throwing, so
            // callers have to check the result before using it.
            return null;
        }
    }
}
