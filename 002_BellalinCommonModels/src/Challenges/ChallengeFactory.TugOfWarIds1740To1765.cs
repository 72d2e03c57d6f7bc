/*
 * Builds the Challenge object for each of a fixed set of tug-of-war challenge ids, in one of two
 * forms chosen by whether the challenge is already completed. GetChallenge38a switches on the id,
 * and each case holds two constructor calls with the same first thirteen arguments. When
 * isCompleted is false, it returns a tracked form whose last four arguments are
 * statsHTugOfWarMatchVictories, noEnhancer, a starting value read from a victory-streak stat and a
 * stat test. When isCompleted is true, it returns an untracked form that passes null for those
 * four. The stat test pairs the streak stat with the required count, then adds one or two more
 * stats, each paired with 1. Any id not listed yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Handles 26 ids: five H030, three H030Rb, four H530 and fourteen H531 entries. Each call
        /// constructs new Challenge objects and caches nothing, so repeated calls return distinct
        /// instances. The constructor arguments follow one layout throughout. First come the id,
        /// three images, a number and a quest StringId. Next are five ContentString slots holding
        /// the mode, the count as text, the opponent kind, the modifier, and either null or a
        /// handicap level as text. Last come the bucket, a second number and the four tracking
        /// arguments. Returns null for any id that no case matches.
        /// </summary>
        private static Challenge GetChallenge38a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The cases are not in suffix order; for example, _84 comes before _68. The order has
            // no effect, because each label is a distinct enum value. A duplicated label would
            // fail to compile rather than shadow an earlier case.
            switch (challengeId)
            {
                // H030 entry with a target of 3 against nightmare bots using double shot, with the
                // handicap slot left null. The ContentString "3" and the threshold 3 in the stat
                // test are the same number. 809 is the value that goes with double shot in every
                // case of this file that uses it.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_82:
                    // When isCompleted is false, the block returns the tracked form. When it is
                    // true, control skips the block and reaches the untracked form, so exactly one
                    // Challenge is built per call.
                    if (!isCompleted)
                    {
                        // The tracked form reads its starting value from
                        // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, the same stat
                        // the test checks against 3, and pairs
                        // ConsecutiveMatchPlaysUsingDoubleShot with 1. Because the starting value
                        // and the test name the same stat, changing one without the other would
                        // make the challenge read one counter and test another.
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_82,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    // The untracked form repeats the first thirteen arguments exactly, so the
                    // challenge keeps the same images, number and text after completion. Only the
                    // stats, enhancer, starting value and test become null. Editing one form
                    // without the other would make the display change when the challenge
                    // completes.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_82,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow07,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        809,
                        null,
                        null,
                        null,
                        null);
                // Same shape as the double-shot entry, but with column flip, a count of 2 and
                // BackgroundSmallRainbow04. 909 goes with column flip in every case of this file
                // that uses it, including the handicapped ones further down.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_93:
                    // The tracked branch is the only one that receives
                    // statsHTugOfWarMatchVictories and noEnhancer. Completed challenges carry
                    // neither.
                    if (!isCompleted)
                    {
                        // The test checks the nightmare-bot streak against 2 and
                        // ConsecutiveMatchPlaysUsingColumnFlip against 1. The displayed "2"
                        // mirrors the first threshold, so both must change together if the target
                        // changes.
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_93,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    // Completed copy of the column-flip entry with count 2. Its images, 5600 and
                    // 909 must stay identical to the tracked construction above.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_93,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow04,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        909,
                        null,
                        null,
                        null,
                        null);
                // Column flip again, now with count 3, BackgroundBigRainbow02,
                // BackgroundSmallCopper09 and 5650 instead of 5600. Entries _93 and _94 differ
                // only in these values and the threshold, which makes them easy to mix up when
                // editing.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_94:
                    // Same selection rule: isCompleted alone decides between the two
                    // constructions, and the id has already been fixed by the case label.
                    if (!isCompleted)
                    {
                        // The test raises the nightmare-bot streak threshold to 3 while keeping
                        // ConsecutiveMatchPlaysUsingColumnFlip at 1. The starting value still
                        // comes from the streak stat rather than from the modifier stat.
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_94,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundTugOfWar,
                            5650,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    // Untracked column-flip form with count 3. The ContentString "3" here must
                    // match the tracked "3" so the completed text states the same target.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_94,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper09,
                        ChallengeImage.ForegroundTugOfWar,
                        5650,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        909,
                        null,
                        null,
                        null,
                        null);
                // Second-shot pass-through against nightmare bots with a count of 2, 5675 and
                // BackgroundSmallSilver03. 1009 goes with this modifier everywhere in this file.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_105:
                    // Control reaches this test only for the _105 id, and both paths below end in
                    // a return, so nothing falls through to the next label.
                    if (!isCompleted)
                    {
                        // The stat test is the nightmare-bot streak with 2, then
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough with 1. The stats are
                        // listed in stat-then-value pairs, and this layout repeats for every test
                        // in the file.
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_105,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver03,
                            ChallengeImage.ForegroundTugOfWar,
                            5675,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    // Completed second-shot entry. It repeats 5675, BackgroundSmallSilver03 and
                    // 1009 from the tracked form, and its last four arguments are null.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_105,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver03,
                        ChallengeImage.ForegroundTugOfWar,
                        5675,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        1009,
                        null,
                        null,
                        null,
                        null);
                // No-repeated-columns entry against nightmare bots with a count of 2, 5700 and
                // BackgroundSmallSilver08. 1109 accompanies
                // ConfigurationModifierNoRepeatedColumns3 in every case of this file.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_117:
                    // As in every case here, the false branch returns first; its absence would
                    // leave only the untracked construction reachable.
                    if (!isCompleted)
                    {
                        // The test pairs the nightmare-bot streak with 2 and
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 with 1. The modifier
                        // StatType ends in 3 like the ContentString modifier id, so the two can be
                        // matched by name.
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_117,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    // Untracked no-repeated-columns form. Apart from the four nulls, every
                    // argument equals its tracked counterpart.
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_117,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver08,
                        ChallengeImage.ForegroundTugOfWar,
                        5700,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        null,
                        null,
                        null,
                        null);
                // The first H030Rb entry, and the only case in this file that targets hard bots:
                // it shows RobotHardPlural and tests
                // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar instead of the
                // nightmare-bot stat. It uses
                // QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding as its quest
                // text, with a count of 3 and the no-repeated-columns modifier (1109).
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_116:
                    // The completion check works the same way for rubber-banding entries; only the
                    // quest string and the test arguments differ from plain H030.
                    if (!isCompleted)
                    {
                        // The test takes three stat-value pairs: the hard-bot streak with 3,
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 with 1, and
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1.
                        // StartingValueFromStat is given the hard-bot stat, the same first stat as
                        // the test.
                        return new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_116,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed rubber-banding entry. It keeps RobotHardPlural, the rubber-banding
                    // quest string and BackgroundSmallPlatinum10, and still passes null in the
                    // handicap slot.
                    return new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_116,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        null,
                        null,
                        null,
                        null);
                // H030Rb entry against nightmare bots with staggered block lock and a count of 3.
                // 609 goes with staggered block lock here and in the H531 entry _42.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_59:
                    // Rubber-banding is not a constructor argument of its own; it appears only in
                    // the quest StringId and in the tracked branch's stat test.
                    if (!isCompleted)
                    {
                        // The test checks the nightmare-bot streak against 3, then
                        // ConsecutiveMatchPlaysUsingStaggeredBlockLock with 1 and
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_59,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            609,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Untracked staggered-block-lock form, with the same BackgroundSmallRainbow08,
                    // 5600 and 609 as the tracked form.
                    return new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_59,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow08,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        609,
                        null,
                        null,
                        null,
                        null);
                // H030Rb entry with row shift, a count of 3, BackgroundBigRainbow02,
                // BackgroundSmallSilver04 and 5675. 709 goes with row shift in both places it
                // appears in this file.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_71:
                    // Like the other rubber-banding cases, this branch returns before the
                    // completed construction is reached.
                    if (!isCompleted)
                    {
                        // The test uses three pairs: the nightmare-bot streak with 3,
                        // ConsecutiveMatchPlaysUsingRowShift with 1, and
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_71,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver04,
                            ChallengeImage.ForegroundTugOfWar,
                            5675,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            709,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed row-shift entry. The four tracking arguments are null, and
                    // everything else repeats the tracked form.
                    return new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_71,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver04,
                        ChallengeImage.ForegroundTugOfWar,
                        5675,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        709,
                        null,
                        null,
                        null,
                        null);
                // The first H530 entry. It switches to
                // QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural and fills
                // the fifth ContentString slot with "3" instead of null. Across this file, "3" in
                // that slot always comes with ConsecutiveMatchPlaysUsingHandicapLevel3, and "2"
                // always comes with ConsecutiveMatchPlaysUsingHandicapLevel2or3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_62:
                    // Handicapped entries follow the same two-form pattern; the handicap appears
                    // in both forms because it sits among the thirteen shared arguments.
                    if (!isCompleted)
                    {
                        // The test checks the nightmare-bot streak against 3, then
                        // ConsecutiveMatchPlaysUsingDoubleShot with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1. The displayed handicap
                        // "3" and the chosen handicap stat must agree.
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_62,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Untracked double-shot handicap entry. It repeats the handicap text "3" so
                    // the completed challenge still shows the level.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_62,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow06,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        809,
                        null,
                        null,
                        null,
                        null);
                // H530 column-flip entry with a count of 3 and handicap "3", using
                // BackgroundSmallRainbow10 and 909.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_71:
                    // Only the tracked form below receives the handicap StatType; the completed
                    // form keeps just the displayed "3".
                    if (!isCompleted)
                    {
                        // The test pairs the nightmare-bot streak with 3,
                        // ConsecutiveMatchPlaysUsingColumnFlip with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_71,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Completed column-flip handicap entry, identical to the tracked form except
                    // for the four trailing nulls.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_71,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow10,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        909,
                        null,
                        null,
                        null,
                        null);
                // H530 second-shot entry with handicap "2", a count of 3, BackgroundSmallCopper01
                // and 5625. Handicap "2" here pairs with the Level2or3 stat, not a level-2-only
                // stat.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_79:
                    // The branch rule is unchanged: a false isCompleted yields the tracked form.
                    if (!isCompleted)
                    {
                        // The test checks the nightmare-bot streak against 3,
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough with 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1. Playing at either
                        // handicap level 2 or 3 therefore feeds the same stat.
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_79,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundTugOfWar,
                            5625,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Untracked second-shot handicap form. The text "2" and 1009 are carried over
                    // unchanged.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_79,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper01,
                        ChallengeImage.ForegroundTugOfWar,
                        5625,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        1009,
                        null,
                        null,
                        null,
                        null);
                // H530 no-repeated-columns entry with handicap "2", a count of 3,
                // BackgroundSmallCopper05, 5650 and 1109.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_88:
                    // This is the last H530 case; the H531 cases that follow switch the opponent
                    // from bots to humans.
                    if (!isCompleted)
                    {
                        // The test pairs the nightmare-bot streak with 3,
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_88,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundTugOfWar,
                            5650,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed no-repeated-columns handicap entry, with tracking arguments set to
                    // null.
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_88,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper05,
                        ChallengeImage.ForegroundTugOfWar,
                        5650,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        null,
                        null,
                        null,
                        null);
                // The first H531 entry. Its opponent text is PlayerHumanPlural and its stat is
                // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar. The modifier text is
                // ConfigurationModifierTogglingBlockers and the value is 209, with a count of 3
                // and handicap "3".
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_8:
                    // For human-opponent entries, the completion switch still applies to this one
                    // id only.
                    if (!isCompleted)
                    {
                        // The test checks the any-human streak against 3, then
                        // ConsecutiveMatchPlaysUsingFloatingBlockers with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1. The modifier StatType
                        // here is named differently from the ContentString modifier, so a search
                        // by one name will not find the other.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_8,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            209,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Untracked toggling-blockers entry, repeating PlayerHumanPlural, handicap "3"
                    // and 209.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_8,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        209,
                        null,
                        null,
                        null,
                        null);
                // H531 wildcards entry with a count of 3 and handicap "3", using
                // BackgroundBigRainbow02, BackgroundSmallCopper02, 5625 and 309.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_17:
                    // This is the only wildcards case in this file, so 309 appears nowhere else
                    // here.
                    if (!isCompleted)
                    {
                        // The test pairs the any-human streak with 3,
                        // ConsecutiveMatchPlaysUsingWildcards with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_17,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundTugOfWar,
                            5625,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            309,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Completed wildcards entry, with the same thirteen leading arguments and four
                    // nulls.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_17,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper02,
                        ChallengeImage.ForegroundTugOfWar,
                        5625,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        309,
                        null,
                        null,
                        null,
                        null);
                // H531 repeated-color-lock entry with a count of 2 and handicap "3", using
                // BackgroundSmallCopper04, 5625 and 409. It shares its modifier and handicap with
                // _26, which differs only in count, image and number.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_25:
                    // The false branch is the only one that reads stats; a completed challenge
                    // built below has no test to run.
                    if (!isCompleted)
                    {
                        // The test checks the any-human streak against 2,
                        // ConsecutiveMatchPlaysUsingRepeatedColorLock with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1. The "2" shown above
                        // matches this threshold.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_25,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundTugOfWar,
                            5625,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            409,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Untracked repeated-color-lock form with count 2; it keeps 409 and handicap
                    // "3".
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_25,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper04,
                        ChallengeImage.ForegroundTugOfWar,
                        5625,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        409,
                        null,
                        null,
                        null,
                        null);
                // H531 repeated-color-lock entry with a count of 3, BackgroundSmallSilver10 and
                // 5700, also paired with 409.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_26:
                    // As with _25, isCompleted alone chooses the form; the shared modifier does
                    // not link the two entries' progress in this method.
                    if (!isCompleted)
                    {
                        // The test pairs the any-human streak with 3,
                        // ConsecutiveMatchPlaysUsingRepeatedColorLock with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_26,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            409,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Completed form of _26; its "3" and BackgroundSmallSilver10 distinguish it
                    // from the _25 completed form.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_26,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver10,
                        ChallengeImage.ForegroundTugOfWar,
                        5700,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        409,
                        null,
                        null,
                        null,
                        null);
                // H531 sprouts entry with a count of 2 and handicap "3", using
                // BackgroundSmallCopper06, 5650 and 509. This is the only sprouts case here.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_34:
                    // Same two-way return; the next label is never reached from inside this case.
                    if (!isCompleted)
                    {
                        // The test checks the any-human streak against 2,
                        // ConsecutiveMatchPlaysUsingSprouts with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_34,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundTugOfWar,
                            5650,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            509,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Untracked sprouts entry, mirroring the tracked arguments before the four
                    // nulls.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_34,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper06,
                        ChallengeImage.ForegroundTugOfWar,
                        5650,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        509,
                        null,
                        null,
                        null,
                        null);
                // H531 staggered-block-lock entry with a count of 1. It uses the singular
                // PlayerHuman text, and its test is TestStat rather than
                // TestStatAndResetStartingValueWhenQueried. In this file, every count of 1 uses
                // singular text and TestStat, and every count of 2 or 3 uses plural text and the
                // reset variant. A new target of 1 should follow the same rule.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_42:
                    // Only the tracked branch below uses TestStat; the completed branch has no
                    // test at all.
                    if (!isCompleted)
                    {
                        // TestStat receives the any-human streak with 1,
                        // ConsecutiveMatchPlaysUsingStaggeredBlockLock with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1. The starting value is
                        // still read from the streak stat.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_42,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundTugOfWar,
                            5650,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            609,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Completed staggered-block-lock entry, keeping the singular PlayerHuman and
                    // the "1" count.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_42,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper08,
                        ChallengeImage.ForegroundTugOfWar,
                        5650,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        609,
                        null,
                        null,
                        null,
                        null);
                // H531 row-shift entry with a count of 1, handicap "3", BackgroundSmallCopper10,
                // 5650 and 709. Like _42, it uses singular text and TestStat.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_51:
                    // The completion check is identical here; whether the test resets anything is
                    // decided only by which helper the tracked form calls.
                    if (!isCompleted)
                    {
                        // TestStat checks the any-human streak with 1,
                        // ConsecutiveMatchPlaysUsingRowShift with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_51,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper10,
                            ChallengeImage.ForegroundTugOfWar,
                            5650,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            709,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Untracked row-shift form with singular PlayerHuman and four null tracking
                    // arguments.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_51,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper10,
                        ChallengeImage.ForegroundTugOfWar,
                        5650,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        709,
                        null,
                        null,
                        null,
                        null);
                // H531 double-shot entry with a count of 3 and handicap "2", using
                // BackgroundSmallCopper11, 5675 and 809.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_59:
                    // The tracked branch below switches the handicap stat to the Level2or3
                    // variant, matching the displayed "2".
                    if (!isCompleted)
                    {
                        // The test pairs the any-human streak with 3,
                        // ConsecutiveMatchPlaysUsingDoubleShot with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_59,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper11,
                            ChallengeImage.ForegroundTugOfWar,
                            5675,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed double-shot human entry; its handicap text "2" and 809 match the
                    // tracked form.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_59,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper11,
                        ChallengeImage.ForegroundTugOfWar,
                        5675,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        809,
                        null,
                        null,
                        null,
                        null);
                // H531 column-flip entry with a count of 2 and handicap "2", using
                // BackgroundBigRainbow01, BackgroundSmallPlatinum11, 5600 and 909. In this file,
                // BackgroundBigRainbow01 always appears with 5600, and BackgroundBigRainbow02
                // always appears with a larger value.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_67:
                    // Same pattern of an early return for unfinished challenges.
                    if (!isCompleted)
                    {
                        // The test checks the any-human streak against 2,
                        // ConsecutiveMatchPlaysUsingColumnFlip with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_67,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Untracked column-flip entry with count 2, identical to the tracked form
                    // apart from the trailing nulls.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_67,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum11,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        909,
                        null,
                        null,
                        null,
                        null);
                // H531 second-shot entry with a count of 1 and handicap "2". It uses singular
                // PlayerHuman, TestStat and 1009, with BackgroundSmallRainbow02 and 5600.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_75:
                    // As with the other count-1 entries, only this branch's choice of test helper
                    // sets it apart from the count-2 and count-3 cases.
                    if (!isCompleted)
                    {
                        // TestStat receives the any-human streak with 1,
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_75,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow02,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed second-shot entry with count 1; the singular text and handicap "2"
                    // are preserved.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_75,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow02,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        1009,
                        null,
                        null,
                        null,
                        null);
                // H531 no-repeated-columns entry with a count of 1 and handicap "2", using
                // BackgroundSmallRainbow03, 5600 and 1109. It is the last of the four count-1
                // cases that use TestStat.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_84:
                    // The branch returns the tracked form; the completed form is built only when
                    // isCompleted is true.
                    if (!isCompleted)
                    {
                        // TestStat checks the any-human streak with 1,
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_84,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundTugOfWar,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Untracked no-repeated-columns entry with count 1 and four null tracking
                    // arguments.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_84,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow03,
                        ChallengeImage.ForegroundTugOfWar,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        null,
                        null,
                        null,
                        null);
                // H531 column-flip entry with a count of 3 and handicap "2", using
                // BackgroundSmallSilver02, 5675 and 909. It sits after _84 even though its suffix
                // is lower.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_68:
                    // The tracked and completed forms follow the same structure as the other
                    // human-opponent entries.
                    if (!isCompleted)
                    {
                        // The test pairs the any-human streak with 3,
                        // ConsecutiveMatchPlaysUsingColumnFlip with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1. It differs from _67
                        // only in the threshold and the display values.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_68,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundTugOfWar,
                            5675,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed form of _68; the "3" count separates it from the _67 completed
                    // form.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_68,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver02,
                        ChallengeImage.ForegroundTugOfWar,
                        5675,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        909,
                        null,
                        null,
                        null,
                        null);
                // H531 second-shot entry with a count of 2 and handicap "2", using
                // BackgroundSmallSilver06, 5700 and 1009.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_76:
                    // Once more, isCompleted decides whether the stat arguments are supplied.
                    if (!isCompleted)
                    {
                        // The test checks the any-human streak against 2,
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_76,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Untracked second-shot entry with count 2; the leading arguments equal the
                    // tracked form.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_76,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver06,
                        ChallengeImage.ForegroundTugOfWar,
                        5700,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        1009,
                        null,
                        null,
                        null,
                        null);
                // The final case, an H531 no-repeated-columns entry with a count of 2 and handicap
                // "2", using BackgroundSmallSilver07, 5700 and 1109.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_85:
                    // The tracked branch is taken for an unfinished challenge.
                    if (!isCompleted)
                    {
                        // The test pairs the any-human streak with 2,
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 with 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1.
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_85,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed no-repeated-columns entry with count 2, with four null tracking
                    // arguments after the shared display arguments.
                    return new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_85,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver07,
                        ChallengeImage.ForegroundTugOfWar,
                        5700,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        null,
                        null,
                        null,
                        null);
            }
            // Reached only for ids that match no case. Every case above returns from both of its
            // branches, so no listed id ever gets here.
            return null;
        }
    }
}
