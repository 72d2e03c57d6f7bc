/*
 * Maps a puzzle-race challenge id to a newly built Challenge, in the form chosen by isCompleted.
 * Every id with a body has two constructions whose images, 5800 or 5825 value, string id, content
 * strings, bucket and slot number are identical. The not-completed construction also passes
 * statsGPuzzleRaceMatchVictories, an enhancer, a starting value taken from a stat, and a test over
 * stat-and-count pairs. The completed construction passes null for those four. Ids under the
 * materials and placeholder regions, and any id no case names, reach default and give null.
 * Nothing is stored between calls.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {

        /// <summary>
        /// Returns null rather than throwing for any id without a body, so callers have to check
        /// the result. isCompleted only chooses between the two constructions of a case. It never
        /// changes which id is built or any of its display arguments. Every case with a body
        /// returns from both of its branches, so no case runs on into the next. The only
        /// fall-through is the stack of bare labels at the end.
        /// </summary>
        private static Challenge GetChallenge28b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Regions only group the cases by series, and the order of the cases has no effect on
            // the result. C# rejects duplicate case labels, so each id can have at most one entry
            // in this switch.
            switch (challengeId)
            {
                //backlog 28b - Completed
                #region COMPLETED
                //gen 03
                #region G030
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_103:

                    // The negation decides which branch gets the progress arguments. When
                    // isCompleted is false, the challenge is built with the stats, enhancer,
                    // starting value and test. When it is true, the plain form below is returned
                    // with those four arguments set to null.
                    if (!isCompleted)
                    {
                        // The "3" in the text and the 3 passed to the test must agree, as must the
                        // modifier string and the modifier stat (ColumnFlip here). Change them
                        // together. StartingValueFromStat and the test's first pair read the same
                        // stat. In this method, a first count above 1 goes with
                        // TestStatAndResetStartingValueWhenQueried, except in the G030RmRb case,
                        // which keeps TestStat like the rest of its series, and a count of 1 always
                        // goes with TestStat. Keep that pairing when a count changes. Each further
                        // stat-and-count pair is one more condition, here the modifier stat with
                        // count 1.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_103,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace,
                            5800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1)
                        );
                    }
                    // Completed form. Every argument up to the 909 is copied from the branch
                    // above, and the last four are null. An edit to the images, 5800, string id,
                    // content strings, bucket or 909 above has to be repeated here. Otherwise the
                    // two forms of this id would carry different values.
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_103,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace,
                        5800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                        new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null
                    );

                // Same shape as the ColumnFlip case. SecondShotPassThrough replaces ColumnFlip in
                // both the last content string and the second stat of the test. The small
                // background is Gold02, and 1009 takes the place of 909.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_115:

                    if (!isCompleted)
                    {
                        // The opponent text RobotHardPlural goes with the OverHardBotOrHarder win
                        // stat, which is read both by StartingValueFromStat and by the test.
                        // Changing the opponent means changing that stat in both calls and in the
                        // text.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_115,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace,
                            5800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1)
                        );
                    }
                    // The closing parenthesis is indented differently, but the arguments match the
                    // branch above up to 1009, followed by four nulls.
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_115,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace,
                        5800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                        new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null
                     );

                // A one-win challenge. The text count "1" goes with the singular RobotNightmare,
                // while the two- and three-win nightmare cases use RobotNightmarePlural. Raising
                // the count here means switching to the plural string as well.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_126:

                    if (!isCompleted)
                    {
                        // This is one of the cases using 5825 with a Gold small background. In
                        // this method 5825 appears only next to Gold backgrounds, though some Gold
                        // cases (Gold01, Gold02, Gold03) use 5800. NoRepeatedColumns3 comes with
                        // 1109 in each of its four cases here.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_126,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace,
                            5825,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                        new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer,
                         StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1)
                    );
                    }
                    // Completed form of the nightmare NoRepeatedColumns3 case. The display
                    // arguments and 1109 repeat the branch above, and the last four are null.
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_126,
                    ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace,
                    5825,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                    new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                    null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null
                    );

                // Rb variant. The RubberBanding form of the string id goes with an extra
                // ConsecutiveMatchPlaysWithRubberBandingEnabled pair in the test. Every case in
                // this method whose test has that pair uses a RubberBanding string id, and no case
                // without it does, so the two must be added or removed together.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_124:

                    if (!isCompleted)
                    {
                        // The medium opponent uses RobotMediumPlural text with the
                        // OverMediumBotOrHarder win stat. The test lists three pairs: that win
                        // stat with 3, NoRepeatedColumns3 with 1, and rubber banding with 1.
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_124,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace,
                            5800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace),
                            new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }
                    // Completed form. It keeps the RubberBanding string id and the medium opponent
                    // text but passes no test, so the rubber-banding pair exists only in the
                    // branch above.
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_124,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace,
                        5800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null
                     );

                // In Rm cases the fourth content string holds a number of random modifiers instead
                // of a modifier name, and the test's second stat names the same number. Here the
                // text "9" matches ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers. The string id
                // also takes its RandomModifier form.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27:

                    if (!isCompleted)
                    {
                        // Two nightmare wins, so the text shows "2" with RobotNightmarePlural and
                        // the first test pair has count 2. The rubber-banding pair follows the
                        // random-modifier pair as the third condition.
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27,
                             ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace,
                            5800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("9"),
                        null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                    );
                    }
                    // Completed form. The "9" stays in the text, but the 9OrMore stat it matched
                    // is gone along with the test.
                    return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27,
                         ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace,
                        5800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("9"),
                        null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null
                    );

                // The nightmare opponent with StaggeredBlockLock. That modifier comes with 609 in
                // each of its cases here (this one, G53_17 and G33Rb_11), so keep 609 if this case
                // keeps the modifier.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_69:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_69,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace,
                            5800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1)
                        );
                    }
                    // Completed form of the StaggeredBlockLock nightmare case. It has 609 and
                    // Silver05 as above, and null for the last four.
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_69,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace,
                        5800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                        new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null
                    );

                #endregion G030
                #region G031
                // G031 cases replace the bot opponent with PlayerHumanPlural. Both the starting
                // value and the first test pair read
                // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace instead of a bot win stat.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_31:

                    if (!isCompleted)
                    {
                        // In RmRb form, the random-modifier text "9" is matched by the 9OrMore
                        // stat. The RubberBanding random-modifier string id goes with the trailing
                        // rubber-banding pair, and the first pair needs 3 human wins.
                        return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_31,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace,
                            5800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace),
                            new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("9"),
                            null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }
                    // Completed form. It keeps "3", PlayerHumanPlural and "9" as text, with 909
                    // and Silver01.
                    return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_31,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace,
                        5800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("9"),
                        null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null
                     );

                // Rm without Rb, so there is no rubber-banding pair and the string id is the plain
                // random-modifier form. Its modifier stat is
                // ConsecutiveMatchPlaysUsing11RandomModifiers, without the OrMore found in the
                // other random-modifier stats here. It matches the text "11".
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_38:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_38,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace,
                            5800,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("11"),
                            null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1)
                        );
                    }
                    // Completed form of the eleven-modifier human case. It has Copper11 and 1109,
                    // and the last four are null.
                    return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_38,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace,
                        5800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace),
                        new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("11"),
                        null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null
                    );

                // The text "10" matches ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, and
                // 1009 sits in the slot. With a Gold10 background this case uses 5825.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_35:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_35,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace,
                            5825,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("10"),
                        null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                    );
                    }
                    // Completed form. The argument lines are indented unevenly, but the values
                    // match the branch above, ending in four nulls.
                    return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_35,
                    ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace,
                        5825,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("10"),
                        null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null
                );
                #endregion G031

                #region G53
                // G53 cases have no opponent. The content strings after PuzzleRace are a modifier
                // and a handicap level, followed by two nulls, and the string id is the
                // Handicapping form. The "3" here is the handicap level, matched by
                // ConsecutiveMatchPlaysUsingHandicapLevel3 in the test, not a win count.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_14:

                    if (!isCompleted)
                    {
                        // The win stat is the opponent-free
                        // TotalMatchVictoriesConsecutivePuzzleRace. The pairs are wins 1, Sprouts
                        // 1 and handicap level 3 plays 1. Sprouts comes with 509 here as it does
                        // in G33Rb_9.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_14,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace,
                            5800,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"),
                            null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        );
                    }
                    // Completed form of the Sprouts handicapping case. The modifier and level text
                    // stay, and nothing reads the handicap stat.
                    return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_14,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace,
                        5800,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"),
                        null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null
                );

                // Random-modifier handicapping. The first text slot holds the modifier count ("4",
                // matched by 4OrMoreRandomModifiers) and the second holds the handicap level ("3",
                // matched by HandicapLevel3). The arguments sit on fewer lines than in the case
                // above but keep the same order.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_8:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_8,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace,
                            5825, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString("4"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        );
                    }
                    // Completed form. It keeps "4" and "3" and the 409 value, and the four
                    // progress arguments are null.
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_8,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace,
                        5825, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString("4"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null
                    );

                // The same as the four-modifier case but with "5" and the 5OrMore stat, Gold09,
                // and 509 in the slot.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_11:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_11,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace,
                            5825, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString("5"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        );
                    }
                    // Completed form of the five-modifier handicapping case. It has 5825 and
                    // Gold09 as above.
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_11,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace,
                        5825, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString("5"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null
                     );

                // The level text here is "2", and the test's last pair uses
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3. A "2" in this slot pairs with that
                // stat and a "3" with HandicapLevel3, as in the cases above, so change the text
                // and the stat together.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_19:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_19,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace,
                        5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString("8"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                    );

                    }
                    // Completed form. The eight-modifier and level-2 text remain, with 809 and
                    // Copper08.
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_19,
                    ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace,
                    5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                    new ContentString("8"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null
                );
                // Nine random modifiers with handicap level "2". The text "9" pairs with the
                // 9OrMore stat, the "2" pairs with HandicapLevel2or3, and 909 sits in the slot.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_22:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_22,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace,
                            5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString("9"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                        );

                    }
                    // Completed form of the nine-modifier handicapping case, with Silver10 and
                    // 909.
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_22,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace,
                        5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString("9"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null
                );

                // Fixed-modifier handicapping with NoRepeatedColumns3 and level "2", which pairs
                // with HandicapLevel2or3. The 1109 matches the other NoRepeatedColumns3 cases.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_31:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_31,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace,
                            5800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                        );
                    }
                    // Completed form. The NoRepeatedColumns3 text and the "2" remain, and there is
                    // no test.
                    return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_31,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace,
                        5800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null
                    );

                // StaggeredBlockLock with handicap level "3". The pairs are wins 1,
                // StaggeredBlockLock 1 and HandicapLevel3 1.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_17:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_17,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace,
                            5800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer ,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        );

                    }
                    // Completed form of the StaggeredBlockLock handicapping case, with Silver04
                    // and 609.
                    return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_17,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace,
                        5800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null
                    );

                #endregion G53

                #region G63
                // G63 adds a no-resets condition. The string id takes its NoResets form, and the
                // test ends with StatType.PuzzleRaceResetsInSession passed on its own, with no
                // count after it, unlike the stat-and-count pairs before it. Keep it after the
                // handicap pair.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_32:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_32,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace,
                            5800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // Completed form. It carries the NoResets string id but no test, so the
                    // trailing resets stat is absent here.
                    return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_32,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace,
                        5800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null
                    );

                // Random-modifier version of G63. It has "5" with 5OrMoreRandomModifiers, level
                // "3" with HandicapLevel3, and the trailing resets stat. It uses 509, like the
                // other five-modifier cases.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_11:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_11,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace,
                            5825, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString("5"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // Completed form of the five-modifier no-resets case, with Gold05 and 5825.
                    return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_11,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace,
                        5825, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString("5"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null
                    );

                // The same as the previous case with six random modifiers. The text "6" pairs with
                // the 6OrMore stat, and the case uses Gold07 and 609.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_14:

                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_14,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace,
                            5825, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString("6"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // Completed form of the six-modifier no-resets case. The last four arguments
                    // are null.
                    return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_14,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace,
                        5825, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                        new ContentString("6"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null
                    );
                #endregion G63
                //gen 7
                #region G23
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_14:

                    // The Timer form of the string id goes with the countdown enhancer built
                    // below. For this string the content strings are the time first and then the
                    // modifier, the reverse of the modifier-then-level order in G53.
                    if (!isCompleted)
                    {
                        // This is the only case in this method that builds its own
                        // ChallengeGameplayEnhancer rather than passing noEnhancer, a
                        // CountdownTimer for ModeType.PuzzleRace. The text "35" and the enhancer's
                        // last argument 35 are the same figure, so change both together. The test
                        // has no timer pair, only wins 1 and DoubleShot 1.
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_14,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace,
                            5800, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace),
                            new ContentString("35"), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, new ChallengeGameplayEnhancer(
                            ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, - 1, true, 8, 0, 0, false, PlayerType.None, false, 0, 35),
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1)
                        );
                    }

                    // The completed form passes null for the enhancer too, so the countdown timer
                    // is attached only to the not-completed challenge.
                    return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_14,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace,
                        5800, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace),
                        new ContentString("35"), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null
                    );
                #endregion G23

                #region G33
                // G33 cases have one content string after PuzzleRace, the modifier, followed by
                // three nulls because no count or opponent is shown. Each test carries the
                // rubber-banding pair and the trailing PuzzleRaceResetsInSession, matching the
                // NoResetsRubberBanding string id.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_9:
                    if (!isCompleted)
                    {
                        // The pairs are wins 1, Sprouts 1 and rubber banding 1, followed by the
                        // resets stat with no count. Sprouts comes with 509 here, as in G53_14.
                        return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_9,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace,
                            5800, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), 
                            new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // Completed form of the Sprouts no-resets case. It has one modifier text and
                    // three nulls before the bucket.
                    return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_9,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace,
                        5800, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null
                    );

                // StaggeredBlockLock with Gold06 and 5825. Otherwise it has the same shape as the
                // Sprouts case above, including 609 for this modifier.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_11:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_11,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace,
                            5825, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // Completed form of the StaggeredBlockLock no-resets case.
                    return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_11,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace,
                        5825, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null
                    );

                // Random-modifier form. The only text slot holds the count "5", matched by
                // 5OrMoreRandomModifiers, and the string id is the RandomModifier
                // NoResetsRubberBanding form.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_7:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_7,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace,
                            5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace),
                            new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // Completed form. It keeps "5" and 509, and the progress arguments are null.
                    return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_7,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace,
                        5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null
                    );
                #endregion 33

                #region G00Rb
                // A rubber-banded bot challenge with no modifier. Three content strings are filled
                // and two are null. Its starting value and first test pair read
                // TotalMatchVictoriesOverNightmareBotPuzzleRace, the one win stat in this method
                // without Consecutive in its name. Its slot value is -1, where every other case
                // has a positive number.
                case ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_11:

                    if (!isCompleted)
                    {
                        // The test has only two pairs: nightmare wins 3 and rubber banding 1. The
                        // -1 in the slot is repeated in the completed form below.
                        return new Challenge(ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace,
                            5800, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.PuzzleRace),
                            new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }
                    // Completed form. It keeps -1 and Gold03, and all four progress arguments are
                    // null.
                    return new Challenge(ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_11,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace,
                    5800, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.PuzzleRace),
                        new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null
                    );
                #endregion 00Rb

                #endregion COMPLETED
                //backlog 28b - materials
                #region MATERIALS
                case ChallengeAndMedalId.G57_PuzzleRaceMatchPlayCountCompletingConsecutive30Games:
                // These labels have no body of their own. Together with the placeholder labels
                // below, they fall through to default, so each of these ids returns null whichever
                // value isCompleted has.
                case ChallengeAndMedalId.G050_PuzzleRaceMatchVictory:
                case ChallengeAndMedalId.G051_PuzzleRaceMatchVictoryOverAnyHuman:
                case ChallengeAndMedalId.G050Rb_PuzzleRaceVictoryOverBotRubberBanding:
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryUsingModifierNoResets:
                case ChallengeAndMedalId.G051Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifierRubberBanding:
                case ChallengeAndMedalId.G50RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResetsRubberBanding:
                case ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifierNoResets:
                case ChallengeAndMedalId.G51Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifierNoResets:
                case ChallengeAndMedalId.G51RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifierNoResetsRubberBanding:
                case ChallengeAndMedalId.G52_PuzzleRaceMatchVictoryOverBotUsingModifierNoResets:
                case ChallengeAndMedalId.G52Rb_PuzzleRaceMatchVictoryOverBotUsingModifierNoResetsRubberBanding:
                case ChallengeAndMedalId.G52RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifierNoResetsRubberBanding:
                case ChallengeAndMedalId.G6305_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets:
                case ChallengeAndMedalId.G6306_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets:
                //places holder - not implemented
                case ChallengeAndMedalId.G54_PuzzleRaceMatchVictoryUsingDyeSuggestions:
                case ChallengeAndMedalId.G55_PuzzleRaceMatchVictoryUsingColorDistributionControl:
                case ChallengeAndMedalId.G55Rm_PuzzleRaceMatchVictoryUsingRandomColorDistributionControl:
                case ChallengeAndMedalId.G56_PuzzleRaceMatchVictoryUsingBiggerEnough:
                case ChallengeAndMedalId.G55Rb_PuzzleRaceVictoryUsingColorDistributionControlRubberBanding:
                case ChallengeAndMedalId.G55Rm_PuzzleRaceMatchVictoryUsingRandomColorDistributionControlRubberBanding:
                case ChallengeAndMedalId.G55RmRb_PuzzleRaceMatchVictoryUsingRandomColorDistributionControlRubberBanding:
                // default also catches every id not named anywhere in this switch, so an unknown
                // id gives null rather than an exception. Removing the bare labels above would not
                // change any result, and giving one of those ids a body means adding its own case
                // with both return statements.
                default:
                    return null;
                #endregion

            }
        }

    }
}
