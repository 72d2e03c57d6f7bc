/*
 * Builds the Challenge object for one Tug of War challenge id, and returns null for any id its
 * switch does not list. GetChallenge34b holds a single switch. Each case builds the same display
 * data twice: three images, a number, a quest text id, five content slots, the bucket and a second
 * number. The isCompleted flag picks which copy is returned. The incomplete copy also gets the
 * victory-stats field, an enhancer, a starting value read from a stat and a stat test, and the
 * completed copy passes null for those four. The method writes no state, and each call builds a
 * new Challenge.
 */
using System;

using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges {
    public static partial class ChallengeFactory {

             /// <summary>
             /// Looks up challengeId in the switch below and returns a newly constructed Challenge,
             /// or null when the id has no case. When isCompleted is false, the Challenge gets
             /// seventeen arguments, the last four being statsHTugOfWarMatchVictories, an enhancer,
             /// StartingValueFromStat and a TestStat call. When it is true, the first thirteen
             /// arguments are unchanged and the last four are null. A caller can therefore rebuild
             /// the same challenge in either state and get identical text, images and bucket.
             /// </summary>
             private static Challenge GetChallenge34b (ChallengeAndMedalId challengeId, Boolean isCompleted) {
            // Cases can appear in any order because a switch on an enum matches by value. For the
            // incomplete form, the test arguments come as stat type and required count pairs. The
            // first pair is the victory stat that StartingValueFromStat also reads. Next comes a
            // modifier play stat with count 1, and in some cases a handicap or rubber-banding stat
            // with count 1. In every case that names an opponent, the count content string equals
            // the first pair's count.
            switch (challengeId) {
                // The id asks for three consecutive wins over nightmare bots with the repeated
                // color lock modifier while handicapping at level 1, 2 or 3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_23:
                        // A false isCompleted takes this branch. Only it attaches the stats field
                        // and the test, so a completed challenge carries display data alone.
                        if (!isCompleted) {
                            // The eleventh argument is null here, and the handicap stat accepts
                            // levels 1, 2 or 3. This pairing is consistent across the switch: a
                            // null eleventh argument goes with the HandicapLevel1or2or3 stat and
                            // the Singular handicapping text. "2" goes with HandicapLevel2or3 and
                            // the Plural text, and "3" goes with HandicapLevel3. Example: the test
                            // needs the nightmare-bot streak stat at 3, and both the color-lock
                            // and handicap play stats at 1.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_23, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        // Completed form: the same id, images, 4650, quest text, content strings,
                        // bucket and 409 as the branch above, with null for the stats field,
                        // enhancer, starting value and test.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_23, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null);
                    // A single win over a human with toggling blockers and handicap level 2 or 3.
                    // Because the count is 1, the opponent text is the singular PlayerHuman.
                    // Throughout the switch, the singular human or robot text appears exactly when
                    // the count is "1", and the plural text appears for 2 or 3.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_3:
                        if (!isCompleted) {
                            // A count of 1 uses TestStat and not
                            // TestStatAndResetStartingValueWhenQueried. Every count-1 test here
                            // uses TestStat, and every count of 2 or 3 uses the resetting variant.
                            // The display names toggling blockers, while the test reads
                            // ConsecutiveMatchPlaysUsingFloatingBlockers. Every case here that
                            // shows toggling blockers pairs it with that stat.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_3, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_3, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 209, null, null, null, null);
                    // The same id prefix as the first case, with sprouts in place of repeated
                    // color lock. The count, opponent, handicap range, Singular text and null
                    // eleventh argument are all unchanged, and the fifth argument is 4675.
                    case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_32:
                        if (!isCompleted) {
                            // 509 as the thirteenth argument goes with sprouts. Across the switch,
                            // each modifier keeps one value here: toggling blockers 209, wildcards
                            // 309, repeated color lock 409, sprouts 509, staggered block lock 609,
                            // row shift 709, double shot 809, column flip 909 and second shot
                            // pass-through 1009. Cases that name no modifier pass -1. A new case
                            // with one of these modifiers should keep its value.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_32, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_32, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null);
                    // Three wins over hard bots with staggered block lock and handicap level 2 or
                    // 3, so the eleventh argument is "2" and the quest text is the Plural
                    // handicapping one.
                    case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_40:
                        if (!isCompleted) {
                            // RobotHardPlural always goes with the HardBotOrHarder victory stat.
                            // Likewise the nightmare robot texts go with nightmare stats,
                            // RobotMediumPlural with the MediumBotOrHarder stat, and the human
                            // texts with AnyHuman stats. If the opponent text changes, the stat in
                            // StartingValueFromStat and in the first test pair must change with
                            // it.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_40, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_40, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null);
                    // There is no handicapping here, so the quest text is the plain UsingModifier
                    // one and the eleventh argument is null.
                    case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_43:
                        if (!isCompleted) {
                            // The test has only two pairs: the hard-bot streak at 3 and sprouts
                            // plays at 1. A third pair is added only for handicap or
                            // rubber-banding requirements.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_43, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_43, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null);
                    // This case names no modifier. Its fourth content string is "3", the handicap
                    // level the text shows, in the slot other cases use for the modifier name. The
                    // thirteenth argument is -1.
                    case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_7:
                        if (!isCompleted) {
                            // The test asks for the human streak at 2 and the level-3 handicap
                            // play stat at 1. A count of 2 uses the resetting variant, just as a
                            // count of 3 does.
                            return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
                    // Rubber-banding variant, marked by Rb in the id: the quest text is the
                    // RubberBanding one, and the third test pair reads
                    // ConsecutiveMatchPlaysWithRubberBandingEnabled instead of a handicap stat.
                    case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_8:
                        if (!isCompleted) {
                            // Three hard-bot wins with toggling blockers, so the thirteenth
                            // argument is 209 and the modifier play stat read is the
                            // floating-blockers one. The eleventh argument is null because rubber
                            // banding takes no level.
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_8, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_8, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, null, null, null, null);
                    // Three human wins with staggered block lock. The count is above 1, so the
                    // opponent text is PlayerHumanPlural and the test uses the resetting variant.
                    case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_18:
                        if (!isCompleted) {
                            // Only two test pairs: the AnyHuman streak at 3 and staggered block
                            // lock plays at 1. The thirteenth argument, 609, follows the staggered
                            // block lock pairing.
                            return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_18, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_18, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null);
                    // A single nightmare-bot win with staggered block lock. The opponent text is
                    // the singular RobotNightmare.
                    case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_54:
                        if (!isCompleted) {
                            // A count of 1 here, so TestStat checks the nightmare streak at 1 and
                            // staggered block lock plays at 1.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_54, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_54, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null);
                    // One human win with wildcards and handicap level 2 or 3. The singular
                    // PlayerHuman, the Plural handicapping text and the eleventh argument "2" all
                    // follow the pairings set out above.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_12:
                        if (!isCompleted) {
                            // TestStat with three pairs: the AnyHuman streak at 1, wildcards plays
                            // at 1 and HandicapLevel2or3 at 1. The thirteenth argument is 309 for
                            // wildcards.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_12, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_12, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 309, null, null, null, null);
                    // Rubber-banding variant against humans: three wins with repeated color lock,
                    // and the third pair reads the rubber-banding-enabled stat.
                    case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_11:
                        if (!isCompleted) {
                            // The thirteenth argument is 409 and the eleventh is null.
                            // Rubber-banding cases carry no handicap level in that slot.
                            return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_11, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_11, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null);
                    // The same modifier, count and opponent as the case above, but it requires
                    // handicapping at level 1, 2 or 3 instead of rubber banding. That gives it the
                    // Singular handicapping text and a different small background.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_20:
                        if (!isCompleted) {
                            // The third pair reads HandicapLevel1or2or3, which matches the null
                            // eleventh argument. The 409 is shared with the rubber-banding case
                            // because both use repeated color lock.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_20, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_20, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null);
                    // Rubber-banding variant with wildcards against three hard bots. The fifth
                    // argument is 4725.
                    case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_20:
                        if (!isCompleted) {
                            // Test pairs: the hard-bot streak at 3, wildcards plays at 1 and
                            // rubber banding enabled at 1, with 309 for wildcards.
                            return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_20, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_20, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, null, null, null, null);
                    // A single nightmare-bot win with row shift, which uses the singular
                    // RobotNightmare text and 709.
                    case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_66:
                        if (!isCompleted) {
                            // The count is 1, so TestStat is used with just two pairs: the
                            // nightmare streak at 1 and row shift plays at 1.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_66, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_66, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null);
                    // The big background switches from BackgroundBigGold01 to BackgroundBigGold02
                    // here and stays that way through the end of the switch. The small backgrounds
                    // move into the copper and then silver images.
                    case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_22:
                        if (!isCompleted) {
                            // Three human wins with row shift: the resetting test on the AnyHuman
                            // streak at 3 and row shift plays at 1. The thirteenth argument is
                            // 709.
                            return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_22, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 4750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_22, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 4750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null);
                    // Three human wins with sprouts and handicap level 1 to 3. The fifth argument
                    // is 4725, while the case just above has 4750.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_29:
                        if (!isCompleted) {
                            // The third pair reads HandicapLevel1or2or3 and the eleventh argument
                            // is null, matching the Singular quest text.
                            return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_29, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_29, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null);
                    // Two hard-bot wins with double shot. The count is "2", so the opponent text
                    // stays plural and the resetting test is used.
                    case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_77:
                        if (!isCompleted) {
                            // Test pairs: the hard-bot streak at 2 and double shot plays at 1. The
                            // thirteenth argument is 809 for double shot.
                            return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_77, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_77, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null);
                    // This case names no opponent. The seventh and eighth arguments carry the mode
                    // and modifier, and the ninth to eleventh are null. The quest text is the
                    // NoResets one.
                    case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_8:
                        if (!isCompleted) {
                            // The starting value and first pair use the mode-wide
                            // TotalMatchVictoriesConsecutiveTugOfWar stat at 1, with second shot
                            // pass-through plays at 1. The argument list ends with
                            // StatType.TugOfWarResetsInSession and no count after it. The
                            // thirteenth argument is 1009.
                            return new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.TugOfWarResetsInSession));
                        }
                        return new Challenge(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, null, null);
                    // Two human wins with double shot, which mirrors the two-hard-bot double shot
                    // case with the AnyHuman streak in place of the hard-bot one.
                    case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_25:
                        if (!isCompleted) {
                            // The resetting test asks for the AnyHuman streak at 2 and double shot
                            // plays at 1, with 809 as the thirteenth argument.
                            return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_25, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_25, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null);
                    // Rubber banding with no modifier, so the tenth and eleventh arguments are
                    // null and the thirteenth is -1. The count is "1", so the opponent text is the
                    // singular RobotNightmare.
                    case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_8:
                        if (!isCompleted) {
                            // Unlike every other case here, the victory stat is
                            // TotalMatchVictoriesOverNightmareBotTugOfWar, whose name lacks
                            // Consecutive. StartingValueFromStat and the first pair both read it.
                            // TestStat asks for it at 1 and for rubber banding enabled at 1.
                            return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar), TestStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null);
                    // Three hard-bot wins with row shift and handicap level 2 or 3. The eleventh
                    // argument is "2", and the quest text is the Plural handicapping one.
                    case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_49:
                        if (!isCompleted) {
                            // Three test pairs: the hard-bot streak at 3, row shift plays at 1 and
                            // HandicapLevel2or3 at 1. The thirteenth argument is 709.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_49, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_49, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null);
                    // Two human wins with column flip, the only column flip case in this switch,
                    // which gives it 909 as the thirteenth argument.
                    case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_29:
                        if (!isCompleted) {
                            // The resetting test asks for the AnyHuman streak at 2 and column flip
                            // plays at 1.
                            return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_29, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_29, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, null, null, null, null);
                    // No opponent, and the count slot holds "35", the time shown in the timer
                    // quest text. This is the only case that builds its own
                    // ChallengeGameplayEnhancer; all the others pass noEnhancer.
                    case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_0:
                        if (!isCompleted) {
                            // The enhancer has type CountdownTimer for ModeType.TugOfWar, and its
                            // last argument, 35, equals the "35" content string, so the two must
                            // change together. The test asks for the mode-wide victory streak at 1
                            // and floating-blockers plays at 1, shown as toggling blockers with
                            // 209.
                            return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 4800, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("35"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 4, 0, 0, false, PlayerType.None, false, 0, 35), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                        }
                        // The completed form drops the timer enhancer along with the stats field,
                        // starting value and test, so no timer is built for a completed challenge.
                        return new Challenge(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_0, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 4800, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("35"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.TugOfWarBucket, 209, null, null, null, null);
                    // Three wins over medium bots with double shot and handicap level 3. The
                    // eleventh argument is "3", which pairs with the HandicapLevel3 stat, and the
                    // small background is BackgroundSmallSilver02.
                    case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_57:
                        if (!isCompleted) {
                            // The starting value and first pair read the MediumBotOrHarder streak
                            // at 3, followed by double shot plays at 1 and HandicapLevel3 at 1,
                            // using the resetting variant.
                            return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_57, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_57, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null);
                    // Any id not listed above ends here. The method returns null instead of
                    // throwing, so callers must check the result before using it.
                    default:
                        return null;
                }
        }



    }
}
