/*
 * Turns one tug-of-war challenge id, plus a completion flag, into a ready Challenge object, and
 * yields null for any id the switch does not list. Each case has two branches. While the challenge
 * is not completed it gets the display arguments plus a stat source, an enhancer, a starting-value
 * function and a test; once completed it gets only the display arguments. Both branches of a case
 * repeat the same display arguments, so an edit to images, texts, numbers or bucket values must be
 * made in both. In every incomplete branch, the stat given to StartingValueFromStat is also the
 * first stat handed to the test.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// The id picks the case and isCompleted picks only which constructor form that case uses,
        /// so the shown data for an id never depends on the flag. A null result means the id is not
        /// one of the cases handled here, and callers must check for it before using the object.
        /// </summary>
        private static Challenge GetChallenge36b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both of its branches, so no case falls through. The argument
            // after ForegroundTugOfWar never decreases from one case to the next, running from
            // 5200 up to 5325. The small background image runs through the Copper, then Silver,
            // then Gold sets in case order, and inserting a case out of place breaks both of these
            // progressions.
            switch (challengeId)
            {
                // This is the only case here that builds its own ChallengeGameplayEnhancer; every
                // other case passes noEnhancer. Its text names no opponent, so the last two
                // ContentString slots are null.
                case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_5:
                    // Only this branch passes the tracking arguments. The completed return below
                    // keeps the first thirteen arguments unchanged and relies on a constructor
                    // overload or default parameters for the rest.
                    if (!isCompleted)
                    {
                        // The enhancer's last argument, 40, is the same number shown by
                        // ContentString("40"), so changing one alone makes the text and the
                        // enhancer disagree. The test gets 1 for the consecutive-victory stat and
                        // 1 for the RowShift play stat. This case is not an exception to the rule
                        // that a win count of 1 goes to TestStat.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("40"), new ContentString(StringId.ConfigurationModifierRowShift), null, null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 1024, 0, 0, false, PlayerType.None, false, 0, 40), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    // No enhancer object is built for a completed challenge, since this form stops
                    // after the value 709.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("40"), new ContentString(StringId.ConfigurationModifierRowShift), null, null, ChallengeBucketId.TugOfWarBucket, 709);
                // Plural handicapping wording puts a level number in the fifth ContentString. Here
                // it is "3", which lines up with ConsecutiveMatchPlaysUsingHandicapLevel3 in the
                // test. Cases that show "2" there pass HandicapLevel2or3 instead.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_51:
                    if (!isCompleted)
                    {
                        // The count 3 passed with the hard-bot-or-harder streak stat equals the
                        // "3" shown in the text. In this method, every count above 1 goes to
                        // TestStatAndResetStartingValueWhenQueried and every count of 1 goes to
                        // TestStat, so a changed count may also need the other test function.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 709);
                // This is plain modifier wording with no handicap. The fifth ContentString is
                // null, and the test gets only the streak stat and one modifier play stat.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_79:
                    if (!isCompleted)
                    {
                        // The 809 after the bucket id goes with DoubleShot here and in every
                        // DoubleShot case below. Likewise 709 pairs with RowShift, 909 with
                        // ColumnFlip, 1009 with SecondShotPassThrough and 1109 with
                        // NoRepeatedColumns3. A new case should keep that pairing.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809);
                // Singular handicapping wording leaves the fifth ContentString null and pairs with
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, unlike the plural wording, which
                // names a level.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_59:
                    if (!isCompleted)
                    {
                        // The nightmare-bot streak stat is read twice: once for the starting value
                        // and once as the leading test stat with count 3. That count matches the
                        // "3" in the text and RobotNightmarePlural.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 5200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809);
                // This is the only rubber-banding case in the switch. Its extra test stat is
                // ConsecutiveMatchPlaysWithRubberBandingEnabled rather than a handicap level, so
                // its fifth ContentString is null.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_31:
                    if (!isCompleted)
                    {
                        // Human opponents use the any-human streak stat. The test gets 3 for it
                        // and 1 each for the ColumnFlip and rubber-banding play stats, which is
                        // three stat and count pairs in one call.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909);
                // This case has the same modifier and test shape as the previous case but the
                // nightmare-bot stat, with singular handicapping wording that passes
                // HandicapLevel1or2or3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_68:
                    if (!isCompleted)
                    {
                        // The value 909 matches ColumnFlip as in the other ColumnFlip cases, and
                        // the count 3 matches the text, so the reset-on-query test form is used.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundTugOfWar, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundTugOfWar, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909);
                // This has no handicap or rubber-banding requirement, so only two stat and count
                // pairs reach the test.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_38:
                    if (!isCompleted)
                    {
                        // Leading value 5225 and 1109 for NoRepeatedColumns3 place this case in
                        // its group; the test pairs 3 any-human victories with 1
                        // NoRepeatedColumns3 play.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 5225, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109);
                // Plural handicapping wording shows "2" in the fifth ContentString, and the test
                // accordingly passes ConsecutiveMatchPlaysUsingHandicapLevel2or3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_76:
                    if (!isCompleted)
                    {
                        // This begins the 5250 group. The hard-bot-or-harder streak count is 3 and
                        // is paired with 1 SecondShotPassThrough play and 1 handicap play.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1009);
                // The count here is 2 rather than 3, both in the "2" shown and in the test. The
                // count is still above 1, so the reset-on-query form is kept.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_31:
                    if (!isCompleted)
                    {
                        // 509 is the value paired with Sprouts, and this is the only Sprouts case
                        // in the switch.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509);
                // A count of 1 goes with the singular PlayerHuman string instead of
                // PlayerHumanPlural, and it uses plain TestStat rather than the reset-on-query
                // form.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_39:
                    if (!isCompleted)
                    {
                        // 609 belongs to StaggeredBlockLock, which appears only here. The "2" in
                        // the fifth ContentString again maps to HandicapLevel2or3.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundTugOfWar, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundTugOfWar, 5250, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609);
                // This starts the 5275 group, with a hard-bot ColumnFlip challenge that needs no
                // handicap.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_91:
                    if (!isCompleted)
                    {
                        // Only two pairs reach the test: 3 for the hard-bot-or-harder streak and 1
                        // for ColumnFlip plays.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909);
                // One win against a single human, so PlayerHuman and TestStat are used, while the
                // handicap number "2" still selects HandicapLevel2or3.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_48:
                    if (!isCompleted)
                    {
                        // 709 matches RowShift as in the first case of the switch, even though the
                        // opponent and handicap rules differ.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709);
                // This is singular handicapping wording against plural humans. The count 3 uses
                // the reset-on-query form, and the handicap stat is Level1or2or3.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_56:
                    if (!isCompleted)
                    {
                        // Three stat and count pairs reach the test: 3 any-human victories, 1
                        // DoubleShot play and 1 handicap play.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809);
                // A single nightmare bot, shown with the non-plural RobotNightmare string, goes
                // with count 1 and therefore plain TestStat.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_102:
                    if (!isCompleted)
                    {
                        // There is no handicap, so the fifth ContentString is null and the test
                        // ends after the SecondShotPassThrough pair.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009);
                // This has the same modifier and handicap wording as the earlier ColumnFlip human
                // case at 5225, now placed in the 5275 group with the Silver10 image.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_65:
                    if (!isCompleted)
                    {
                        // 3 any-human victories, 1 ColumnFlip play and 1 Level1or2or3 handicap
                        // play go to the reset-on-query test.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 5275, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909);
                // This starts the 5300 group. The plural handicapping text shows "2", matching the
                // HandicapLevel2or3 stat below.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_85:
                    if (!isCompleted)
                    {
                        // The count 3 for the hard-bot-or-harder streak uses the reset-on-query
                        // form; 1109 is the NoRepeatedColumns3 value.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1109);
                // Two wins against humans is still a count above 1, so
                // TestStatAndResetStartingValueWhenQueried is used even though the number is lower
                // than in most cases.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_73:
                    if (!isCompleted)
                    {
                        // The singular handicapping wording keeps the fifth ContentString null and
                        // pairs with HandicapLevel1or2or3.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009);
                // This mirrors the previous case with NoRepeatedColumns3 in place of
                // SecondShotPassThrough, so the value after the bucket changes from 1009 to 1109.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_82:
                    if (!isCompleted)
                    {
                        // The test pairs 2 any-human victories with 1 NoRepeatedColumns3 play and
                        // 1 handicap play.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109);
                // One nightmare bot with no handicap, so the singular RobotNightmare string and
                // plain TestStat are used.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_114:
                    if (!isCompleted)
                    {
                        // Only the nightmare streak pair and the NoRepeatedColumns3 pair reach the
                        // test, each with count 1.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109);
                // The handicap number "3" selects HandicapLevel3, and the single-human count of 1
                // selects TestStat.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_6:
                    if (!isCompleted)
                    {
                        // 209 is the value after the bucket id in this case, which no other case
                        // here uses.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 209);
                // This has the same shape as the previous case: one human, handicap "3", count 1
                // with TestStat. 309 is paired with Wildcards.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_15:
                    if (!isCompleted)
                    {
                        // Both the Wildcards play stat and the HandicapLevel3 stat are passed with
                        // 1, after the any-human streak pair.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 309);
                // The plural handicapping text shows "3" and uses HandicapLevel3, against plural
                // nightmare bots with count 3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_26:
                    if (!isCompleted)
                    {
                        // 409 goes with RepeatedColorLock here and in the two cases that follow.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 5300, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 409);
                // The leading value steps up to 5325 for the last two cases. This one has no
                // handicap, so the fifth ContentString is null.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_34:
                    if (!isCompleted)
                    {
                        // 3 nightmare-bot victories and 1 RepeatedColorLock play make up the whole
                        // test.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409);
                // In the last case, the plural handicapping text shows "2", which maps to
                // HandicapLevel2or3, against plural humans with count 3.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_23:
                    if (!isCompleted)
                    {
                        // Three stat and count pairs go to the reset-on-query test, with the
                        // any-human streak stat also supplying the starting value.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 5325, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 409);
            }
            // Reached only when challengeId matches none of the cases above.
            return null;
        }
    }
}
