/*
 * Builds one Challenge for each id in a block of 26 three-star practice puzzle challenges that
 * combine two modifiers, in either a pending or a completed form. GetChallenge2b switches on the
 * id. Every case passes the same Silver01 big background, practice puzzle foreground, quest text,
 * ConfigurationModifier2Union template, bucket and 1219. Only three things vary between cases: the
 * small background, a number that rises from 3650 to 3975, and the two modifier strings. When
 * isCompleted is false, the object also gets statsBPP3Star, noEnhancer, a starting value taken
 * from the three-star victory stat and a completion test; when it is true, those four arguments
 * are null. Any id outside the block falls to the default case and yields null.
 */
namespace Bellalin.Common.Models.Challenges
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Reads no state except the static members of ChallengeFactory that it passes along, and
        /// writes none. Each call allocates a new Challenge and a new ContentString, so two calls
        /// with the same arguments return separate objects. The result is null for any id that is
        /// not among the 26 cases below, regardless of isCompleted.
        /// </summary>
        private static Challenge GetChallenge2b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case has the same shape: an if on !isCompleted returns the pending form, then
            // an unconditional return gives the completed form, so no case can fall through. The
            // two returns of a case share their first thirteen arguments and differ only in the
            // last four. Any change to a case's images, number or modifier strings has to be made
            // in both returns, or the pending and completed forms of that challenge will stop
            // matching.
            switch (challengeId)
            {
                #region fall 4

                // This case has the lowest number in the block, 3650, and is the only case that
                // uses it. It pairs ShotBlockers with SecondShotPassThrough on the Silver02 small
                // background.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT:
                    // A false isCompleted enters this block and returns the form that carries
                    // tracking data. A true isCompleted skips to the return after the block. The
                    // same test opens every case below.
                    if (!isCompleted)
                    {
                        // Pending form. C# evaluates arguments from left to right, so the
                        // ContentString is built first, then StartingValueFromStat runs for
                        // TotalPracticePuzzleVictories3Star, and then TestCompletedPracticePuzzle
                        // runs with that stat, 11, true and 258. Both helpers are called again on
                        // every pending construction.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3650,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                 StringId.ConfigurationModifier2Union,
                                 StringId.ConfigurationModifierShotBlockers,
                                 StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 258));

                    }
                    // Completed form. It matches the pending form up to 1219, then passes null in
                    // place of statsBPP3Star, noEnhancer, the starting value and the completion
                    // test. On this path neither StartingValueFromStat nor
                    // TestCompletedPracticePuzzle is ever called.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT,
                       ChallengeImage.BackgroundBigSilver01,
                       ChallengeImage.BackgroundSmallSilver02,
                       ChallengeImage.ForegroundPracticePuzzles,
                       3650,
                       StringId.Quest3StarPracticePuzzleModifier,
                       new ContentString(
                                 StringId.ConfigurationModifier2Union,
                                 StringId.ConfigurationModifierShotBlockers,
                                 StringId.ConfigurationModifierSecondShotPassThrough),
                       null,
                       null,
                       null,
                       null,
                       ChallengeBucketId.PracticePuzzlesBucket,
                       1219,
                       null,
                       null,
                       null,
                       null);
                // Worked example: GetChallenge2b(B3_PP3Star_11_W_CB, false) skips the first case
                // and matches here. Because !false is true, it returns the pending form with
                // Silver03, 3675, Wildcards plus NoRepeatedColumns3, and 513 as the last test
                // argument. Calling it with true returns the same display values followed by four
                // nulls.
                case ChallengeAndMedalId.B3_PP3Star_11_W_CB:
                    // The condition is negated, so the pending form comes first and the completed
                    // form is the fall-back return of the case.
                    if (!isCompleted)
                    {
                        // Shares the value 3675 with the TogglingBlockers and RepeatedColorLock
                        // case that follows. The completion test for this case is built with 513.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_W_CB,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver03,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3675,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                 StringId.ConfigurationModifier2Union,
                                 StringId.ConfigurationModifierWildcards,
                                 StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 513));
                    }
                    // Completed twin of the Wildcards and NoRepeatedColumns3 challenge. It keeps
                    // Silver03 and 3675, and its last four arguments are null.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_W_CB,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallSilver03,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3675,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierWildcards,
                                    StringId.ConfigurationModifierNoRepeatedColumns3),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);
                // Pairs TogglingBlockers with RepeatedColorLock on Silver05. It is the second of
                // two cases valued 3675.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL:
                    // For this id a true isCompleted makes the call return without touching the
                    // 3-star victory stat.
                    if (!isCompleted)
                    {
                        // Pending form for this case. Its completion test receives 20 as the
                        // fourth argument, after the stat, 11 and true, which are the same in
                        // every case.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_FB_RCL,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver05,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3675,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 20));
                    }
                    // Completed form with the Silver05 background and 3675. It carries the same
                    // modifier pair as the pending form, with no stats set and no completion test.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_FB_RCL,
                       ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallSilver05,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3675,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                   StringId.ConfigurationModifier2Union,
                                   StringId.ConfigurationModifierTogglingBlockers,
                                   StringId.ConfigurationModifierRepeatedColorLock),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs ShotBlockers with ColumnFlip on Silver06. It is the first of two cases at
                // 3700, 25 above the previous pair of cases.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_CF:
                    if (!isCompleted)
                    {
                        // Pending form. The completion test for this case is built with 130.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_CF,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3700,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierShotBlockers,
                                StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 130));
                    }
                    // Completed form. It keeps Silver06, 3700 and the ShotBlockers plus ColumnFlip
                    // modifiers, and nulls the four tracking arguments.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_SB_CF,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallSilver06,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3700,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierShotBlockers,
                                    StringId.ConfigurationModifierColumnFlip),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs Wildcards with Sprouts on Silver08. It is the second case at 3700.
                case ChallengeAndMedalId.B3_PP3Star_11_W_S:
                    // This branch chooses between the 33-based completion test below and the null
                    // arguments in the return after it.
                    if (!isCompleted)
                    {
                        // Pending form. It passes 33 to TestCompletedPracticePuzzle along with the
                        // shared stat, 11 and true.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_W_S,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3700,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                 StringId.ConfigurationModifier2Union,
                                 StringId.ConfigurationModifierWildcards,
                                 StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 33));
                    }
                    // Completed form of the Wildcards and Sprouts challenge. It has the same
                    // images and number as the pending form.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_W_S,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallSilver08,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3700,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierWildcards,
                                    StringId.ConfigurationModifierSprouts),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs ShotBlockers with DoubleShot on Silver09. It is the first of two cases at
                // 3725.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_DS:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test gets 10, the smallest fourth argument
                        // in the block.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_DS,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3725,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierShotBlockers,
                                StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 10));
                    }
                    // Completed form with Silver09 and 3725. Like every completed form here, it
                    // passes null for the stats set, enhancer, starting value and test.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_SB_DS,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallSilver09,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3725,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierShotBlockers,
                                    StringId.ConfigurationModifierDoubleShot),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs Wildcards with SecondShotPassThrough on Silver10, the last Silver small
                // background in the block, at 3725.
                case ChallengeAndMedalId.B3_PP3Star_11_W_SSPT:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 257, one less than the
                        // value in the ShotBlockers and SecondShotPassThrough case. No two cases
                        // in the block pass the same fourth argument.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_W_SSPT,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3725,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierWildcards,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 257));
                    }
                    // Completed form. It keeps Silver10, 3725 and the Wildcards plus
                    // SecondShotPassThrough pair.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_W_SSPT,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallSilver10,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3725,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierWildcards,
                                    StringId.ConfigurationModifierSecondShotPassThrough),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs TogglingBlockers with NoRepeatedColumns3 and starts the Gold small
                // backgrounds with Gold01. Its number, 3775, is 50 above the previous case, the
                // only step in the block larger than 25.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_CB:
                    // For this id a false isCompleted builds a test with 516; a true one returns
                    // display data only.
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 516 after the shared stat, 11
                        // and true.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_FB_CB,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3775,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 516));
                    }
                    // Completed form with Gold01 and 3775. The four tracking arguments are null.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_FB_CB,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallGold01,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3775,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierTogglingBlockers,
                                    StringId.ConfigurationModifierNoRepeatedColumns3),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs ShotBlockers with StaggeredBlockLock on Gold02. It is the second case
                // valued 3775.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_SBL:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 66.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_SBL,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3775,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierShotBlockers,
                                StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 66));
                    }
                    // Completed form of the ShotBlockers and StaggeredBlockLock challenge. It has
                    // the same Gold02 background and number as the pending form.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_SB_SBL,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallGold02,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3775,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierShotBlockers,
                                    StringId.ConfigurationModifierStaggeredBlockLock),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs Wildcards with RepeatedColorLock on Gold04. It is the first of four
                // consecutive cases that share 3800, the largest group with one number in the
                // block.
                case ChallengeAndMedalId.B3_PP3Star_11_W_RCL:
                    // When false, this branch calls StartingValueFromStat and
                    // TestCompletedPracticePuzzle; when true, neither helper runs.
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 17.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_W_RCL,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3800,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierWildcards,
                                StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 17));
                    }
                    // Completed form with Gold04 and 3800. It has no stats set, enhancer, starting
                    // value or test.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_W_RCL,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallGold04,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3800,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierWildcards,
                                    StringId.ConfigurationModifierRepeatedColorLock),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs ShotBlockers with RowShift on Gold05. It is the second of the four cases
                // at 3800.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RS:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 1026, one of the four
                        // fourth arguments above 1000 in the block.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_RS,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3800,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierShotBlockers,
                                StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1026));
                    }
                    // Completed form. It keeps Gold05, 3800 and the ShotBlockers plus RowShift
                    // pair.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_SB_RS,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallGold05,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3800,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierShotBlockers,
                                    StringId.ConfigurationModifierRowShift),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs TogglingBlockers with SecondShotPassThrough on Gold06. It is the third
                // case at 3800.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 260.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3800,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 260));
                    }
                    // Completed form of the TogglingBlockers and SecondShotPassThrough challenge.
                    // The last four arguments are null.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallGold06,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3800,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierTogglingBlockers,
                                    StringId.ConfigurationModifierSecondShotPassThrough),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs ShotBlockers with Sprouts on Gold08. It is the last of the four cases at
                // 3800.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_S:
                    // This is the last case at 3800. Like the rest, it returns the pending form
                    // only when isCompleted is false.
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 34, one more than the
                        // Wildcards and Sprouts case.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_S,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3800,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierShotBlockers,
                                StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 34));
                    }
                    // Completed form with Gold08 and 3800. It repeats the ShotBlockers plus
                    // Sprouts strings without tracking data.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_SB_S,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallGold08,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3800,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierShotBlockers,
                                    StringId.ConfigurationModifierSprouts),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs ShotBlockers with NoRepeatedColumns3 on Gold09. It is the only case at
                // 3825. ShotBlockers appears in seven cases of this block, more than any other
                // modifier, and this is the last of them.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_CB:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 514, which lies between the
                        // 513 and 516 used by the other two NoRepeatedColumns3 cases.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_CB,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3825,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                 StringId.ConfigurationModifier2Union,
                                 StringId.ConfigurationModifierShotBlockers,
                                 StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 514));
                    }
                    // Completed form with Gold09 and 3825. The four tracking arguments are null.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_SB_CB,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallGold09,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3825,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierShotBlockers,
                                    StringId.ConfigurationModifierNoRepeatedColumns3),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs TogglingBlockers with DoubleShot on Gold11, the last Gold small
                // background. It is the only case at 3850.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_DS:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 12.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_FB_DS,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3850,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 12));
                    }
                    // Completed form of the TogglingBlockers and DoubleShot challenge. Its display
                    // data matches the pending form.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_FB_DS,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallGold11,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3850,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierTogglingBlockers,
                                    StringId.ConfigurationModifierDoubleShot),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs TogglingBlockers with RowShift and starts the Platinum small backgrounds
                // with Platinum01. It is the first of three cases at 3875, and the last of the
                // five cases in the block that use TogglingBlockers.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_RS:
                    // For this id the pending path builds a test with 1028; the completed path
                    // skips both helper calls.
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 1028.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_FB_RS,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3875,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1028));
                    }
                    // Completed form with Platinum01 and 3875. The last four arguments are null.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_FB_RS,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallPlatinum01,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3875,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierTogglingBlockers,
                                    StringId.ConfigurationModifierRowShift),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs Wildcards with StaggeredBlockLock on Platinum02 at 3875. It is the fifth
                // and last case in the block that uses Wildcards.
                case ChallengeAndMedalId.B3_PP3Star_11_W_SBL:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 65, one less than the
                        // ShotBlockers and StaggeredBlockLock case.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_W_SBL,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3875,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierWildcards,
                                StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 65));
                    }
                    // Completed form. It keeps Platinum02, 3875 and the Wildcards plus
                    // StaggeredBlockLock strings.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_W_SBL,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallPlatinum02,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3875,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierWildcards,
                                    StringId.ConfigurationModifierStaggeredBlockLock),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs RepeatedColorLock with RowShift on Platinum04. It is the last case at
                // 3875, and from here on no case uses ShotBlockers, Wildcards or TogglingBlockers.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_RS:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 1040, the largest fourth
                        // argument in the block.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_RS,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3875,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1040));
                    }
                    // Completed form with Platinum04 and 3875. It has no stats set, enhancer,
                    // starting value or test.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_RCL_RS,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallPlatinum04,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3875,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierRepeatedColorLock,
                                    StringId.ConfigurationModifierRowShift),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs DoubleShot with SecondShotPassThrough on Platinum05. It is the first of
                // three cases at 3900.
                case ChallengeAndMedalId.B3_PP3Star_11_DS_SSPT:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 264.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_DS_SSPT,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3900,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierDoubleShot,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 264));
                    }
                    // Completed form of the DoubleShot and SecondShotPassThrough challenge. The
                    // four tracking arguments are null.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_DS_SSPT,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallPlatinum05,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3900,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierDoubleShot,
                                    StringId.ConfigurationModifierSecondShotPassThrough),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs DoubleShot with ColumnFlip on Platinum07. It is the second case at 3900.
                case ChallengeAndMedalId.B3_PP3Star_11_DS_CF:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 136.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_DS_CF,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum07,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3900,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierDoubleShot,
                                StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 136));
                    }
                    // Completed form with Platinum07 and 3900. It repeats the DoubleShot plus
                    // ColumnFlip strings.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_DS_CF,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallPlatinum07,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3900,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierDoubleShot,
                                    StringId.ConfigurationModifierColumnFlip),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs Sprouts with SecondShotPassThrough on Platinum08. It is the last case at
                // 3900.
                case ChallengeAndMedalId.B3_PP3Star_11_S_SSPT:
                    // A false isCompleted here leads to a test built with 288; a true one leads to
                    // the null-tailed return.
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 288.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_S_SSPT,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3900,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierSprouts,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 288));
                    }
                    // Completed form. It keeps Platinum08, 3900 and the Sprouts plus
                    // SecondShotPassThrough pair.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_S_SSPT,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallPlatinum08,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3900,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierSprouts,
                                    StringId.ConfigurationModifierSecondShotPassThrough),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs RepeatedColorLock with DoubleShot on Platinum09. It is the only case at
                // 3925.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_DS:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 24.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_DS,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3925,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 24));
                    }
                    // Completed form with Platinum09 and 3925. The last four arguments are null.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_RCL_DS,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallPlatinum09,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3925,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierRepeatedColorLock,
                                    StringId.ConfigurationModifierDoubleShot),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs Sprouts with ColumnFlip on Platinum11, the last Platinum small background.
                // It is the first of three cases at 3950.
                case ChallengeAndMedalId.B3_PP3Star_11_S_CF:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 160.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_S_CF,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3950,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierSprouts,
                                StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 160));
                    }
                    // Completed form of the Sprouts and ColumnFlip challenge. It has the same
                    // Platinum11 background and number as the pending form.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_S_CF,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallPlatinum11,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3950,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                      StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierSprouts,
                                    StringId.ConfigurationModifierColumnFlip),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs StaggeredBlockLock with SecondShotPassThrough and starts the Rainbow small
                // backgrounds with Rainbow01, at 3950. It is the sixth and last case that uses
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B3_PP3Star_11_SBL_SSPT:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 320.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SBL_SSPT,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3950,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierStaggeredBlockLock,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 320));
                    }
                    // Completed form with Rainbow01 and 3950. It has no stats set, enhancer,
                    // starting value or test.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_SBL_SSPT,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallRainbow01,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3950,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierStaggeredBlockLock,
                                    StringId.ConfigurationModifierSecondShotPassThrough),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Pairs RepeatedColorLock with ColumnFlip on Rainbow03. It is the last of the
                // three cases at 3950.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_CF:
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test is built with 144.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_CF,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3950,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 144));
                    }
                    // Completed form. It keeps Rainbow03, 3950 and the RepeatedColorLock plus
                    // ColumnFlip strings.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_RCL_CF,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallRainbow03,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3950,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierRepeatedColorLock,
                                    StringId.ConfigurationModifierColumnFlip),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);

                // Last case in the block. It pairs RowShift with DoubleShot on Rainbow04 and has
                // the highest number, 3975, which is 25 above the previous group.
                case ChallengeAndMedalId.B3_PP3Star_11_RS_DS:
                    // This is the final pending-or-completed choice before the default case.
                    if (!isCompleted)
                    {
                        // Pending form. Its completion test receives 1032. Like the 25 cases
                        // above, it passes TotalPracticePuzzleVictories3Star, 11 and true
                        // unchanged.
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RS_DS,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            3975,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(
                                StringId.ConfigurationModifier2Union,
                                StringId.ConfigurationModifierRowShift,
                                StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            ChallengeFactory.statsBPP3Star,
                            ChallengeFactory.noEnhancer,
                            ChallengeFactory.StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            ChallengeFactory.TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1032));
                    }
                    // Completed form with Rainbow04 and 3975. Its last four arguments are null,
                    // like every completed form in this method.
                    return new Challenge(
                       ChallengeAndMedalId.B3_PP3Star_11_RS_DS,
                               ChallengeImage.BackgroundBigSilver01,
                               ChallengeImage.BackgroundSmallRainbow04,
                               ChallengeImage.ForegroundPracticePuzzles,
                               3975,
                               StringId.Quest3StarPracticePuzzleModifier,
                               new ContentString(
                                    StringId.ConfigurationModifier2Union,
                                    StringId.ConfigurationModifierRowShift,
                                    StringId.ConfigurationModifierDoubleShot),
                               null,
                               null,
                               null,
                               null,
                               ChallengeBucketId.PracticePuzzlesBucket,
                               1219,
                               null,
                               null,
                               null,
                               null);
                // Reached by any id that is not one of the 26 cases above, whatever the value of
                // isCompleted.
                default:
                    // Returns null rather than throwing, so a caller must check the result before
                    // using it. The #endregion after this return still closes the fall 4 region
                    // opened before the first case.
                    return null;
                    #endregion
            }
        }
    }
}
