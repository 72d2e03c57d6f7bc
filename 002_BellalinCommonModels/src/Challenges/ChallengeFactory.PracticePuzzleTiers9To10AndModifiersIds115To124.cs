/*
 * Builds the Challenge for each of twenty-four practice-puzzle challenge ids, in three commented
 * buckets. Buckets 0 and 1 hold star, timer and no-mismatch goals, passing 9 and 10 to the
 * completion test. Bucket 2 holds 3-star goals that name two modifiers and pass 11 plus a mask.
 * GetChallenge2a is a single switch, and each case returns one of two constructions chosen by
 * isCompleted. Both share the images, the number after the foreground image, the quest string, the
 * content strings, the bucket and the number after it; only the pending one adds a stats set, an
 * enhancer, a starting value and a completion test. Ids without a case reach default and yield
 * null.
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
        /// Maps a challenge id to a newly constructed Challenge, or to null when the id has no case
        /// here. The result depends only on challengeId and isCompleted, and the method keeps no
        /// state of its own between calls. The shared objects it passes along, such as
        /// statsBPP3Star and noEnhancer, are the same for every case that names them. For example,
        /// B01_PP3Star_9 with isCompleted false yields a challenge whose completion test reads
        /// TotalPracticePuzzleVictories3Star with the number 9 and true.
        /// </summary>
        private static Challenge GetChallenge2a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both of its branches, so control never falls into the next
            // case. C# rejects fall-through out of a non-empty case, so a new case must end in a
            // return as well.
            switch (challengeId)
            {
                //
                // =============== Bucket 0 ================
                //

                // 0. Clear a practice puzzle with 2 stars or better (9)
                case ChallengeAndMedalId.B00_PP2Star_9:
                    // A completed challenge keeps all display data but passes null for the last
                    // four constructor arguments. So it carries no stats set, no enhancer, no
                    // starting value and no completion test; nothing is left for it to track.
                    if (isCompleted)
                    {
                        // The first twelve arguments here must stay identical to the pending
                        // construction below. Otherwise the same id would show different images,
                        // values or text depending on isCompleted.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallPlatinum01,
                                             ChallengeImage.ForegroundPracticePuzzles, 3175, StringId.Quest2StarPracticePuzzle,
                                             new ContentString("10"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                             1019, null, null, null, null);
                    }
                    // The pending version pairs statsBPP2or3Star with
                    // PracticePuzzleVictory2or3Star. That one stat is passed to both
                    // StartingValueFromStat and TestCompletedPracticePuzzle, so changing the goal
                    // means changing both calls together. The text argument "10" is one above the
                    // 9 given to the test, the same pairing as every other bucket 0 case.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallPlatinum01,
                                         ChallengeImage.ForegroundPracticePuzzles, 3175, StringId.Quest2StarPracticePuzzle,
                                         new ContentString("10"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1019,
                                         statsBPP2or3Star, noEnhancer,
                                         StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                         TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 9, true));

                // 1. Clear a practice 1-star puzzle with a timer (20 seconds)
                case ChallengeAndMedalId.B10_PP1StarTimer_9:
                    // The timer goals in this bucket differ from the plain ones by a second
                    // ContentString holding the seconds and by a CountdownTimer enhancer in place
                    // of noEnhancer.
                    if (isCompleted)
                    {
                        // The second ContentString "20" is kept in the completed version too, so
                        // the quest text fills in the same way whatever isCompleted is.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallPlatinum03,
                                             ChallengeImage.ForegroundPracticePuzzles, 3200, StringId.Quest1StarPracticePuzzleTimer,
                                             new ContentString("10"), new ContentString("20"), null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1019, null, null, null, null);
                    }
                    // The 1-star goal is the only one in each bucket that uses statsBPP1or2or3Star
                    // and PracticePuzzleVictory1or2or3Star. The enhancer repeats the seconds as
                    // its last argument, 20, matching the "20" text. The 1 after the two zeros
                    // sits where the 2-star and 3-star timer cases put 2 and 3. The seconds
                    // therefore appear in two places and must be edited together.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallPlatinum03,
                                         ChallengeImage.ForegroundPracticePuzzles, 3200, StringId.Quest1StarPracticePuzzleTimer,
                                         new ContentString("10"), new ContentString("20"), null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1019, statsBPP1or2or3Star,
                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                                                       ModeType.PracticePuzzle, 1099, true,
                                                                       0, 0, 1,
                                                                       false, PlayerType.None,
                                                                       false, 0,
                                                                       20),
                                         StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star),
                                         TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 9, true));

                // 2. Clear a practice 3-star puzzle (9)
                case ChallengeAndMedalId.B01_PP3Star_9:
                    // A plain 3-star goal with no enhancer; only its image, the number after the
                    // foreground image and the stat differ from case 0.
                    if (isCompleted)
                    {
                        // Mirrors the pending construction's first twelve arguments exactly,
                        // including BackgroundSmallPlatinum04 and 3200. The value 3200 is the same
                        // as case 1's, so the values are non-decreasing through this switch rather
                        // than strictly rising.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallPlatinum04,
                                             ChallengeImage.ForegroundPracticePuzzles, 3200, StringId.Quest3StarPracticePuzzle,
                                             new ContentString("10"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                             1019, null, null, null, null);
                    }
                    // The 3-star goals pair statsBPP3Star with TotalPracticePuzzleVictories3Star,
                    // not a Victory… stat. The starting value and the completion test again read
                    // the same stat, with the number 9 and true as in the other non-mismatch cases
                    // of this bucket.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                        ChallengeImage.BackgroundSmallPlatinum04,
                                        ChallengeImage.ForegroundPracticePuzzles, 3200, StringId.Quest3StarPracticePuzzle,
                                        new ContentString("10"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                        1019, statsBPP3Star, noEnhancer,
                                        StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                        TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 9, true));

                // 3. Clear a practice 2-star puzzle without mismatching (9)
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_9:
                    // The no-mismatch goals are the only cases in this switch that pass false as
                    // the test's third argument. They are also the only ones that use a WithReset
                    // stats set.
                    if (isCompleted)
                    {
                        // Completed form of the 2-star no-mismatch goal. It uses the
                        // Quest2StarPracticePuzzleNoMismatch text with the same "10" and the same
                        // 1019 as the rest of bucket 0.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallPlatinum05,
                                             ChallengeImage.ForegroundPracticePuzzles, 3250,
                                             StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("10"), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1019, null, null, null, null);
                    }
                    // statsBPP2or3StarWithReset replaces statsBPP2or3Star, and false replaces true
                    // in the test. The stat itself stays PracticePuzzleVictory2or3Star. So the
                    // only difference from case 0 in what is tracked lies in those two arguments,
                    // and they should be changed as a pair.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallPlatinum05,
                                         ChallengeImage.ForegroundPracticePuzzles, 3250,
                                         StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("10"), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1019, statsBPP2or3StarWithReset, noEnhancer,
                                         StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                         TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 9, false));

                // 4. Clear a practice 2-star puzzle with a timer (25 seconds)
                case ChallengeAndMedalId.B11_PP2StarTimer_9:
                    // Same shape as case 1, but for 2 stars with 25 seconds.
                    if (isCompleted)
                    {
                        // The "25" here must equal the last enhancer argument of the pending
                        // version below, just as "20" does in case 1.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallPlatinum07,
                                             ChallengeImage.ForegroundPracticePuzzles, 3275, StringId.Quest2StarPracticePuzzleTimer,
                                             new ContentString("10"), new ContentString("25"), null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1019, null, null, null, null);
                    }
                    // The enhancer differs from case 1 only in the 2 after the two zeros and the
                    // 25 at the end. The mode, the 1099 and the remaining flags are unchanged.
                    // Stats and the completion test follow the 2-star pairing of case 0.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallPlatinum07,
                                         ChallengeImage.ForegroundPracticePuzzles, 3275, StringId.Quest2StarPracticePuzzleTimer,
                                         new ContentString("10"), new ContentString("25"), null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1019, statsBPP2or3Star,
                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                                                       ModeType.PracticePuzzle, 1099, true,
                                                                       0, 0, 2,
                                                                       false, PlayerType.None,
                                                                       false, 0,
                                                                       25),
                                         StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                         TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 9, true));

                // 5. Clear a practice 3-star puzzle without mismatching (9)
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_9:
                    // The 3-star counterpart of case 3, again a no-mismatch goal and so again
                    // passing false.
                    if (isCompleted)
                    {
                        // Completed form; shares BackgroundSmallPlatinum08 and 3275 with the
                        // pending construction, and 3275 also appears in case 4.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallPlatinum08,
                                             ChallengeImage.ForegroundPracticePuzzles, 3275,
                                             StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("10"), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1019, null, null, null, null);
                    }
                    // The pending version uses statsBPP3StarWithReset with
                    // TotalPracticePuzzleVictories3Star and false. This is the same change from
                    // case 2 that case 3 makes from case 0.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                        ChallengeImage.BackgroundSmallPlatinum08,
                                        ChallengeImage.ForegroundPracticePuzzles, 3275,
                                        StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("10"), null, null, null, null,
                                        ChallengeBucketId.PracticePuzzlesBucket, 1019, statsBPP3StarWithReset, noEnhancer,
                                        StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                        TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 9, false));

                // 6. Clear a practice 3-star puzzle with a timer (30 seconds)
                case ChallengeAndMedalId.B12_PP3StarTimer_9:
                    // The last bucket 0 goal: 3 stars with a 30 second timer.
                    if (isCompleted)
                    {
                        // Completed form; "30" and 3300 must match the pending construction.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallPlatinum10,
                                             ChallengeImage.ForegroundPracticePuzzles, 3300, StringId.Quest3StarPracticePuzzleTimer,
                                             new ContentString("10"), new ContentString("30"), null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1019, null, null, null, null);
                    }
                    // The enhancer carries 3 and 30 where the 1-star timer carried 1 and 20. The
                    // completion test uses the 3-star stat with 9 and true, as case 2 does.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallPlatinum10,
                                         ChallengeImage.ForegroundPracticePuzzles, 3300, StringId.Quest3StarPracticePuzzleTimer,
                                         new ContentString("10"), new ContentString("30"), null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1019, statsBPP3Star,
                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                                                       ModeType.PracticePuzzle, 1099, true,
                                                                       0, 0, 3,
                                                                       false, PlayerType.None,
                                                                       false, 0,
                                                                       30),
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 9, true));

                //
                // =============== Bucket 1 ================
                //

                // 7. Clear a practice 2-star puzzle (10)
                case ChallengeAndMedalId.B00_PP2Star_10:
                    // Bucket 1 repeats bucket 0's seven goals in the same order. Each shared
                    // number moves by one step: "10" becomes "11", 9 becomes 10, 1019 becomes 1119
                    // and the enhancer's 1099 becomes 1199.
                    if (isCompleted)
                    {
                        // Completed form of the 2-star goal with the number 10;
                        // BackgroundSmallPlatinum11 is the last platinum image, and bucket 1
                        // continues with rainbow images.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallPlatinum11,
                                             ChallengeImage.ForegroundPracticePuzzles, 3325, StringId.Quest2StarPracticePuzzle,
                                             new ContentString("11"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                             1119, null, null, null, null);
                    }
                    // Identical in structure to case 0, with "11" as text and 10 passed to the
                    // test. As in bucket 0, the text is one above the number given to
                    // TestCompletedPracticePuzzle.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallPlatinum11,
                                         ChallengeImage.ForegroundPracticePuzzles, 3325, StringId.Quest2StarPracticePuzzle,
                                         new ContentString("11"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1119,
                                         statsBPP2or3Star, noEnhancer,
                                         StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                         TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 10, true));

                // 8. Clear a practice 1-star puzzle with a timer (20 seconds)
                case ChallengeAndMedalId.B10_PP1StarTimer_10:
                    // 1-star timer goal for bucket 1; its seconds stay at 20, the same as case 1.
                    if (isCompleted)
                    {
                        // Completed form; the "20" text and 1119 must match the pending
                        // construction below.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow01,
                                             ChallengeImage.ForegroundPracticePuzzles, 3350, StringId.Quest1StarPracticePuzzleTimer,
                                             new ContentString("11"), new ContentString("20"), null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1119, null, null, null, null);
                    }
                    // Same enhancer shape as case 1, but with 1199 in place of 1099. The 1 and the
                    // 20 are unchanged, and the test uses the 1-star stat with 10.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallRainbow01,
                                         ChallengeImage.ForegroundPracticePuzzles, 3350, StringId.Quest1StarPracticePuzzleTimer,
                                         new ContentString("11"), new ContentString("20"), null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1119, statsBPP1or2or3Star,
                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                                                       ModeType.PracticePuzzle, 1199, true,
                                                                       0, 0, 1,
                                                                       false, PlayerType.None,
                                                                       false, 0,
                                                                       20),
                                         StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star),
                                         TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 10, true));

                // 9. Clear a practice 3-star puzzle (10)
                case ChallengeAndMedalId.B01_PP3Star_10:
                    // Plain 3-star goal for bucket 1.
                    if (isCompleted)
                    {
                        // Completed form with BackgroundSmallRainbow03 and 3375, both repeated in
                        // the pending construction.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow03,
                                             ChallengeImage.ForegroundPracticePuzzles, 3375, StringId.Quest3StarPracticePuzzle,
                                             new ContentString("11"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                             1119, null, null, null, null);
                    }
                    // statsBPP3Star and TotalPracticePuzzleVictories3Star as in case 2, with 10
                    // and true in the test.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                        ChallengeImage.BackgroundSmallRainbow03,
                                        ChallengeImage.ForegroundPracticePuzzles, 3375, StringId.Quest3StarPracticePuzzle,
                                        new ContentString("11"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                        1119, statsBPP3Star, noEnhancer,
                                        StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                        TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 10, true));

                // 10. Clear a practice 2-star puzzle without mismatching (10)
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_10:
                    // 2-star no-mismatch goal for bucket 1, passing false like case 3.
                    if (isCompleted)
                    {
                        // Completed form; 3400 here is also used by case 11, so the two cases
                        // share that value.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow04,
                                             ChallengeImage.ForegroundPracticePuzzles, 3400,
                                             StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("11"), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1119, null, null, null, null);
                    }
                    // Uses statsBPP2or3StarWithReset and passes false, keeping the pairing between
                    // the WithReset set and false that all no-mismatch cases follow.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallRainbow04,
                                         ChallengeImage.ForegroundPracticePuzzles, 3400,
                                         StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("11"), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1119, statsBPP2or3StarWithReset, noEnhancer,
                                         StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                         TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 10, false));

                // 11. Clear a practice 2-star puzzle with a timer (30 seconds)
                case ChallengeAndMedalId.B11_PP2StarTimer_10:
                    // 2-star timer for bucket 1. Its limit is 30 seconds, not the 25 of case 4, so
                    // the seconds are set per case and are not copied from bucket 0.
                    if (isCompleted)
                    {
                        // Completed form; the "30" text must match the 30 at the end of the
                        // enhancer below.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow06,
                                             ChallengeImage.ForegroundPracticePuzzles, 3400, StringId.Quest2StarPracticePuzzleTimer,
                                             new ContentString("11"), new ContentString("30"), null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1119, null, null, null, null);
                    }
                    // The enhancer uses 1199, the star count 2 and 30 seconds. The stats and the
                    // test follow the 2-star pairing with the number 10.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallRainbow06,
                                         ChallengeImage.ForegroundPracticePuzzles, 3400, StringId.Quest2StarPracticePuzzleTimer,
                                         new ContentString("11"), new ContentString("30"), null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1119, statsBPP2or3Star,
                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                                                       ModeType.PracticePuzzle, 1199, true,
                                                                       0, 0, 2,
                                                                       false, PlayerType.None,
                                                                       false, 0,
                                                                       30),
                                         StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                         TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 10, true));

                // 12. Clear a practice 3-star puzzle without mismatching (10)
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_10:
                    // 3-star no-mismatch goal for bucket 1, passing false like case 5.
                    if (isCompleted)
                    {
                        // Completed form with BackgroundSmallRainbow07 and 3450; case 13 uses 3450
                        // too.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow07,
                                             ChallengeImage.ForegroundPracticePuzzles, 3450,
                                             StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("11"), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1119, null, null, null, null);
                    }
                    // statsBPP3StarWithReset with TotalPracticePuzzleVictories3Star and false, the
                    // same as case 5 apart from 1119 and the number 10.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallRainbow07,
                                         ChallengeImage.ForegroundPracticePuzzles, 3450,
                                         StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("11"), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1119, statsBPP3StarWithReset, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 10, false));

                // 13. Clear a practice 3-star puzzle with a timer (45 seconds)
                case ChallengeAndMedalId.B12_PP3StarTimer_10:
                    // Last bucket 1 goal: 3 stars with 45 seconds, the longest limit in this
                    // switch.
                    if (isCompleted)
                    {
                        // Completed form; "45" must equal the enhancer's final argument in the
                        // pending version.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow08,
                                             ChallengeImage.ForegroundPracticePuzzles, 3450, StringId.Quest3StarPracticePuzzleTimer,
                                             new ContentString("11"), new ContentString("45"), null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1119, null, null, null, null);
                    }
                    // The enhancer carries 1199, the star count 3 and 45 seconds. The test uses
                    // the 3-star stat with 10 and true.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallRainbow08,
                                         ChallengeImage.ForegroundPracticePuzzles, 3450, StringId.Quest3StarPracticePuzzleTimer,
                                         new ContentString("11"), new ContentString("45"), null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1119, statsBPP3Star,
                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                                                       ModeType.PracticePuzzle, 1199, true,
                                                                       0, 0, 3,
                                                                       false, PlayerType.None,
                                                                       false, 0,
                                                                       45),
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 10, true));

                //
                // =============== Bucket 2 ================
                //

                // 14. Clear a practice 3-star puzzle with shot blockers and wildcards (11)
                case ChallengeAndMedalId.B3_PP3Star_11_SB_W:
                    // Bucket 2 drops timers and no-mismatch goals; every case is a 3-star goal
                    // with two modifiers. Its first text argument is a ContentString built from
                    // three StringIds: ConfigurationModifier2Union followed by the two modifier
                    // names. No number text is passed.
                    if (isCompleted)
                    {
                        // Completed form. The three StringIds and their order must match the
                        // pending construction so both versions show the same text. 1219 continues
                        // the per-bucket step from 1019 and 1119.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow10,
                                             ChallengeImage.ForegroundPracticePuzzles, 3500, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierShotBlockers,
                                                               StringId.ConfigurationModifierWildcards), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // Same 3-star stats and stat as the plain 3-star goals, with 11 and true in
                    // the test. It also takes a fourth argument, here 0x3, which has two bits set,
                    // 0x2 and 0x1. Every mask in this bucket has exactly two bits set, and no two
                    // cases use the same mask.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallRainbow10,
                                         ChallengeImage.ForegroundPracticePuzzles, 3500, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierShotBlockers,
                                                           StringId.ConfigurationModifierWildcards), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x3));

                // 15. Clear a practice 3-star puzzle with toggling blockers and column flip (11)
                case ChallengeAndMedalId.B3_PP3Star_11_FB_CF:
                    // Toggling blockers and column flip, the second two-modifier pairing.
                    if (isCompleted)
                    {
                        // Completed form with ConfigurationModifierTogglingBlockers and
                        // ConfigurationModifierColumnFlip in that order.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow11,
                                             ChallengeImage.ForegroundPracticePuzzles, 3500, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierTogglingBlockers,
                                                               StringId.ConfigurationModifierColumnFlip), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // The mask 0x84 has two bits set, 0x80 and 0x04; everything else in the test
                    // matches case 14.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02,
                                         ChallengeImage.BackgroundSmallRainbow11,
                                         ChallengeImage.ForegroundPracticePuzzles, 3500, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierTogglingBlockers,
                                                           StringId.ConfigurationModifierColumnFlip), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x84));

                // 16. Clear a practice 3-star puzzle with shot blockers and repeated color lock (11)
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL:
                    // From this case on the big background is BackgroundBigSilver01 instead of
                    // BackgroundBigCopper02, and the small backgrounds switch to the copper
                    // series.
                    if (isCompleted)
                    {
                        // Completed form; the silver and copper images, 3500 and the two modifier
                        // names must match the pending construction below.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallCopper02,
                                             ChallengeImage.ForegroundPracticePuzzles, 3500, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierShotBlockers,
                                                               StringId.ConfigurationModifierRepeatedColorLock), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // The mask 0x12 has the bits 0x10 and 0x02 set. The stats set, the stat, 11
                    // and true are the same as in the other bucket 2 cases.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                         ChallengeImage.BackgroundSmallCopper02,
                                         ChallengeImage.ForegroundPracticePuzzles, 3500, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierShotBlockers,
                                                           StringId.ConfigurationModifierRepeatedColorLock), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x12));

                // 17. Clear a practice 3-star puzzle with toggling blockers and wildcards (11)
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W:
                    // Toggling blockers and wildcards.
                    if (isCompleted)
                    {
                        // Completed form; 3525 is the first value above the 3500 shared by cases
                        // 14 to 16.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallCopper03,
                                             ChallengeImage.ForegroundPracticePuzzles, 3525, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierTogglingBlockers,
                                                               StringId.ConfigurationModifierWildcards), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // The mask 0x5 has the bits 0x4 and 0x1 set; the rest of the test matches the
                    // other 3-star modifier cases.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                         ChallengeImage.BackgroundSmallCopper03,
                                         ChallengeImage.ForegroundPracticePuzzles, 3525, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierTogglingBlockers,
                                                           StringId.ConfigurationModifierWildcards), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x5));

                // 18. Clear a practice 3-star puzzle with shot blockers and toggling blockers (11)
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB:
                    // Shot blockers and toggling blockers.
                    if (isCompleted)
                    {
                        // Completed form with BackgroundSmallCopper04 and 3550, both repeated
                        // below.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallCopper04,
                                             ChallengeImage.ForegroundPracticePuzzles, 3550, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierShotBlockers,
                                                               StringId.ConfigurationModifierTogglingBlockers), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // The mask is written 0x06, with the bits 0x4 and 0x2 set. The leading zero
                    // does not change the value.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                         ChallengeImage.BackgroundSmallCopper04,
                                         ChallengeImage.ForegroundPracticePuzzles, 3550, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierShotBlockers,
                                                           StringId.ConfigurationModifierTogglingBlockers), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x06));

                // 19. Clear a practice 3-star puzzle with row shift and second shot pass-through (11)
                case ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT:
                    // Row shift and second shot pass-through.
                    if (isCompleted)
                    {
                        // Completed form. The argument wrapping differs from the other cases, but
                        // the argument list is the same: four nulls after the ContentString, then
                        // the bucket and 1219.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallCopper06,
                                             ChallengeImage.ForegroundPracticePuzzles, 3575, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierRowShift,
                                                               StringId.ConfigurationModifierSecondShotPassThrough), null, null, null,
                                             null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // The mask 0x500 has the bits 0x400 and 0x100 set, the highest bits used in
                    // this bucket. It is still two bits and distinct from every other mask here.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                         ChallengeImage.BackgroundSmallCopper06,
                                         ChallengeImage.ForegroundPracticePuzzles, 3575, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierRowShift,
                                                           StringId.ConfigurationModifierSecondShotPassThrough), null, null, null,
                                         null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x500));

                // 20. Clear a practice 3-star puzzle with wildcards and double shot (11)
                case ChallengeAndMedalId.B3_PP3Star_11_W_DS:
                    // Wildcards and double shot.
                    if (isCompleted)
                    {
                        // Completed form; 3575 is shared with case 19.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallCopper07,
                                             ChallengeImage.ForegroundPracticePuzzles, 3575, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierWildcards,
                                                               StringId.ConfigurationModifierDoubleShot), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // The mask 0x9 has the bits 0x8 and 0x1 set.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                         ChallengeImage.BackgroundSmallCopper07,
                                         ChallengeImage.ForegroundPracticePuzzles, 3575, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierWildcards,
                                                           StringId.ConfigurationModifierDoubleShot), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x9));

                // 21. Clear a practice 3-star puzzle with toggling blockers and sprouts (11)
                case ChallengeAndMedalId.B3_PP3Star_11_FB_S:
                    // Toggling blockers and sprouts.
                    if (isCompleted)
                    {
                        // Completed form with BackgroundSmallCopper09 and 3600; case 22 also uses
                        // 3600.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallCopper09,
                                             ChallengeImage.ForegroundPracticePuzzles, 3600, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierTogglingBlockers,
                                                               StringId.ConfigurationModifierSprouts), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // The mask 0x24 has the bits 0x20 and 0x04 set.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                         ChallengeImage.BackgroundSmallCopper09,
                                         ChallengeImage.ForegroundPracticePuzzles, 3600, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierTogglingBlockers,
                                                           StringId.ConfigurationModifierSprouts), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x24));

                // 22. Clear a practice 3-star puzzle with wildcards and row shift (11)
                case ChallengeAndMedalId.B3_PP3Star_11_W_RS:
                    // Wildcards and row shift.
                    if (isCompleted)
                    {
                        // Completed form with BackgroundSmallCopper10; the modifier names appear
                        // with wildcards first.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallCopper10,
                                             ChallengeImage.ForegroundPracticePuzzles, 3600, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierWildcards,
                                                               StringId.ConfigurationModifierRowShift), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // The mask 0x401 has the bits 0x400 and 0x001 set.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                         ChallengeImage.BackgroundSmallCopper10,
                                         ChallengeImage.ForegroundPracticePuzzles, 3600, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierWildcards,
                                                           StringId.ConfigurationModifierRowShift), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x401));

                // 23. Clear a practice 3-star puzzle with wildcards and column flip (11)
                case ChallengeAndMedalId.B3_PP3Star_11_W_CF:
                    // Wildcards and column flip, the last case in this switch.
                    if (isCompleted)
                    {
                        // Completed form; 3625 is the largest such value here, ending the
                        // non-decreasing run that starts at 3175.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallCopper11,
                                             ChallengeImage.ForegroundPracticePuzzles, 3625, StringId.Quest3StarPracticePuzzleModifier,
                                             new ContentString(StringId.ConfigurationModifier2Union,
                                                               StringId.ConfigurationModifierWildcards,
                                                               StringId.ConfigurationModifierColumnFlip), null, null, null, null,
                                             ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
                    }
                    // The mask 0x81 has the bits 0x80 and 0x01 set. With this case, bucket 2 holds
                    // ten two-modifier goals, each with its own mask.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigSilver01,
                                         ChallengeImage.BackgroundSmallCopper11,
                                         ChallengeImage.ForegroundPracticePuzzles, 3625, StringId.Quest3StarPracticePuzzleModifier,
                                         new ContentString(StringId.ConfigurationModifier2Union,
                                                           StringId.ConfigurationModifierWildcards,
                                                           StringId.ConfigurationModifierColumnFlip), null, null, null, null,
                                         ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer,
                                         StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                         TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0x81));

                // Any id not listed above, including any other ChallengeAndMedalId value, lands
                // here whatever isCompleted is.
                default:
                    // Null, not an exception, is the signal that this method has no Challenge for
                    // the id. A caller must check for it before using the result.
                    return null;
            }
        }
    }
}
