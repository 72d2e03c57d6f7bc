/*
 * Builds a Challenge for each of a fixed set of battle challenges, chosen by ChallengeAndMedalId.
 * GetChallenge16b switches on the id, and each handled id has two constructions that share the
 * images, the fifth numeric argument, the quest string and the text fragments. The two
 * constructions differ only in the last four arguments. An uncompleted challenge gets a stats
 * group, noEnhancer, a starting value read from a StatType and a test on that same StatType, while
 * a completed one gets null in all four. Ids not listed here yield null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a newly constructed Challenge for challengeId, or null for any id not handled
        /// below. isCompleted only picks between the tracked and the untracked form and never
        /// changes the displayed arguments, so both forms show the same images and text.
        /// Elimination ids always pair StringId.Elimination with statsIEliminationMatchVictories
        /// and an Elimination stat. Freeplay ids always pair StringId.Freeplay with
        /// statsIFreeplayMatchVictories and a Freeplay stat.
        /// </summary>
        private static Challenge GetChallenge16b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns on both branches, which C# needs because a case may not fall
            // through into the next. A new case needs both returns, with matching display
            // arguments.
            switch (challengeId)
            {
                // Plain Elimination victory. QuestMultiplayerMatchVictory receives only the mode
                // fragment, and the remaining fragment slots stay null.
                case ChallengeAndMedalId.I0_EliminationMatchVictory_0:
                    // Only the uncompleted branch carries tracking objects. Any change to images,
                    // the numeric argument or the text must be made in both branches.
                    if (!isCompleted)
                    {
                        // StartingValueFromStat and TestStat name the same stat,
                        // TotalMatchVictoriesElimination. Every uncompleted case in this method
                        // keeps the starting-value stat equal to the first tested stat. A
                        // threshold of 1 goes with plain TestStat here.
                        return new Challenge(ChallengeAndMedalId.I0_EliminationMatchVictory_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundBattle, 575, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.Elimination), null, null, null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesElimination), TestStat(StatType.TotalMatchVictoriesElimination, 1));
                    }
                    else
                    {
                        // Completed form: the stats group, enhancer, starting value and test are
                        // all null. The result keeps the same look but has nothing left to check.
                        return new Challenge(ChallengeAndMedalId.I0_EliminationMatchVictory_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundBattle, 575, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.Elimination), null, null, null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Freeplay counterpart of the previous case. It uses the same quest string with
                // the Freeplay fragment, statsIFreeplayMatchVictories and
                // TotalMatchVictoriesFreeplay. The small background and the numeric argument (700
                // instead of 575) also differ.
                case ChallengeAndMedalId.I00_FreeplayMatchVictory_0:
                    if (!isCompleted)
                    {
                        // Threshold 1 against TotalMatchVictoriesFreeplay, so plain TestStat is
                        // used, the same as for the Elimination version.
                        return new Challenge(ChallengeAndMedalId.I00_FreeplayMatchVictory_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 700, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.Freeplay), null, null, null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesFreeplay), TestStat(StatType.TotalMatchVictoriesFreeplay, 1));
                    }
                    else
                    {
                        // Untracked copy. Its arguments before the bucket must equal those of the
                        // tracked branch above.
                        return new Challenge(ChallengeAndMedalId.I00_FreeplayMatchVictory_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 700, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.Freeplay), null, null, null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // First over-opponent challenge. QuestMultiplayerMatchVictoryOverPlayer gets three
                // fragments: the mode, the count as the literal "1", and the singular RobotEasy.
                // The count text is a literal and is not derived from the threshold, so the two
                // must be edited together.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_0:
                    if (!isCompleted)
                    {
                        // Tracks TotalMatchVictoriesOverEasyBotOrHarderElimination with threshold
                        // 1, which matches the "1" fragment. That stat is shared by all easy-bot
                        // Elimination cases below.
                        return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 750, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 1));
                    }
                    else
                    {
                        // Completed form of the single easy-bot Elimination challenge: same
                        // fragments, no tracking.
                        return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 750, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Freeplay version of the single easy-bot win. It uses the EasyBotOrHarderFreeplay
                // stat and the Freeplay stats group, with 850 as the numeric argument.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_0:
                    if (!isCompleted)
                    {
                        // Threshold 1 with the literal "1", so plain TestStat is used.
                        return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 850, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 1));
                    }
                    else
                    {
                        // Untracked copy of the Freeplay single easy-bot challenge.
                        return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 850, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Tier _1 raises the count to two, so the fragment becomes "2" and the robot
                // string switches to RobotEasyPlural. Throughout this method a "1" fragment pairs
                // with a singular robot string and "2" or "3" pairs with a plural one.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_1:
                    if (!isCompleted)
                    {
                        // Threshold 2 uses TestStatAndResetStartingValueWhenQueried instead of
                        // TestStat. In this method every threshold above 1 uses that variant.
                        // Threshold 1 uses plain TestStat except in the two NoMismatch cases.
                        return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 950, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 2));
                    }
                    else
                    {
                        // Completed form keeps the "2" and plural fragments so the text matches
                        // the tracked version.
                        return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 950, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Freeplay counterpart of the two-easy-bot challenge, with 1050 as the numeric
                // argument.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_1:
                    if (!isCompleted)
                    {
                        // Same reset variant and threshold 2 as the Elimination version, applied
                        // to TotalMatchVictoriesOverEasyBotOrHarderFreeplay.
                        return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 1050, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 2));
                    }
                    else
                    {
                        // Untracked copy with identical display arguments.
                        return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 1050, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Tier _2 drops back to a single win but against RobotMedium. The tracked stat
                // therefore changes from the EasyBotOrHarder family to
                // TotalMatchVictoriesOverMediumBotOrHarderElimination.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_2:
                    if (!isCompleted)
                    {
                        // Threshold 1 again, so plain TestStat is used, even though this tier
                        // follows a threshold-2 tier.
                        return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 1125, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 1125, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Handicapping challenge with the singular quest string. Besides the main stat and
                // threshold 3, the test gets a second pair:
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1. The starting value still
                // comes only from the main stat.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_0:
                    if (!isCompleted)
                    {
                        // The reset variant is used because the main threshold is 3. The extra
                        // stat pair follows the main stat and threshold as the third and fourth
                        // test arguments.
                        return new Challenge(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle, 1225, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        // Completed form drops the handicap test together with everything else
                        // tracked.
                        return new Challenge(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle, 1225, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Freeplay single medium-bot win. It mirrors the Elimination tier _2 with the
                // MediumBotOrHarderFreeplay stat and 1300 as the numeric argument.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_2:
                    if (!isCompleted)
                    {
                        // Threshold 1 with RobotMedium, so plain TestStat is used.
                        return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 1300, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 1300, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // The plural handicapping string adds a fourth fragment, the literal "2", and the
                // extra stat narrows to ConsecutiveMatchPlaysUsingHandicapLevel2or3. In this
                // method the Plural string and that "2" fragment appear only together with the
                // Level2or3 stat.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_1:
                    if (!isCompleted)
                    {
                        // Same main stat and threshold 3 as the singular handicapping case; only
                        // the extra stat pair and the text differ.
                        return new Challenge(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 1375, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        // The untracked copy keeps all four fragments, including the trailing "2".
                        return new Challenge(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 1375, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // First human-opponent case. The PlayerHuman fragment pairs with
                // TotalMatchVictoriesOverAnyHumanElimination, a stat separate from the bot stats.
                case ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_0:
                    if (!isCompleted)
                    {
                        // Threshold 1, so plain TestStat is used.
                        return new Challenge(ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 1475, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination), TestStat(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 1475, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Freeplay win over three easy bots, with 1525 as the numeric argument.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_3:
                    if (!isCompleted)
                    {
                        // Threshold 3 against the EasyBotOrHarderFreeplay stat with the reset
                        // variant and no extra stat pair.
                        return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 1525, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 1525, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Elimination win over three easy bots. It has the same shape as the previous case
                // with the Elimination stat, stats group and fragment, and 1600 as the numeric
                // argument.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_3:
                    if (!isCompleted)
                    {
                        // The reset variant is used with threshold 3 and no extra pair.
                        return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 1600, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 1600, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Freeplay single human win. It mirrors the Elimination human case with
                // TotalMatchVictoriesOverAnyHumanFreeplay and 1625 as the numeric argument.
                case ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_0:
                    if (!isCompleted)
                    {
                        // Threshold 1, so plain TestStat is used.
                        return new Challenge(ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 1625, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay), TestStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 1625, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // NoMismatch challenge. TestStatAndResetStartingValueWhenQueried gets threshold 1
                // and then MismatchesInSession with no count. The handicap and rubber-band extras,
                // by contrast, always pass a count of 1.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_0:
                    if (!isCompleted)
                    {
                        // This case and the Freeplay NoMismatch case are the only threshold-1
                        // cases in this method that use the reset variant.
                        return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 1700, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 1, StatType.MismatchesInSession));
                    }
                    else
                    {
                        // Untracked copy with the NoMismatches quest string and the singular
                        // RobotEasy.
                        return new Challenge(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 1700, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // The first case here with BackgroundBigCopper02. It combines a single human win
                // with the singular handicapping string.
                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_0:
                    if (!isCompleted)
                    {
                        // Threshold 1 keeps plain TestStat even with the extra
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 pair. Plain TestStat
                        // takes the same four-argument form as the reset variant.
                        return new Challenge(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 1725, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination), TestStat(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 1725, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // The Rb ids use the RubberBanding quest string, and their tests carry
                // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1 as the extra pair.
                case ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_0:
                    if (!isCompleted)
                    {
                        // Single human win in Freeplay, so plain TestStat is used with the
                        // rubber-band pair appended.
                        return new Challenge(ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 1775, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay), TestStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 1775, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Same main stat, threshold 3 and fragments as I10_FreeplayMatchVictoryOverBot_3,
                // plus the rubber-band pair. The numeric argument is 1825 instead of 1525.
                case ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_3:
                    if (!isCompleted)
                    {
                        // Threshold 3 selects the reset variant, and the rubber-band pair follows
                        // it.
                        return new Challenge(ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 1825, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 1825, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Elimination counterpart of the previous Rb case, with 1950 as the numeric
                // argument. It is built the same way from the Elimination stat and group.
                case ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_3:
                    if (!isCompleted)
                    {
                        // The reset variant with threshold 3 and the rubber-band pair.
                        return new Challenge(ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 1950, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIEliminationMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 1950, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Uses BackgroundBigCopper01 and 1150 as the numeric argument even though it comes
                // after Copper02 cases with larger numbers. C# matches cases by value, so the
                // order of cases here carries no meaning.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_0:
                    if (!isCompleted)
                    {
                        // Freeplay version of the singular handicapping challenge: three easy
                        // bots, threshold 3, and the Level1or2or3 pair.
                        return new Challenge(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle, 1150, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle, 1150, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Plural handicapping in Freeplay. The fourth fragment "2" appears together with
                // the Level2or3 stat, as in the Elimination plural case.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_1:
                    if (!isCompleted)
                    {
                        // Threshold 3 uses the reset variant with
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 and 1.
                        return new Challenge(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 1425, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 1425, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Handicapping against three medium bots. RobotMediumPlural goes with the "3"
                // fragment, and the tracked stat switches to
                // TotalMatchVictoriesOverMediumBotOrHarderFreeplay.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_2:
                    if (!isCompleted)
                    {
                        // The starting value and the test both use the MediumBotOrHarderFreeplay
                        // stat. The extra pair is the broader Level1or2or3 handicap stat, matching
                        // the singular quest string.
                        return new Challenge(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Freeplay NoMismatch challenge. Its numeric argument, 1900, is the same as the
                // previous case's, so that value does not identify a challenge by itself.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_0:
                    if (!isCompleted)
                    {
                        // As in the Elimination NoMismatch case, threshold 1 uses the reset
                        // variant with MismatchesInSession passed without a count.
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, -1, statsIFreeplayMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 1, StatType.MismatchesInSession));
                    }
                    else
                    {
                        // Untracked copy of the Freeplay NoMismatch challenge.
                        return new Challenge(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, -1, null, null, null, null);
                    }
                // Any id not matched above returns null, so the caller must check for null before
                // using the result.
                default:return null;
            }
        }
    }
}
