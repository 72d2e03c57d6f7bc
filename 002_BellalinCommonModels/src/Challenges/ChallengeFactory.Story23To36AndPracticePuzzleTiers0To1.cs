/*
 * Maps a challenge id to a freshly built Challenge for story entries 23 to 36 and for puzzle
 * indexes 0 and 1 of each practice-puzzle tier, and returns null for any other id. Each handled id
 * has two constructions with identical display data, and the isCompleted flag decides whether the
 * stat list, enhancer and test delegates are attached or passed as null. Story entries form a
 * chain: each one's completion test is built from the order value of the next story entry.
 * Practice entries pair a stat list, a starting-value delegate and a completion test keyed to the
 * same StatType and puzzle index. Timer entries also add a countdown enhancer.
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
        /// Builds a new Challenge on every call, so callers get a separate object each time rather
        /// than a cached one. The isCompleted flag does not change any display data (id, images,
        /// number, text id, supplementals, bucket, order). It only decides whether tracking pieces
        /// are attached. An incomplete challenge gets its stat list, enhancer and delegates so
        /// progress can be tested. A completed one gets nulls in all four so nothing further is
        /// evaluated. Unknown ids fall to the default branch and yield null, so the caller must
        /// check the result before using it.
        /// </summary>
        private static Challenge GetChallenge0b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case section ends in a return on both the if and else paths, which is what
            // lets C# accept the switch without break statements. A new branch that can reach the
            // end of its section without returning will not compile. Case order here has no effect
            // on the result; sorting comes from the order argument passed to each Challenge.
            switch (challengeId)
            {
                // Story Mode Challenges
                //======================

                case ChallengeAndMedalId.A_Story_23:
                        // The incomplete branch wires tracking. It passes the statsAStory list,
                        // noEnhancer and a TestCompletedStory delegate, while the single-test slot
                        // stays null for every story entry.
                        if (isCompleted == false)
                        {
                            // TestCompletedStory receives 829, which is the order value given to
                            // A_Story_24 below. Each story entry's completion test uses the next
                            // entry's order: 819 tests 829, 829 tests 909, and so on up to 1228
                            // testing 1229. Inserting or renumbering a story entry means updating
                            // the argument on the entry before it, or the chain will point at the
                            // wrong step.
                            return new Challenge(ChallengeAndMedalId.A_Story_23, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundStory,
                                5925, StringId.QuestStoryModeWorld, new ContentString("8"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 819, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(829));
                        }
                        else
                        {
                            // The completed branch repeats the display arguments exactly and drops
                            // statList, enhancer and both delegates to null. Any change to images,
                            // the number, the text or the order must be made in both branches of
                            // the case, or the card will look different once finished.
                            return new Challenge(ChallengeAndMedalId.A_Story_23, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundStory,
                                5925, StringId.QuestStoryModeWorld, new ContentString("8"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 819, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_24 switches from the world text id to QuestStoryModeLevel, and its
                // supplemental becomes a hyphenated pair ("9-10") instead of a single world
                // number. The level entries in this method carry pairs like this, while the world
                // entries carry one number.
                case ChallengeAndMedalId.A_Story_24:
                        if (isCompleted == false)
                        {
                            // The order 829 here matches the value A_Story_23 passes to
                            // TestCompletedStory. This entry's own test points forward to 909, the
                            // order of A_Story_25.
                            return new Challenge(ChallengeAndMedalId.A_Story_24, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundStory,
                                6000, StringId.QuestStoryModeLevel, new ContentString("9-10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 829, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(909));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_24, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundStory,
                                6000, StringId.QuestStoryModeLevel, new ContentString("9-10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 829, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_25 keeps the same big background as the two entries before it. Only the
                // small background image changes from entry to entry within that group.
                case ChallengeAndMedalId.A_Story_25:
                        if (isCompleted == false)
                        {
                            // The numeric argument after the images rises with the story: 5925,
                            // 6000, 6150 so far. A_Story_31 and A_Story_32 share 6900, so the
                            // sequence never drops but is not strictly increasing.
                            return new Challenge(ChallengeAndMedalId.A_Story_25, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundStory,
                                6150, StringId.QuestStoryModeLevel, new ContentString("9-20"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 909, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(919));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_25, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundStory,
                                6150, StringId.QuestStoryModeLevel, new ContentString("9-20"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 909, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_26 starts a new big background (BackgroundBigPlatinum02) and returns to
                // the world text id with the single supplemental "9". This is the same pattern as
                // A_Story_23 with "8".
                case ChallengeAndMedalId.A_Story_26:
                        if (isCompleted == false)
                        {
                            // The order 919 equals the argument A_Story_25 passes to
                            // TestCompletedStory. This entry's own test argument, 929, is in turn
                            // the order of A_Story_27.
                            return new Challenge(ChallengeAndMedalId.A_Story_26, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundStory,
                                6300, StringId.QuestStoryModeWorld, new ContentString("9"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 919, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(929));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_26, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundStory,
                                6300, StringId.QuestStoryModeWorld, new ContentString("9"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 919, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_27 is a level entry ("10-10") that shares BackgroundBigPlatinum02 with
                // the entries before and after it.
                case ChallengeAndMedalId.A_Story_27:
                        if (isCompleted == false)
                        {
                            // Test argument 1009 is the order of A_Story_28, following the
                            // next-entry rule. The step from 929 to 1009 is just the next order
                            // value in use, not a fixed increment.
                            return new Challenge(ChallengeAndMedalId.A_Story_27, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundStory,
                                6375, StringId.QuestStoryModeLevel, new ContentString("10-10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 929, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1009));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_27, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundStory,
                                6375, StringId.QuestStoryModeLevel, new ContentString("10-10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 929, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_28 closes the BackgroundBigPlatinum02 group with level text "10-20".
                case ChallengeAndMedalId.A_Story_28:
                        if (isCompleted == false)
                        {
                            // Order 1009 is the value A_Story_27 tests for. This entry tests for
                            // 1019, which is A_Story_29's order.
                            return new Challenge(ChallengeAndMedalId.A_Story_28, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundStory,
                                6525, StringId.QuestStoryModeLevel, new ContentString("10-20"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1009, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1019));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_28, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundStory,
                                6525, StringId.QuestStoryModeLevel, new ContentString("10-20"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1009, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_29 opens the BackgroundBigRainbow01 group and uses the world text id
                // with supplemental "10".
                case ChallengeAndMedalId.A_Story_29:
                        if (isCompleted == false)
                        {
                            // Completion test 1029 matches A_Story_30's order, keeping the forward
                            // chain intact.
                            return new Challenge(ChallengeAndMedalId.A_Story_29, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundStory,
                                6600, StringId.QuestStoryModeWorld, new ContentString("10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1019, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1029));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_29, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundStory,
                                6600, StringId.QuestStoryModeWorld, new ContentString("10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1019, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_30 is a level entry ("11-10") in the BackgroundBigRainbow01 group.
                case ChallengeAndMedalId.A_Story_30:
                        if (isCompleted == false)
                        {
                            // Order 1029 is what A_Story_29 tests for. The test argument 1109 is
                            // A_Story_31's order.
                            return new Challenge(ChallengeAndMedalId.A_Story_30, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundStory,
                                6750, StringId.QuestStoryModeLevel, new ContentString("11-10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1029, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1109));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_30, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundStory,
                                6750, StringId.QuestStoryModeLevel, new ContentString("11-10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1029, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_31 is a level entry ("11-20"). Its numeric argument, 6900, is repeated
                // by A_Story_32.
                case ChallengeAndMedalId.A_Story_31:
                        if (isCompleted == false)
                        {
                            // Test argument 1119 is A_Story_32's order, continuing the next-entry
                            // rule.
                            return new Challenge(ChallengeAndMedalId.A_Story_31, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundStory,
                                6900, StringId.QuestStoryModeLevel, new ContentString("11-20"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1109, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1119));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_31, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundStory,
                                6900, StringId.QuestStoryModeLevel, new ContentString("11-20"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1109, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_32 is the world entry for "11" and ends the BackgroundBigRainbow01
                // group. It uses the same numeric argument, 6900, as the level entry before it.
                case ChallengeAndMedalId.A_Story_32:
                        if (isCompleted == false)
                        {
                            // Order 1119 equals A_Story_31's test argument, and this entry's test
                            // argument 1129 is A_Story_33's order.
                            return new Challenge(ChallengeAndMedalId.A_Story_32, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundStory,
                                6900, StringId.QuestStoryModeWorld, new ContentString("11"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1119, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1129));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_32, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundStory,
                                6900, StringId.QuestStoryModeWorld, new ContentString("11"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1119, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_33 opens the BackgroundBigRainbow02 group, which runs through the end of
                // the story cases.
                case ChallengeAndMedalId.A_Story_33:
                        if (isCompleted == false)
                        {
                            // Completion test 1209 is the order of A_Story_34.
                            return new Challenge(ChallengeAndMedalId.A_Story_33, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundStory,
                                6975, StringId.QuestStoryModeLevel, new ContentString("12-10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1129, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1209));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_33, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundStory,
                                6975, StringId.QuestStoryModeLevel, new ContentString("12-10"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1129, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_34 is the level entry "12-20" inside the BackgroundBigRainbow02 group.
                case ChallengeAndMedalId.A_Story_34:
                        if (isCompleted == false)
                        {
                            // Order 1209 matches A_Story_33's test argument, and the test for 1219
                            // matches A_Story_35's order.
                            return new Challenge(ChallengeAndMedalId.A_Story_34, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundStory,
                                7125, StringId.QuestStoryModeLevel, new ContentString("12-20"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1209, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1219));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_34, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundStory,
                                7125, StringId.QuestStoryModeLevel, new ContentString("12-20"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1209, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_35 uses the level pair "12-29" rather than a multiple of ten. Its test
                // argument, 1228, breaks the usual forward step pattern but still equals
                // A_Story_36's order.
                case ChallengeAndMedalId.A_Story_35:
                        if (isCompleted == false)
                        {
                            // TestCompletedStory(1228) ties this entry to A_Story_36, whose order
                            // is 1228. The chain rule holds even though the gap from 1219 is only
                            // nine.
                            return new Challenge(ChallengeAndMedalId.A_Story_35, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundStory,
                                7200, StringId.QuestStoryModeLevel, new ContentString("12-29"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1219, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1228));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_35, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundStory,
                                7200, StringId.QuestStoryModeLevel, new ContentString("12-29"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1219, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // A_Story_36 is the last story case and uses QuestStoryModeAll with no
                // supplemental text. It names supplemental1: null explicitly, because none of the
                // ContentString values apply.
                case ChallengeAndMedalId.A_Story_36:
                        if (isCompleted == false)
                        {
                            // The completion test targets 1229. No story case in this method has
                            // order 1229, so this is the one place where the argument does not
                            // match an entry built here.
                            return new Challenge(ChallengeAndMedalId.A_Story_36, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundStory,
                                7350, StringId.QuestStoryModeAll, supplemental1: null, supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1228, statList: statsAStory, enhancer: noEnhancer, singleTestDelegate: null, completedTestDelegate: TestCompletedStory(1229));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.A_Story_36, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundStory,
                                7350, StringId.QuestStoryModeAll, supplemental1: null, supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                bucketId: ChallengeBucketId.StoryBucket, order: 1228, statList: null, enhancer: null, singleTestDelegate: null, completedTestDelegate: null);
                        }

                // Practice Puzzle - 2 Star
                //========================

                case ChallengeAndMedalId.B00_PP2Star_0:
                        // The practice entries pass bucket, order, stat list, enhancer and the two
                        // delegates by position instead of by name. Swapping any of those six
                        // arguments would compile only where the types happen to match, so keep
                        // their positions aligned with the story calls' named ones.
                        if (isCompleted == false)
                        {
                            // Puzzle index 0 appears three times in matching form: order 119,
                            // supplemental "1" and puzzleIndex: 0. The stat list, the
                            // StartingValueFromStat delegate and the completion test all use
                            // PracticePuzzleVictory2or3Star, so the starting value and the finish
                            // check read the same stat.
                            return new Challenge(ChallengeAndMedalId.B00_PP2Star_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles,
                                575, StringId.Quest2StarPracticePuzzle, new ContentString("1"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, statsBPP2or3Star, noEnhancer, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, puzzleIndex: 0, shouldTest3Star: true));
                        }
                        else
                        {
                            // The completed form keeps every display argument and passes four
                            // positional nulls for stat list, enhancer and both delegates. This
                            // mirrors the story entries' completed branches.
                            return new Challenge(ChallengeAndMedalId.B00_PP2Star_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles,
                                575, StringId.Quest2StarPracticePuzzle, new ContentString("1"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, null, null, null, null);
                        }

                // Practice Puzzle - 1 Star Timer
                //===============================

                case ChallengeAndMedalId.B10_PP1StarTimer_0:
                        // The timer entries differ from the plain ones in two ways. They add a
                        // second supplemental string, and they build a new
                        // ChallengeGameplayEnhancer instead of passing noEnhancer.
                        if (isCompleted == false)
                        {
                            // The enhancer's seventh argument (1) matches the digit in the
                            // B10_PP1StarTimer name, and its last argument (15) matches the second
                            // supplemental "15". Change both together so the displayed value and
                            // the enhancer agree. This tier reads PracticePuzzleVictory1or2or3Star
                            // with the statsBPP1or2or3Star list.
                            return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles,
                                700, StringId.Quest1StarPracticePuzzleTimer, new ContentString("1"), new ContentString("15"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 199, true, 0, 0, 1, false, PlayerType.None, false, 0, 15),
                                StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, puzzleIndex: 0, shouldTest3Star: true));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles,
                                700, StringId.Quest1StarPracticePuzzleTimer, new ContentString("1"), new ContentString("15"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, null, null, null, null);
                        }

                // Practice Puzzle - 3 Star
                //=========================

                case ChallengeAndMedalId.B01_PP3Star_0:
                        // The 3-star tier tracks TotalPracticePuzzleVictories3Star rather than a
                        // 2-or-3 stat, and it pairs that with the statsBPP3Star list.
                        if (isCompleted == false)
                        {
                            // The single delegate and the completion test both use
                            // TotalPracticePuzzleVictories3Star with puzzleIndex 0. This keeps the
                            // starting value and the finish check on the same counter and puzzle.
                            return new Challenge(ChallengeAndMedalId.B01_PP3Star_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles,
                                800, StringId.Quest3StarPracticePuzzle, new ContentString("1"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, puzzleIndex: 0, shouldTest3Star: true));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B01_PP3Star_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles,
                                800, StringId.Quest3StarPracticePuzzle, new ContentString("1"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, null, null, null, null);
                        }

                // Practice Puzzle - 2 Star - No Mismatch
                //=======================================

                case ChallengeAndMedalId.B20_PP2StarNoMismatch_0:
                        // The no-mismatch variants use the stat lists with WithReset in their
                        // names, and they pass shouldTest3Star: false. Every other practice entry
                        // here passes true.
                        if (isCompleted == false)
                        {
                            // This entry reads the same PracticePuzzleVictory2or3Star stat as
                            // B00_PP2Star_0 but with statsBPP2or3StarWithReset and
                            // shouldTest3Star: false. Those two arguments are all that separate
                            // its tracking from the plain 2-star entry.
                            return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles,
                                925, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("1"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, statsBPP2or3StarWithReset, noEnhancer, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, puzzleIndex: 0, shouldTest3Star: false));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles,
                                925, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("1"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, null, null, null, null);
                        }

                // Practice Puzzle - 2 Star Timer
                //===============================

                case ChallengeAndMedalId.B11_PP2StarTimer_0:
                        // The 2-star timer tier reuses the plain 2-star stat list and stat type,
                        // and adds a countdown enhancer.
                        if (isCompleted == false)
                        {
                            // Enhancer arguments here are 2 and 20 where the 1-star timer used 1
                            // and 15. The 2 matches the tier digit in the name, and the 20 matches
                            // the supplemental "20". The value 199 is shared with the other
                            // puzzle-index-0 timer entries.
                            return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles,
                                1000, StringId.Quest2StarPracticePuzzleTimer, new ContentString("1"), new ContentString("20"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 199, true, 0, 0, 2, false, PlayerType.None, false, 0, 20),
                                StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, puzzleIndex: 0, shouldTest3Star: true));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles,
                                1000, StringId.Quest2StarPracticePuzzleTimer, new ContentString("1"), new ContentString("20"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, null, null, null, null);
                        }

                // Practice Puzzle - 3 Star - No Mismatch
                //=======================================

                case ChallengeAndMedalId.B21_PP3StarNoMismatch_0:
                        // The 3-star no-mismatch tier combines the 3-star stat with the reset list
                        // and turns off the 3-star test flag.
                        if (isCompleted == false)
                        {
                            // This entry uses statsBPP3StarWithReset and
                            // TotalPracticePuzzleVictories3Star, with shouldTest3Star: false and
                            // puzzleIndex 0. Both the starting-value delegate and the completion
                            // test read the same stat.
                            return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles,
                                1050, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("1"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, puzzleIndex: 0, shouldTest3Star: false));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles,
                                1050, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("1"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, null, null, null, null);
                        }

                // Practice Puzzle - 3 Star Timer
                //===============================

                case ChallengeAndMedalId.B12_PP3StarTimer_0:
                        // The 3-star timer tier is the last puzzle-index-0 entry. Its timer value,
                        // 25, is the highest of the three timer tiers.
                        if (isCompleted == false)
                        {
                            // Enhancer arguments 3 and 25 match the tier digit and the
                            // supplemental "25". The stat list and stat type are the same as the
                            // plain 3-star entry.
                            return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles,
                                1125, StringId.Quest3StarPracticePuzzleTimer, new ContentString("1"), new ContentString("25"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 199, true, 0, 0, 3, false, PlayerType.None, false, 0, 25),
                                StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, puzzleIndex: 0, shouldTest3Star: true));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles,
                                1125, StringId.Quest3StarPracticePuzzleTimer, new ContentString("1"), new ContentString("25"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 119, null, null, null, null);
                        }

                // Practice Puzzle - 2 Star
                //========================

                case ChallengeAndMedalId.B00_PP2Star_1:
                        // Puzzle index 1 repeats the tier pattern with order 219, supplemental "2"
                        // and puzzleIndex: 1. These three values must stay consistent within each
                        // case.
                        if (isCompleted == false)
                        {
                            // This entry is the same as B00_PP2Star_0 except for the images, the
                            // numeric argument (1200), the order (219), the displayed "2" and the
                            // puzzle index passed to TestCompletedPracticePuzzle.
                            return new Challenge(ChallengeAndMedalId.B00_PP2Star_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles,
                                1200, StringId.Quest2StarPracticePuzzle, new ContentString("2"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, statsBPP2or3Star, noEnhancer, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, puzzleIndex: 1, shouldTest3Star: true));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B00_PP2Star_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles,
                                1200, StringId.Quest2StarPracticePuzzle, new ContentString("2"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, null, null, null, null);
                        }

                // Practice Puzzle - 1 Star Timer
                //===============================

                case ChallengeAndMedalId.B10_PP1StarTimer_1:
                        // For index 1, the timer enhancer's third argument becomes 299, where
                        // index 0 used 199. The other timer entries for index 1 follow the same
                        // change.
                        if (isCompleted == false)
                        {
                            // Enhancer values 1 and 15 are unchanged from index 0. Only 299, the
                            // order 219 and puzzleIndex: 1 move with the puzzle index.
                            return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles,
                                1275, StringId.Quest1StarPracticePuzzleTimer, new ContentString("2"), new ContentString("15"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 299, true, 0, 0, 1, false, PlayerType.None, false, 0, 15),
                                StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, puzzleIndex: 1, shouldTest3Star: true));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles,
                                1275, StringId.Quest1StarPracticePuzzleTimer, new ContentString("2"), new ContentString("15"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, null, null, null, null);
                        }

                // Practice Puzzle - 3 Star
                //=========================

                case ChallengeAndMedalId.B01_PP3Star_1:
                        // This is the plain 3-star tier for puzzle index 1. It uses the
                        // statsBPP3Star list and the 3-star stat with shouldTest3Star: true.
                        if (isCompleted == false)
                        {
                            // Both delegates read TotalPracticePuzzleVictories3Star for puzzle
                            // index 1, and the numeric argument rises to 1325.
                            return new Challenge(ChallengeAndMedalId.B01_PP3Star_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles,
                                1325, StringId.Quest3StarPracticePuzzle, new ContentString("2"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, puzzleIndex: 1, shouldTest3Star: true));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B01_PP3Star_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles,
                                1325, StringId.Quest3StarPracticePuzzle, new ContentString("2"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, null, null, null, null);
                        }

                // Practice Puzzle - 2 Star - No Mismatch
                //=======================================

                case ChallengeAndMedalId.B20_PP2StarNoMismatch_1:
                        // The 2-star no-mismatch tier for index 1 keeps shouldTest3Star: false and
                        // the WithReset list, like its index-0 counterpart.
                        if (isCompleted == false)
                        {
                            // The stat type, the list and the flag match B20_PP2StarNoMismatch_0.
                            // Only the images, the numeric argument 1375, the order 219, the text
                            // "2" and puzzleIndex: 1 differ.
                            return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles,
                                1375, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("2"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, statsBPP2or3StarWithReset, noEnhancer, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, puzzleIndex: 1, shouldTest3Star: false));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles,
                                1375, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("2"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, null, null, null, null);
                        }

                // Practice Puzzle - 2 Star Timer
                //===============================

                case ChallengeAndMedalId.B11_PP2StarTimer_1:
                        // This is the 2-star timer tier for index 1. It keeps a 20-second
                        // supplemental and switches its enhancer to 299.
                        if (isCompleted == false)
                        {
                            // Enhancer values 299, 2 and 20 line up with the index-1 order, the
                            // tier digit and the supplemental "20". Editing any of them alone
                            // would make the displayed text and the enhancer disagree.
                            return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles,
                                1425, StringId.Quest2StarPracticePuzzleTimer, new ContentString("2"), new ContentString("20"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 299, true, 0, 0, 2, false, PlayerType.None, false, 0, 20),
                                StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, puzzleIndex: 1, shouldTest3Star: true));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles,
                                1425, StringId.Quest2StarPracticePuzzleTimer, new ContentString("2"), new ContentString("20"), supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, null, null, null, null);
                        }

                // Practice Puzzle - 3 Star - No Mismatch
                //=======================================

                case ChallengeAndMedalId.B21_PP3StarNoMismatch_1:
                        // The 3-star no-mismatch tier for index 1 is the last practice case
                        // handled. Its numeric argument, 1500, is the highest among the practice
                        // entries here.
                        if (isCompleted == false)
                        {
                            // The starting value and the completion test both read
                            // TotalPracticePuzzleVictories3Star with puzzleIndex 1 and
                            // shouldTest3Star false, paired with statsBPP3StarWithReset.
                            return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles,
                                1500, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("2"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, puzzleIndex: 1, shouldTest3Star: false));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles,
                                1500, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("2"), supplemental2: null, supplemental3: null, supplemental4: null, supplemental5: null,
                                ChallengeBucketId.PracticePuzzlesBucket, 219, null, null, null, null);
                        }

                // Any id not listed above, including story entries outside 23 to 36 and practice
                // entries beyond index 1, lands here.
                default:
                    // Returning null rather than throwing means an unhandled id yields no
                    // Challenge. Callers have to treat null as "not built here" and check for it
                    // before using the result.
                    return null;
            }
        }
    }
}
