/*
 * Builds the Challenge for one of 25 tug-of-war challenge ids, or returns null for any other id.
 * GetChallenge37b switches on the id, and each case returns a new Challenge in one of two shapes
 * chosen by isCompleted. The full shape also receives the shared statsHTugOfWarMatchVictories
 * value, an enhancer, a starting-value helper and a stat test. The short shape gets only the id,
 * images, number, text and bucket values. Because the conditional operator evaluates only the
 * chosen branch, the stat helpers run only for incomplete challenges, and each case's display
 * arguments appear in both branches, so the two lists must be edited together.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Retrieve a Challenge object corresponding to a ChallengeAndMedalId
        /// </summary>
        /// <param name="challengeId">The ID of the Challenge being requested. Null is returned if the ID is not handled here.</param>
        /// <param name="isCompleted">Whether or not this challenge is complete. Completed challenges carry no progress tracking.</param>
        private static Challenge GetChallenge37b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every section ends in a return, so none falls through; C# would reject a section
            // that could reach the next label. Ids with no case reach default and then the null
            // return at the end, including integer values cast to the enum with no matching
            // member. Cases are not sorted by their numeric suffix, so search by full name when
            // adding or editing one.
            switch (challengeId)
            {
                // Requires a win count of 3 on TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                // with ConsecutiveMatchPlaysUsingNoRepeatedColumns3 and
                // ConsecutiveMatchPlaysWithRubberBandingEnabled each paired with 1. The "3" text
                // matches that win count. The RubberBanding string id goes with the rubber-banding
                // stat, as it does for the other Rb ids here. The fifth text slot is null because
                // no handicap level is shown.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_39:
                    // The full branch passes the same stat to StartingValueFromStat and as the
                    // first tested stat, and every case in this method keeps that pairing. The
                    // completed branch stops after the bucket id and 1109 and calls no stat
                    // helper.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_39,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar,
                        5475, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.TugOfWarBucket, 1109,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                        StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_39,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar,
                        5475, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.TugOfWarBucket, 1109);
                // Hard-bot case with no rubber banding or handicap.
                // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar is tested against 3,
                // and only one modifier stat, ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                // against 1. RobotHardPlural in the text goes with that HardBotOrHarder stat, as
                // in every RobotHardPlural case here.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_115:
                    // Both branches share the id, the Silver02 small background, 5475, the plain
                    // UsingModifier string id and the text arguments; only the incomplete branch
                    // adds the tracking arguments. Changing the modifier means changing its
                    // ContentString, its ConsecutiveMatchPlays stat and the 1109 value together,
                    // since each modifier keeps one such value throughout this method.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_115,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar,
                        5475, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.TugOfWarBucket, 1109,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_115,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar,
                        5475, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.TugOfWarBucket, 1109);
                // Nightmare-bot handicap case using the Singular handicapping string id. The fifth
                // text slot is null and the handicap stat is
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, the same combination used by
                // H531_..._83 further down. Cases with the Plural string id instead pass a level
                // as text: "3" with HandicapLevel3, or "2" with HandicapLevel2or3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_86:
                    // Three stat-threshold pairs follow: the nightmare-bot win stat with 3, then
                    // the NoRepeatedColumns3 stat and the handicap stat with 1 each. Unless
                    // isCompleted is false, none of these helper calls is evaluated, so building a
                    // completed challenge never touches these stats.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_86,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar,
                        5475, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.TugOfWarBucket, 1109,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_86,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar,
                        5475, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.TugOfWarBucket, 1109);
                // Human-opponent handicap case asking for 2 wins, so both the "2" text and the
                // threshold 2 differ from the 3 used by most cases; keep them equal when editing.
                // The modifier text is ConfigurationModifierTogglingBlockers, the tested modifier
                // stat is ConsecutiveMatchPlaysUsingFloatingBlockers, and the value after the
                // bucket is 209, the only use of 209 here.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_7:
                    // The fifth text "3" goes with ConsecutiveMatchPlaysUsingHandicapLevel3 as the
                    // third pair. The Silver05 small background and 5475 are repeated verbatim in
                    // the completed branch.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_7,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar,
                        5475, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 209,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_7,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar,
                        5475, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 209);
                // Rubber-banding nightmare-bot case: three wins on
                // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, with
                // ConsecutiveMatchPlaysUsingRepeatedColorLock and
                // ConsecutiveMatchPlaysWithRubberBandingEnabled each at 1. It carries 5500 where
                // the four cases above carry 5475.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_35:
                    // RepeatedColorLock goes with 409 after the bucket id, the same as in
                    // H531_..._24. The null fifth slot means no handicap level text, and no
                    // handicap stat is tested.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_35,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null,
                        ChallengeBucketId.TugOfWarBucket, 409,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                        StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_35,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null,
                        ChallengeBucketId.TugOfWarBucket, 409);
                // Nightmare-bot case with a single modifier requirement: the win stat at 3 and
                // ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1, with no rubber-banding or
                // handicap stat. With no handicap, the string id is the plain UsingModifier one
                // and the fifth text slot is null.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_58:
                    // StaggeredBlockLock goes with 609 here and in both other StaggeredBlockLock
                    // cases. The Silver08 small background appears in both branches.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_58,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
                        ChallengeBucketId.TugOfWarBucket, 609,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_58,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
                        ChallengeBucketId.TugOfWarBucket, 609);
                // Same shape as the previous case with RowShift in place of StaggeredBlockLock.
                // The text, the tested ConsecutiveMatchPlaysUsingRowShift stat and the value 709
                // change together, while the opponent stat and the threshold 3 stay.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_70:
                    // Trace: with isCompleted false, the call evaluates StartingValueFromStat on
                    // the nightmare-bot win stat and a test of that stat at 3 plus RowShift at 1.
                    // With isCompleted true, it evaluates only constant display arguments and
                    // returns a Challenge ending at 709.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_70,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
                        ChallengeBucketId.TugOfWarBucket, 709,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_70,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
                        ChallengeBucketId.TugOfWarBucket, 709);
                // Handicap version of the StaggeredBlockLock nightmare-bot case. It keeps
                // threshold 3 and 609, switches to the Plural handicapping string id, shows "3" in
                // the fifth slot, and adds ConsecutiveMatchPlaysUsingHandicapLevel3 as a third
                // pair with 1.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_44:
                    // The Silver10 small background and 5500 are repeated in the completed branch.
                    // Altering one branch alone would give the completed instance different
                    // display values from the in-progress one.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_44,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 609,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_44,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 609);
                // Human-opponent handicap case with Wildcards: two wins on
                // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar to match the "2" text,
                // ConsecutiveMatchPlaysUsingWildcards at 1, and HandicapLevel3 at 1 to match the
                // "3" text. Wildcards goes with 309 after the bucket id, and this is the only
                // Wildcards case in this method.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_16:
                    // Like every incomplete branch without a timer, it passes noEnhancer in the
                    // enhancer position; only the two timer cases build a
                    // ChallengeGameplayEnhancer.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_16,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 309,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingWildcards, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_16,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 309);
                // Handicap version of the RowShift nightmare-bot case: threshold 3,
                // ConsecutiveMatchPlaysUsingRowShift at 1, and
                // ConsecutiveMatchPlaysUsingHandicapLevel3 at 1, with "3" in the fifth text slot.
                // It is the first case here with a Gold small background.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_53:
                    // The completed branch ends with the bucket id and 709, the same closing
                    // values as the incomplete branch before its tracking arguments.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_53,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 709,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_53,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 709);
                // Countdown-timer case with no opponent. The text slots carry "45" and the
                // SecondShotPassThrough modifier, leaving the fourth and fifth slots null. The win
                // stat is the opponent-independent TotalMatchVictoriesConsecutiveTugOfWar, and
                // TestStat checks it against 1 together with
                // ConsecutiveMatchPlaysUsingSecondShotPassThrough at 1.
                case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_8:
                    // Instead of noEnhancer, the incomplete branch builds a CountdownTimer
                    // ChallengeGameplayEnhancer for ModeType.TugOfWar whose last argument, 45,
                    // equals the "45" text, so change both together. The completed branch passes
                    // no enhancer argument at all.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_8,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                        new ContentString(StringId.TugOfWar), new ContentString("45"),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        ChallengeBucketId.TugOfWarBucket, 1009,
                        statsHTugOfWarMatchVictories,
                        new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 256, 0, 0, false, PlayerType.None, false, 0, 45),
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_8,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                        new ContentString(StringId.TugOfWar), new ContentString("45"),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        ChallengeBucketId.TugOfWarBucket, 1009);
                // Second timer case: "60" text and a last enhancer argument of 60,
                // NoRepeatedColumns3 as the modifier, and 1109 after the bucket id. Its enhancer's
                // fifth argument is 512 where the 45-second case passes 256; all other enhancer
                // arguments are the same.
                case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_9:
                    // Both stats have threshold 1, and like every threshold-1 case in this method
                    // it calls TestStat instead of TestStatAndResetStartingValueWhenQueried. Every
                    // case needing 2 or 3 wins uses the resetting variant.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_9,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                        new ContentString(StringId.TugOfWar), new ContentString("60"),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        ChallengeBucketId.TugOfWarBucket, 1109,
                        statsHTugOfWarMatchVictories,
                        new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 512, 0, 0, false, PlayerType.None, false, 0, 60),
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_9,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                        new ContentString(StringId.TugOfWar), new ContentString("60"),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        ChallengeBucketId.TugOfWarBucket, 1109);
                // Nightmare-bot DoubleShot case needing 2 wins: "2" text, threshold 2, and
                // ConsecutiveMatchPlaysUsingDoubleShot at 1, with no handicap or rubber-banding
                // stat. DoubleShot goes with 809 here and in both other DoubleShot cases.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_81:
                    // Only two pairs are tested, so the test call ends after the DoubleShot pair.
                    // The completed branch repeats the Gold06 small background and 5525.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_81,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar), new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                        ChallengeBucketId.TugOfWarBucket, 809,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_81,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar), new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                        ChallengeBucketId.TugOfWarBucket, 809);
                // Handicap DoubleShot nightmare-bot case: threshold 3 with "3" text, and "2" in
                // the fifth slot paired with ConsecutiveMatchPlaysUsingHandicapLevel2or3 rather
                // than HandicapLevel3. The same "2" and Level2or3 pairing appears in H530_..._70
                // and in the H531 ids ending 41, 50 and 58.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_61:
                    // Apart from the added handicap pair, the fifth text and the Plural
                    // handicapping string id, it matches the DoubleShot case above. The other
                    // difference is that this case needs 3 wins where that one needs 2.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_61,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 809,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_61,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 809);
                // Rubber-banding nightmare-bot case with Sprouts: three wins,
                // ConsecutiveMatchPlaysUsingSprouts at 1, and
                // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1. Sprouts goes with 509 after
                // the bucket id, as in H531_..._33.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_47:
                    // The RubberBanding string id and the rubber-banding stat appear together in
                    // all four Rb ids in this method, and the fifth text slot stays null in each
                    // of them.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_47,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null,
                        ChallengeBucketId.TugOfWarBucket, 509,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
                        StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_47,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null,
                        ChallengeBucketId.TugOfWarBucket, 509);
                // Nightmare-bot ColumnFlip handicap case: threshold 3,
                // ConsecutiveMatchPlaysUsingColumnFlip at 1, and HandicapLevel2or3 at 1, with "2"
                // as the level text. It is the only ColumnFlip case here, and it pairs that
                // modifier with 909.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_70:
                    // This is the first case with a Platinum small background and with 5550 before
                    // the bucket; both are repeated unchanged in the completed branch.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_70,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 909,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_70,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 909);
                // Hard-bot handicap case with SecondShotPassThrough:
                // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar at 3, the
                // SecondShotPassThrough stat at 1, and HandicapLevel3 at 1 to match the "3" level
                // text. RobotHardPlural is the opponent text that goes with the HardBotOrHarder
                // stat.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_78:
                    // SecondShotPassThrough keeps 1009 after the bucket id, as in the 45-second
                    // timer case and in H030Rb_..._104.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_78,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 1009,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_78,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 1009);
                // Same as the previous case with NoRepeatedColumns3 in place of
                // SecondShotPassThrough. The text, the tested modifier stat and the value after
                // the bucket (1109) change together, while the opponent, threshold 3 and the
                // HandicapLevel3 pair stay.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_87:
                    // The Platinum05 small background and 5550 appear in both branches; only the
                    // incomplete branch evaluates the stat helpers.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_87,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 1109,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_87,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 1109);
                // Rubber-banding hard-bot case: three wins on the HardBotOrHarder stat, with
                // SecondShotPassThrough and rubber banding each at 1. It carries 5575, the highest
                // value in that position in this method, shared with H531_..._58.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_104:
                    // There is no handicap pair and the fifth text slot is null. The completed
                    // branch repeats the Platinum08 background and the 1009 value.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_104,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar,
                        5575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                        ChallengeBucketId.TugOfWarBucket, 1009,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                        StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_104,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar,
                        5575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                        ChallengeBucketId.TugOfWarBucket, 1009);
                // Single-win human handicap case: the opponent text is the singular PlayerHuman
                // and the count text is "1". It still uses the Plural handicapping string id,
                // which in this method goes with every case that fills the fifth slot. It calls
                // TestStat with TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar at 1,
                // RepeatedColorLock at 1 and HandicapLevel3 at 1.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_24:
                    // Because the threshold is 1, this case uses TestStat rather than the
                    // resetting variant. The starting-value stat is still the same human win stat
                    // that is tested first.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_24,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("1"),
                        new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 409,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_24,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar,
                        5500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("1"),
                        new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 409);
                // Same as the previous case with Sprouts in place of RepeatedColorLock: the text,
                // the ConsecutiveMatchPlaysUsingSprouts stat and 509 change together. It also
                // carries 5525 and the Gold08 small background.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_33:
                    // TestStat receives three stat-threshold pairs here, each with threshold 1,
                    // again the non-resetting helper because no count exceeds 1.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_33,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("1"),
                        new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 509,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_33,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar,
                        5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("1"),
                        new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket, 509);
                // Human-opponent StaggeredBlockLock handicap case: three wins to match the "3"
                // text, the StaggeredBlockLock stat at 1, and HandicapLevel2or3 at 1 to match the
                // "2" level text, with 609 after the bucket.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_41:
                    // Compared with the nightmare-bot StaggeredBlockLock handicap case, this one
                    // differs in the opponent text and stat, the small background, 5550 and the
                    // handicap level pairing.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_41,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 609,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
                        StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_41,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 609)
                        ;
                // RowShift counterpart of the previous case. The opponent, threshold 3, the "2"
                // level text and the HandicapLevel2or3 pair are kept, while the modifier text,
                // ConsecutiveMatchPlaysUsingRowShift and 709 replace the StaggeredBlockLock
                // values.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_50:
                    // The stat test call is split over two lines but passes the same three pairs
                    // in the usual order: the win stat with its count, the modifier stat with 1,
                    // and the handicap stat with 1.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_50,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 709,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                        3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_50,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar,
                        5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 709);
                // DoubleShot counterpart needing 2 wins: "2" count text with threshold 2, "2"
                // level text with HandicapLevel2or3, and 809 after the bucket. It carries 5575 and
                // the Platinum09 small background.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_58:
                    // The two "2" texts pair with different values. The second text slot matches
                    // the win threshold, and the fifth matches the handicap stat's level name, so
                    // keep each in step with its own stat when editing.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_58,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar,
                        5575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 809,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                        2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_58,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar,
                        5575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar), new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket, 809);
                // Human handicap case using the Singular handicapping string id, like H530_..._86.
                // The fifth text is null and ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 is at
                // 1, with three wins and NoRepeatedColumns3 at 1. It carries 5450, the lowest
                // value in that position in this method, and a Copper small background.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_83:
                    // The completed branch repeats Copper11, 5450 and 1109. The incomplete one
                    // adds the human win stat as both the starting value and the first tested
                    // stat.
                    return !isCompleted ?
                        new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_83,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar,
                        5450, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.TugOfWarBucket, 1109,
                        statsHTugOfWarMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                        3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1))
                        : new Challenge(
                        ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_83,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar,
                        5450, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar), new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.TugOfWarBucket, 1109);
                // Any id without a case lands here, so no Challenge is built and no stat helper is
                // called.
                default: break;
            }
            // This return is reached only through default, since every case returns. A non-null
            // result therefore always comes from one of the 25 cases above.
            return null; // Invalid Challenge ID
        }
    }
}
