/*
 * Turns a battle challenge id and a completed flag into a new Challenge object. GetChallenge17a
 * switches on the id and builds one of two argument lists. An incomplete challenge gets the
 * display arguments plus four tracking arguments: a stats collection, an enhancer, a starting
 * value read from one StatType, and a test over that same StatType. A completed challenge gets
 * only the display arguments. In every case shown the mode text matches the stats collection,
 * Elimination with statsIEliminationMatchVictories and Freeplay with statsIFreeplayMatchVictories,
 * and any id without a case yields null.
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
        /// Returns a freshly constructed Challenge for challengeId, or null when the id has no case
        /// here, so a caller must handle null. isCompleted only chooses between the long and the
        /// short constructor argument list. Within each case the id, the three images, the number
        /// and the content strings are the same in both lists, so an edit to one list has to be
        /// repeated in the other. No field is written here.
        /// </summary>
        private static Challenge GetChallenge17a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // C# rejects duplicate case labels, so each id has exactly one definition. Every case
            // uses the same slot layout: the string id, up to four ContentString arguments, then
            // null, BattleBucket and -1. The first ContentString is always the mode. The fifth
            // content slot is null in every case, and the fourth is filled only by the
            // handicapping-plural and timer layouts.
            switch (challengeId)
            {
                // A single Elimination win over a human under the RubberBanding string id. The
                // test gets two stat/threshold pairs: TotalMatchVictoriesOverAnyHumanElimination
                // at 1 and ConsecutiveMatchPlaysWithRubberBandingEnabled at 1.
                case ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_0:
                    // Only the incomplete branch wires in tracking. The count text "1" mirrors the
                    // threshold 1 passed to TestStat, so the number shown and the number tested
                    // must be changed together.
                    if (!isCompleted)
                    {
                        // StartingValueFromStat and TestStat name the same stat, as they do in
                        // every case of this switch. Changing one without the other would measure
                        // progress against a different counter than the one the test checks.
                        return new Challenge(
                            ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundBattle,
                            2100,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Elimination),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanElimination, 1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // The completed form keeps the displayed content identical, including 2100 and
                    // the Copper02/Gold09 backgrounds, but drops the four tracking arguments that
                    // follow -1 in the branch above.
                    return new Challenge(
                        ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_0,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallGold09,
                        ChallengeImage.ForegroundBattle,
                        2100,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        new ContentString(StringId.Elimination),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // This is the counterpart of I2Rb_EliminationMatchVictoryOverAnyHuman_1 without
                // RubberBanding. Both use the same win stat and threshold 2, and this one has a
                // single stat/threshold pair with no second condition. The plural opponent text
                // PlayerHumanPlural goes with the count "2".
                case ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_1:
                    if (!isCompleted)
                    {
                        // The threshold is 2, and this case calls
                        // TestStatAndResetStartingValueWhenQueried instead of TestStat. In this
                        // switch every threshold above 1 goes through that call, while TestStat
                        // appears only with a threshold of 1.
                        return new Challenge(
                            ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundBattle,
                            2250,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.Elimination),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanElimination, 2));
                    }
                    // Completed form of the two-win human Elimination challenge. It keeps 2250 and
                    // the Copper02/Rainbow05 pair from the incomplete branch.
                    return new Challenge(
                        ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_1,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundBattle,
                        2250,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.Elimination),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // This case adds the RubberBanding condition to the two-win human Elimination
                // goal. The second pair, ConsecutiveMatchPlaysWithRubberBandingEnabled at 1,
                // follows the win stat at 2, and the string id switches to
                // QuestMultiplayerMatchVictoryOverPlayerRubberBanding.
                case ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_1:
                    if (!isCompleted)
                    {
                        // Unlike the single-win RubberBanding case, which calls TestStat, this one
                        // calls the reset-when-queried form. That fits the pattern here, where a
                        // threshold of 2 never uses TestStat.
                        return new Challenge(
                            ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundBattle,
                            2500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Elimination),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanElimination, 2,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // The completed branch still shows the RubberBanding string id and count "2",
                    // so the completed challenge reads the same as the open one.
                    return new Challenge(
                        ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_1,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallSilver07,
                        ChallengeImage.ForegroundBattle,
                        2500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        new ContentString(StringId.Elimination),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // This case counts Elimination wins against bots, tested on
                // TotalMatchVictoriesOverMediumBotOrHarderElimination. The opponent text
                // RobotMediumPlural pairs with that stat, and the count "2" pairs with threshold
                // 2.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_4:
                    if (!isCompleted)
                    {
                        // Bot cases pick the stat that matches the opponent text: RobotEasy goes
                        // with the EasyBotOrHarder stats, RobotMedium with MediumBotOrHarder and
                        // RobotHard with HardBotOrHarder. This keeps the wording and the counter
                        // in step.
                        return new Challenge(
                            ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_4,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundBattle,
                            2225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.Elimination),
                            new ContentString("2"),
                            new ContentString(StringId.RobotMediumPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 2));
                    }
                    // Completed form with 2225 and the Copper02/Rainbow01 backgrounds, matching
                    // the incomplete branch above.
                    return new Challenge(
                        ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_4,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallRainbow01,
                        ChallengeImage.ForegroundBattle,
                        2225,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.Elimination),
                        new ContentString("2"),
                        new ContentString(StringId.RobotMediumPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // This is the Freeplay counterpart of the two-win human challenge. The mode text
                // Freeplay routes it to statsIFreeplayMatchVictories and to the Freeplay variant
                // of the any-human win stat.
                case ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_1:
                    if (!isCompleted)
                    {
                        // There is one stat/threshold pair at 2 and no extra condition, so the
                        // only requirement tested is the count of Freeplay wins over humans.
                        return new Challenge(
                            ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundBattle,
                            2125,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.Freeplay),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2));
                    }
                    // Completed form for the Freeplay two-win human challenge. The display
                    // arguments are copied from the branch above.
                    return new Challenge(
                        ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_1,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallPlatinum05,
                        ChallengeImage.ForegroundBattle,
                        2125,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.Freeplay),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // RubberBanding form of the Freeplay two-win human challenge. It differs from
                // I3_FreeplayMatchVictoryOverAnyHuman_1 by the RubberBanding string id, the
                // images, 2775 in place of 2125, and the added
                // ConsecutiveMatchPlaysWithRubberBandingEnabled pair at 1.
                case ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_1:
                    if (!isCompleted)
                    {
                        // The win stat's threshold of 2 comes first and the RubberBanding
                        // condition second. The same ordering is used in the Elimination
                        // RubberBanding cases.
                        return new Challenge(
                            ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundBattle,
                            2775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Freeplay),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed form. The Silver01/Rainbow08 pair is the same one used by the open
                    // branch.
                    return new Challenge(
                        ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_1,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallRainbow08,
                        ChallengeImage.ForegroundBattle,
                        2775,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        new ContentString(StringId.Freeplay),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Two Freeplay wins against medium-or-harder bots. Its Elimination counterpart is
                // I1_EliminationMatchVictoryOverBot_4, which uses the same structure with the
                // Elimination stat and stats collection.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_4:
                    if (!isCompleted)
                    {
                        // The stat TotalMatchVictoriesOverMediumBotOrHarderFreeplay appears twice,
                        // once for the starting value and once for the test at 2. Both occurrences
                        // must be changed together.
                        return new Challenge(
                            ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_4,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundBattle,
                            2300,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.Freeplay),
                            new ContentString("2"),
                            new ContentString(StringId.RobotMediumPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 2));
                    }
                    // Completed form. It shares BackgroundSmallRainbow08 with the Freeplay
                    // RubberBanding case, but its big background is Copper02.
                    return new Challenge(
                        ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_4,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallRainbow08,
                        ChallengeImage.ForegroundBattle,
                        2300,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.Freeplay),
                        new ContentString("2"),
                        new ContentString(StringId.RobotMediumPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // A single Freeplay win against a hard-or-harder bot. The singular RobotHard text
                // goes with the count "1" and threshold 1.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_5:
                    if (!isCompleted)
                    {
                        // With a threshold of 1 and no extra condition, this case calls plain
                        // TestStat. The same holds for every other single-pair case with threshold
                        // 1 and no mismatch or timer condition.
                        return new Challenge(
                            ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_5,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum09,
                            ChallengeImage.ForegroundBattle,
                            2675,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.Freeplay),
                            new ContentString("1"),
                            new ContentString(StringId.RobotHard),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                            TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 1));
                    }
                    // Completed form with 2675 and the Silver01/Platinum09 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_5,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum09,
                        ChallengeImage.ForegroundBattle,
                        2675,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.Freeplay),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Handicapping layout with the plural string id. After mode, count "3" and
                // RobotEasyPlural, a fourth ContentString "3" gives the handicap level. That level
                // text pairs with ConsecutiveMatchPlaysUsingHandicapLevel3 in the test.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_3:
                    if (!isCompleted)
                    {
                        // Among the handicapping cases, the level text maps to a handicap stat.
                        // Level "3" goes with HandicapLevel3, level "2" with HandicapLevel2or3,
                        // and the singular string id, which has no level text, goes with
                        // HandicapLevel1or2or3.
                        return new Challenge(
                            ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_3,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundBattle,
                            2325,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.Freeplay),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            new ContentString("3"),
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // The completed branch keeps the level text "3" in the fourth content slot, so
                    // it reads the same as the open challenge.
                    return new Challenge(
                        ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_3,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundBattle,
                        2325,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.Freeplay),
                        new ContentString("3"),
                        new ContentString(StringId.RobotEasyPlural),
                        new ContentString("3"),
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Handicapping with the singular string id. The fourth content slot is null, since
                // no level is shown, and the test pairs three Elimination wins over
                // medium-or-harder bots with ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_2:
                    if (!isCompleted)
                    {
                        // Worked mapping: count text "3" with threshold 3 on the
                        // MediumBotOrHarderElimination stat. The singular handicapping id then
                        // selects the level 1-or-2-or-3 handicap stat as the second pair.
                        return new Challenge(
                            ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_2,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundBattle,
                            2000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.Elimination),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed form, keeping 2000 and the Copper02/Gold03 backgrounds along with
                    // the null fourth slot.
                    return new Challenge(
                        ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_2,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundBattle,
                        2000,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        new ContentString(StringId.Elimination),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Plural handicapping form for Elimination against easy-or-harder bots. The level
                // text "3" in the fourth slot pairs with ConsecutiveMatchPlaysUsingHandicapLevel3,
                // as in the Freeplay case I40_FreeplayMatchVictoryOverBotHandicapping_3.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_3:
                    if (!isCompleted)
                    {
                        // The Elimination version uses statsIEliminationMatchVictories and
                        // TotalMatchVictoriesOverEasyBotOrHarderElimination. The Freeplay level-3
                        // case uses the Freeplay collection and stat with otherwise matching
                        // threshold and condition.
                        return new Challenge(
                            ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_3,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundBattle,
                            2400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.Elimination),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            new ContentString("3"),
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Completed form with 2400 and the Silver01/Copper07 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_3,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallCopper07,
                        ChallengeImage.ForegroundBattle,
                        2400,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.Elimination),
                        new ContentString("3"),
                        new ContentString(StringId.RobotEasyPlural),
                        new ContentString("3"),
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Singular handicapping against humans in Elimination. The fourth slot is null and
                // the win threshold is 2 against PlayerHumanPlural, so the handicap condition is
                // the level 1-or-2-or-3 stat at 1.
                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_1:
                    if (!isCompleted)
                    {
                        // Two wins is above 1, so the reset-when-queried test call is used, even
                        // though a handicap condition is present as a second pair.
                        return new Challenge(
                            ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallCopper11,
                            ChallengeImage.ForegroundBattle,
                            2450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.Elimination),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanElimination, 2,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed form for the two-win handicapped human Elimination challenge. It
                    // keeps 2450 and Silver01/Copper11.
                    return new Challenge(
                        ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_1,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallCopper11,
                        ChallengeImage.ForegroundBattle,
                        2450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        new ContentString(StringId.Elimination),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Plural handicapping against one human in Elimination. The fourth slot holds
                // level "2", which pairs with ConsecutiveMatchPlaysUsingHandicapLevel2or3, and the
                // count "1" pairs with PlayerHuman in the singular.
                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_2:
                    if (!isCompleted)
                    {
                        // Threshold 1 with a handicap pair goes through TestStat here, as in the
                        // single-win RubberBanding case. In this switch, single wins with a
                        // RubberBanding or handicap condition always use TestStat.
                        return new Challenge(
                            ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_2,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundBattle,
                            2675,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.Elimination),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString("2"),
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanElimination, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed form. The level text "2" stays in the fourth content slot.
                    return new Challenge(
                        ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_2,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum05,
                        ChallengeImage.ForegroundBattle,
                        2675,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.Elimination),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString("2"),
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Freeplay counterpart of the handicapped human challenges, in its smallest form:
                // one win, singular string id, no level text, and the level 1-or-2-or-3 handicap
                // stat at 1.
                case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_0:
                    if (!isCompleted)
                    {
                        // The test pairs TotalMatchVictoriesOverAnyHumanFreeplay at 1 with the
                        // handicap condition at 1. Because the threshold is 1, TestStat is used.
                        return new Challenge(
                            ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundBattle,
                            2025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.Freeplay),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed form with 2025 and the Copper02/Gold06 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_0,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallGold06,
                        ChallengeImage.ForegroundBattle,
                        2025,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        new ContentString(StringId.Freeplay),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Two Freeplay wins over humans with the singular handicapping id. It is the I42
                // step between the one-win singular case and the one-win level-2 case.
                case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_1:
                    if (!isCompleted)
                    {
                        // Moving from one win to two changes the count text to "2", the opponent
                        // text to PlayerHumanPlural, and the test call to the reset-when-queried
                        // form. The handicap pair stays at level 1-or-2-or-3.
                        return new Challenge(
                            ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundBattle,
                            2125,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.Freeplay),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 2,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed form with 2125 and the Copper02/Platinum02 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_1,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallPlatinum02,
                        ChallengeImage.ForegroundBattle,
                        2125,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        new ContentString(StringId.Freeplay),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Plural handicapping for one Freeplay win over a human. The level text "2" maps
                // to ConsecutiveMatchPlaysUsingHandicapLevel2or3, mirroring
                // I41_EliminationMatchVictoryOverAnyHumanHandicapping_2 in Freeplay.
                case ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_2:
                    if (!isCompleted)
                    {
                        // As in the Elimination mirror, threshold 1 with a handicap pair uses
                        // TestStat. Only the mode, the stats collection, the win stat, the images
                        // and the number 2750 differ.
                        return new Challenge(
                            ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_2,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundBattle,
                            2750,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.Freeplay),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString("2"),
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                            TestStat(
                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed form, keeping the level text "2" and the Silver01/Rainbow05
                    // backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_2,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundBattle,
                        2750,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.Freeplay),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString("2"),
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // NoMismatches layout for Elimination against easy-or-harder bots. The test gets
                // the win stat at 2 followed by StatType.MismatchesInSession alone, with no
                // threshold after it.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_1:
                    if (!isCompleted)
                    {
                        // In the NoMismatches cases the extra stat is passed without a number,
                        // while the RubberBanding and handicap conditions always carry a 1.
                        return new Challenge(
                            ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundBattle,
                            2375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination),
                            new ContentString("2"),
                            new ContentString(StringId.RobotEasyPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 2,
                                StatType.MismatchesInSession));
                    }
                    // Completed form with 2375 and the Silver01/Copper04 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_1,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallCopper04,
                        ChallengeImage.ForegroundBattle,
                        2375,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        new ContentString(StringId.Elimination),
                        new ContentString("2"),
                        new ContentString(StringId.RobotEasyPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Freeplay mirror of the two-win NoMismatches bot challenge. It uses the same
                // RobotEasyPlural text and threshold 2 as the Elimination case, with the Freeplay
                // stat and collection.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_1:
                    if (!isCompleted)
                    {
                        // Win stat TotalMatchVictoriesOverEasyBotOrHarderFreeplay at 2, then
                        // MismatchesInSession with no threshold. Only the mode-specific arguments,
                        // images and 2175 differ from the Elimination version.
                        return new Challenge(
                            ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallPlatinum09,
                            ChallengeImage.ForegroundBattle,
                            2175,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay),
                            new ContentString("2"),
                            new ContentString(StringId.RobotEasyPlural),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 2,
                                StatType.MismatchesInSession));
                    }
                    // Completed form with 2175 and the Copper02/Platinum09 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_1,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallPlatinum09,
                        ChallengeImage.ForegroundBattle,
                        2175,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        new ContentString(StringId.Freeplay),
                        new ContentString("2"),
                        new ContentString(StringId.RobotEasyPlural),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // A single Elimination win against a hard-or-harder bot. It is the Elimination
                // counterpart of I10_FreeplayMatchVictoryOverBot_5, with the same RobotHard text,
                // count "1" and plain TestStat at 1.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_5:
                    if (!isCompleted)
                    {
                        // The only differences from the Freeplay hard-bot case are the Elimination
                        // stat, statsIEliminationMatchVictories, the Silver01/Silver10 backgrounds
                        // and 2525.
                        return new Challenge(
                            ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_5,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundBattle,
                            2525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.Elimination),
                            new ContentString("1"),
                            new ContentString(StringId.RobotHard),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                            TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 1));
                    }
                    // Completed form for the single hard-bot Elimination win.
                    return new Challenge(
                        ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_5,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallSilver10,
                        ChallengeImage.ForegroundBattle,
                        2525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.Elimination),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // One Freeplay win over a medium-or-harder bot with no mismatches. The singular
                // RobotMedium text goes with count "1".
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_2:
                    if (!isCompleted)
                    {
                        // Even at threshold 1, the NoMismatches cases call the reset-when-queried
                        // form, unlike single-win cases with a RubberBanding or handicap
                        // condition, which call TestStat.
                        return new Challenge(
                            ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_2,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundBattle,
                            2600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 1,
                                StatType.MismatchesInSession));
                    }
                    // Completed form with 2600 and the Silver01/Gold06 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_2,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold06,
                        ChallengeImage.ForegroundBattle,
                        2600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        new ContentString(StringId.Freeplay),
                        new ContentString("1"),
                        new ContentString(StringId.RobotMedium),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Plural handicapping for three Freeplay wins over medium-or-harder bots. The
                // level text "2" in the fourth slot pairs with
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_4:
                    if (!isCompleted)
                    {
                        // Worked mapping: count "3" with threshold 3 on the
                        // MediumBotOrHarderFreeplay stat, and level "2" selecting the 2-or-3
                        // handicap stat at 1. Threshold 3 means the reset-when-queried form is
                        // used.
                        return new Challenge(
                            ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_4,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundBattle,
                            2625,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.Freeplay),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString("2"),
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed form. Its 2625 is the same number used by the Elimination level-2
                    // case that follows.
                    return new Challenge(
                        ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_4,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold09,
                        ChallengeImage.ForegroundBattle,
                        2625,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.Freeplay),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString("2"),
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Elimination mirror of the Freeplay level-2 handicapping case. It has the same
                // count "3", RobotMediumPlural, level "2", 2625 and handicap condition, with
                // Elimination arguments in place of the Freeplay ones.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_4:
                    if (!isCompleted)
                    {
                        // Apart from the mode-specific stat and collection, only the small
                        // background differs from the Freeplay mirror: Platinum02 here, Gold09
                        // there.
                        return new Challenge(
                            ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_4,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundBattle,
                            2625,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.Elimination),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString("2"),
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed form for the Elimination level-2 handicapping challenge.
                    return new Challenge(
                        ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_4,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallPlatinum02,
                        ChallengeImage.ForegroundBattle,
                        2625,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.Elimination),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString("2"),
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // One Elimination win over a medium-or-harder bot with no mismatches. It is the
                // Elimination counterpart of I6_FreeplayMatchVictoryOverBotNoMismatch_2.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_2:
                    if (!isCompleted)
                    {
                        // As in the other NoMismatches cases, the test gets threshold 1 on the win
                        // stat, then MismatchesInSession with no threshold, through the
                        // reset-when-queried call.
                        return new Challenge(
                            ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_2,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundBattle,
                            2700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 1,
                                StatType.MismatchesInSession));
                    }
                    // Completed form with 2700 and the Silver01/Rainbow01 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_2,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallRainbow01,
                        ChallengeImage.ForegroundBattle,
                        2700,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        new ContentString(StringId.Elimination),
                        new ContentString("1"),
                        new ContentString(StringId.RobotMedium),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Timer layout: the string id takes four content values in the order mode, seconds
                // "180", count "3" and opponent RobotEasyPlural. Every slot up to the fourth is
                // used, and the fifth stays null.
                case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_0:
                    if (!isCompleted)
                    {
                        // This case and the next two timer cases replace noEnhancer with a
                        // CountdownTimer enhancer. The enhancer's mode matches the mode text, and
                        // its PlayerType pairs with the opponent shown. Its final two arguments
                        // are the count and then the seconds, 3 and 180, the reverse of their
                        // order in the content strings, so both places need editing together.
                        return new Challenge(
                            ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver03,
                            ChallengeImage.ForegroundBattle,
                            2475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Elimination),
                            new ContentString("180"),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIEliminationMatchVictories,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Elimination,
                                -1, true, 0, 0, 0, false,
                                PlayerType.RobotEasy, false, 3, 180),
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3));
                    }
                    // The completed form keeps "180" and "3" as text but has no enhancer, since
                    // the short argument list ends at -1.
                    return new Challenge(
                        ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_0,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallSilver03,
                        ChallengeImage.ForegroundBattle,
                        2475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        new ContentString(StringId.Elimination),
                        new ContentString("180"),
                        new ContentString("3"),
                        new ContentString(StringId.RobotEasyPlural),
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Freeplay timer challenge. It has the same layout as the Elimination timer case,
                // but with "75" seconds in place of "180" and ModeType.Freeplay in the enhancer.
                case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_0:
                    if (!isCompleted)
                    {
                        // Worked mapping: content strings "75" and "3" appear in the enhancer as
                        // 3, 75, and the test threshold on
                        // TotalMatchVictoriesOverEasyBotOrHarderFreeplay is also 3.
                        return new Challenge(
                            ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundBattle,
                            2525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Freeplay),
                            new ContentString("75"),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Freeplay,
                                -1, true, 0, 0, 0, false,
                                PlayerType.RobotEasy, false, 3, 75),
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3));
                    }
                    // Completed form with 2525 and the Silver01/Gold03 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_0,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundBattle,
                        2525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        new ContentString(StringId.Freeplay),
                        new ContentString("75"),
                        new ContentString("3"),
                        new ContentString(StringId.RobotEasyPlural),
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // One Freeplay win over a human with no mismatches. The win stat at 1 is followed
                // by MismatchesInSession, passed through the reset-when-queried call, as in the
                // bot NoMismatches cases.
                case ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_0:
                    if (!isCompleted)
                    {
                        // This case and the timer case below are the only ones here that use 2800.
                        return new Challenge(
                            ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundBattle,
                            2800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            null,
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1,
                                StatType.MismatchesInSession));
                    }
                    // Completed form with 2800 and the Silver01/Rainbow11 backgrounds.
                    return new Challenge(
                        ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_0,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundBattle,
                        2800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                        new ContentString(StringId.Freeplay),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        null,
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
                // Timer layout with one opponent: seconds "75", count "1" and PlayerHuman. It is
                // the only case here whose big background is BackgroundBigSilver02.
                case ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_0:
                    if (!isCompleted)
                    {
                        // The enhancer is passed PlayerType.Local with count 1 and 75 seconds,
                        // while the test uses the any-human Freeplay stat at 1. The enhancer's
                        // last two arguments again mirror the content strings in reverse order.
                        return new Challenge(
                            ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_0,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundBattle,
                            2800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Freeplay),
                            new ContentString("75"),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            null,
                            ChallengeBucketId.BattleBucket,
                            -1,
                            statsIFreeplayMatchVictories,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Freeplay,
                                -1,
                                true, 0, 0, 0, false,
                                PlayerType.Local, false, 1, 75),
                            StartingValueFromStat(
                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1));
                    }
                    // Completed form. It keeps the timer text "75" and "1" without the enhancer.
                    return new Challenge(
                        ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_0,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper04,
                        ChallengeImage.ForegroundBattle,
                        2800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                        new ContentString(StringId.Freeplay),
                        new ContentString("75"),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        null,
                        ChallengeBucketId.BattleBucket,
                        -1);
            }
            // Reached for any id without a case above, including ids handled elsewhere in
            // ChallengeFactory. The method returns null instead of throwing.
            return null;
        }
    }
}
