/*
 * Builds one tug-of-war Challenge for each identifier in this group, picking it with a switch
 * keyed on the identifier and returning null for any other identifier. Each case builds the same
 * display data twice. The completed branch ends with four nulls, while the open branch adds the
 * victory stat set, an enhancer, a starting value read from a victory stat, and a test over that
 * stat plus modifier, handicap or rubber-banding stats. The shown texts, the target counts and the
 * tested stats in a case are kept in step, so a change to one must be matched in the others and in
 * both branches.
 */
namespace Bellalin.Common.Models.Challenges
{
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a newly built Challenge for challengeId, or null when the id matches none of the
        /// cases. isCompleted only decides which of the two constructor calls runs. It never
        /// changes the images, the quest text, the content strings, the bucket or the two plain
        /// numbers. For example, H2_TugOfWarMatchVictoryTimer_2 with isCompleted true gets the same
        /// "30" text but a null enhancer, so the countdown enhancer is attached only to the open
        /// challenge.
        /// </summary>
        private static Challenge GetChallenge34a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Cases are listed in an order where the number after the foreground image never
            // decreases (4500 up to 4650), while the small background moves from copper through
            // silver and gold to platinum. In the open branches, a target of 1 is tested with
            // TestStat and every larger target with TestStatAndResetStartingValueWhenQueried. The
            // number after the bucket id is tied to the modifier (RepeatedColorLock 409,
            // ColumnFlip 909, NoRepeatedColumns3 1109) and is -1 where no modifier appears.
            switch (challengeId)
            {
                // Two consecutive victories over humans with RepeatedColorLock while handicapping.
                // The shown "2" matches the target 2 passed to the test, and the null fifth text
                // goes with HandicapLevel1or2or3. Later cases that show "2" or "3" instead test
                // HandicapLevel2or3 or HandicapLevel3. Each stat after the first in the test is
                // paired with the value 1.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_19:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 4500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 4500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // The RobotHardPlural text corresponds to the HardBotOrHarder stat, which is used
                // for both the starting value and the test. StaggeredBlockLock takes 609 after the
                // bucket id. There is no handicap text and no handicap stat here, so the test
                // carries only the victory target 2 and one modifier pair, and the quest text is
                // the plain UsingModifier one.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_53:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 4500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 4500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));

                // Differs from the first case in opponent and count. Three hard bots raise both
                // the shown count and the target to 3, and the stat switches to HardBotOrHarder.
                // The fifth text "2" is matched by ConsecutiveMatchPlaysUsingHandicapLevel2or3.
                // Showing "3" there would call for HandicapLevel3 instead, as in H530_..._39. The
                // plural Handicapping quest text goes with this filled fifth slot.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_22:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 4500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 4500, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                // RowShift takes 709 after the bucket id, as it does in each RowShift case in this
                // switch. The number after the foreground image steps from 4500 to 4525 at this
                // case, keeping the nondecreasing order. The test has a hard-bot target of 2 plus
                // the RowShift pair, with no handicap requirement.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_65:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));

                // Same shape as the first case but with Sprouts (509) and 4525. The test still
                // checks the any-human consecutive stat at 2, together with Sprouts and handicap
                // levels 1 to 3. The null fifth text again goes with the broadest handicap stat.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_28:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // A single victory over one human with DoubleShot (809). The singular PlayerHuman
                // text pairs with the count "1". Because the target is 1, plain TestStat is used
                // rather than the resetting variant that every target above 1 in this switch uses.
                // Changing the count to 2 here would mean switching to the resetting test and to
                // the plural player text, as in the earlier human cases.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_24:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));

                // RobotMediumPlural goes with the MediumBotOrHarder stat for both the starting
                // value and the test, where the hard-bot cases use HardBotOrHarder.
                // SecondShotPassThrough takes 1009. With a target of 3, the resetting test is
                // used, and the small background moves into silver at 4550.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_99:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 4550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 4550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));

                // A single-human ColumnFlip victory. ColumnFlip takes 909, the same number as in
                // the three other ColumnFlip cases in this switch. The target of 1 uses TestStat
                // with one modifier pair and no handicap stat, so the completed and open branches
                // differ only in their last four arguments.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_28:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 4550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 4550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));

                // Sprouts against three hard bots with handicap "2". The fifth text maps to
                // HandicapLevel2or3, and 509 follows the bucket id as in the other Sprouts case.
                // The starting value and the first tested stat are both HardBotOrHarder, so the
                // target of 3 is counted on that stat.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_31:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 4550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 4550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                // Medium bots with StaggeredBlockLock and handicap "3". Here the test needs
                // HandicapLevel3 rather than the 2or3 stat, following the same text-to-stat
                // mapping as the other handicap cases. The starting value is read from
                // MediumBotOrHarder, the same stat the target 3 is tested on.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_39:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 4550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 4550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // The number after the foreground image rises to 4575 here. Otherwise this mirrors
                // the previous case with RowShift (709) in place of StaggeredBlockLock: medium
                // bots, target 3, and handicap text "3" paired with HandicapLevel3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_48:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 4575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 4575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Singular Handicapping text with count "1" and PlayerHuman. The null fifth text
                // goes with HandicapLevel1or2or3. Because the target is 1, TestStat is used, and
                // here it takes three stat-and-value pairs: victories, StaggeredBlockLock and
                // handicap level.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_36:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 4575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 4575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                    TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // Three hard bots with DoubleShot (809) and no handicap level text. The handicap
                // pair therefore uses HandicapLevel1or2or3, and the target of 3 uses the resetting
                // test on HardBotOrHarder.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_56:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar, 4575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar, 4575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // Passes only two content strings, the mode and the modifier, with no count or
                // opponent. The starting value and the test use the overall consecutive victory
                // stat with no opponent filter. The test ends with TugOfWarResetsInSession given
                // without a paired value, unlike every other extra stat in this switch.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_7:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.TugOfWarBucket, 909, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                                    TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.TugOfWarResetsInSession));

                // ColumnFlip against three hard bots at 4600, with no handicap level text. The
                // handicap pair is HandicapLevel1or2or3. The target of 3 uses the resetting test,
                // and 909 follows the bucket id as in the other ColumnFlip cases.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_65:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // Uses the RubberBanding quest text. ConsecutiveMatchPlaysWithRubberBandingEnabled
                // takes the place a handicap stat holds in the handicapping cases, paired with 1.
                // The opponents are medium bots, so MediumBotOrHarder supplies both the starting
                // value and the target of 3.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_88:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // Rubber banding against three humans with Wildcards (309). The any-human
                // consecutive stat supplies the starting value and the target of 3. The Wildcards
                // pair and the rubber-banding pair are each tested at 1, and the small background
                // moves into gold.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_7:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // SecondShotPassThrough (1009) against medium bots with handicap "2", so the
                // handicap pair is HandicapLevel2or3. The target of 3 uses the resetting test, and
                // the starting value comes from the same MediumBotOrHarder stat.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_73:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1009, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                // A single-human RowShift victory (709) while handicapping with no level text, so
                // the handicap pair is HandicapLevel1or2or3. The target of 1 uses TestStat with
                // three pairs.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_45:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                    TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));

                // The only case with an enhancer other than noEnhancer. The open branch builds a
                // CountdownTimer enhancer for TugOfWar whose last argument, 30, matches the shown
                // "30". The test checks total victories rather than consecutive ones, at a target
                // of 1. The value after the bucket id is -1, as in the other case here without a
                // modifier.
                case ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_2:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.TugOfWar), new ContentString("30"), null, null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 4600, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.TugOfWar), new ContentString("30"), null, null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 30), StartingValueFromStat(StatType.TotalMatchVictoriesTugOfWar), TestStat(StatType.TotalMatchVictoriesTugOfWar, 1));

                // A handicap without a modifier, so the value after the bucket id is -1. The
                // fourth text "3" is the handicap level and is matched by HandicapLevel3. With a
                // target of 1 over any human, TestStat is used.
                case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_6:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundTugOfWar, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // NoRepeatedColumns3 takes 1109, the largest number after the bucket id in this
                // switch. The number after the foreground image steps to 4625. Medium bots and a
                // target of 3 give the resetting test on MediumBotOrHarder.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_111:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundTugOfWar, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));

                // Same setup as the previous case plus handicap text "2". The test therefore gains
                // a HandicapLevel2or3 pair after the modifier pair, and the quest text changes to
                // the plural Handicapping one.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_82:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1109, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundTugOfWar, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                // Starts the platinum backgrounds at 4650. The value after the bucket id is 209.
                // Three hard bots and handicap text "3" give a target of 3 on HardBotOrHarder plus
                // a HandicapLevel3 pair.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_6:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 209, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Wildcards (309) against three hard bots with handicap "3". The test pairs
                // HardBotOrHarder at 3 with the Wildcards stat and HandicapLevel3, each at 1.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_15:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 309, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer,
                                    StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                    TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Three hard bots with RepeatedColorLock (409, the same number as in the first
                // case) and no handicap. The test has just the victory target of 3 and the
                // modifier pair. The number after the foreground image is 4650, the highest in
                // this switch.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_31:
                    return isCompleted
                        ? new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null, null, null, null)
                        : new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));

                // Any id that is not listed yields null, whatever isCompleted is. A caller that
                // uses the result without checking for null would fail for every other
                // ChallengeAndMedalId.
                default:
                    return null;
            }
        }
    }
}
