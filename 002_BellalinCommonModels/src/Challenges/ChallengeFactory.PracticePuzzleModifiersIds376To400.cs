/*
 * Maps each of twenty-five ChallengeAndMedalId values to a newly built Challenge, and picks one of
 * two constructor shapes from the isCompleted flag. A challenge that is not yet completed also
 * gets the shared statsBPP3StarWithReset and noEnhancer values, a starting value and a completion
 * test, both built from the TotalPracticePuzzleVictories3Star stat. A completed challenge gets
 * only its images, numbers, text and bucket. All cases share the foreground, the quest text, the
 * bucket and 1219. They differ in backgrounds, the fifth argument, three modifier string ids and
 * the last TestCompletedPracticePuzzle argument. Ids without a case get null.
 */
#region

using Bellalin.Common.Models.Resources;

#endregion

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Builds a fresh Challenge and ContentString on every call and caches nothing, so two
        /// calls with the same id return distinct objects. The id picks the case. The isCompleted
        /// flag only picks the constructor overload inside that case. Any enum value without a case
        /// label returns null, including integers cast to ChallengeAndMedalId that match no
        /// declared member. Callers must check for null before using the result.
        /// </summary>
        private static Challenge GetChallenge7b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each case section ends in a return on both of its paths, which C# requires because
            // one non-empty section may not fall into the next. Case order does not change which
            // branch runs. A duplicate label would not compile, so each id can map to only one
            // definition here.
            switch (challengeId)
            {
                // First case of the group. It pairs small background Platinum03 with the fifth
                // argument 5400 and lists Wildcards, RowShift and DoubleShot after 3Union. The
                // first argument of both constructions repeats the case label. If the two ever
                // disagree, a caller asking for this id gets a Challenge that carries a different
                // id.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_DS:
                    // The negation sends only unfinished challenges into the block. For example,
                    // isCompleted false enters the block and returns the seventeen-argument form.
                    // isCompleted true skips the block and reaches the thirteen-argument return
                    // after it.
                    if (!isCompleted)
                    {
                        // The last four arguments exist only on this path. statsBPP3StarWithReset
                        // and noEnhancer are static members of ChallengeFactory shared by every
                        // case, so changing one changes all twenty-five challenges.
                        // StartingValueFromStat and TestCompletedPracticePuzzle run here, left to
                        // right, each time an uncompleted challenge is built. This case passes 11,
                        // false and 0x409 to the test.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_DS,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum03,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5400,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift,
                                StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x409)
                        );
                    }
                    // This is the completed form. It repeats the first thirteen arguments above
                    // and omits the tracking data, so no stat is read for a finished challenge. If
                    // a background, text id or bucket is edited in one construction but not the
                    // other, the challenge changes appearance when it completes.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_DS,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum03,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5400,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
                            StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Uses small background Platinum04 and still uses the fifth argument 5400. Its
                // modifier ids are TogglingBlockers, SecondShotPassThrough and NoRepeatedColumns3.
                // Both return statements below build the same ContentString from these four ids,
                // in this order.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT_CB:
                    // Same completion split as every case in this switch. Only the false value of
                    // isCompleted builds a Challenge that carries a starting value and a
                    // completion test.
                    if (!isCompleted)
                    {
                        // The completion test here receives 0x304. That literal is passed through
                        // unchanged and is read only by TestCompletedPracticePuzzle. The stat, the
                        // count 11 and the false flag match every other case in this group.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT_CB,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5400,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierSecondShotPassThrough,
                                StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x304)
                        );
                    }
                    // Completed variant for Platinum04 and 5400. The four null arguments sit in
                    // the same positions as in the uncompleted call, so both overloads see
                    // identical display data.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT_CB,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum04,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5400,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierTogglingBlockers,
                            StringId.ConfigurationModifierSecondShotPassThrough,
                            StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Last case that uses the fifth argument 5400. It has small background Platinum06
                // and modifiers ShotBlockers, Sprouts and StaggeredBlockLock.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SBL:
                    // If isCompleted is true, control never reaches StartingValueFromStat for this
                    // id, so a completed challenge does no stat lookup.
                    if (!isCompleted)
                    {
                        // Its last test argument is 0x62. No other case in this group passes the
                        // same last value, so this literal is what most separates one test from
                        // another. Every other test argument is the same in all twenty-five cases.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SBL,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5400,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts,
                                StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x62)
                        );
                    }
                    // Thirteen-argument form for the Platinum06 challenge. Bucket
                    // PracticePuzzlesBucket and 1219 follow the four nulls, exactly as in the
                    // tracking form above.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SBL,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum06,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5400,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts,
                            StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // The fifth argument rises here from 5400 to 5425. Across this switch that value
                // never decreases in case order: 5400, 5425, 5450, 5475, 5500, 5525. This case
                // uses Platinum07 with Wildcards, DoubleShot and ColumnFlip.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_CF:
                    // For example, with this id and isCompleted false, the result carries 5425 and
                    // a test built from the 3-star victory stat, 11, false and 0x89.
                    if (!isCompleted)
                    {
                        // The same id with isCompleted true returns the same 5425 and the same
                        // four string ids, with no tracking arguments. Only this path calls
                        // StartingValueFromStat on the 3-star victory stat.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_CF,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum07,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5425,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
                                StringId.ConfigurationModifierDoubleShot,
                                StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x89)
                        );
                    }
                    // The completed construction lays out its ContentString arguments on fewer
                    // lines than the uncompleted one, but the ids and their order match it
                    // exactly.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_CF,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum07,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5425,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
                            StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Platinum09 at 5425. The modifier list after 3Union is TogglingBlockers,
                // RepeatedColorLock and SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_SSPT:
                    // This branch needs only isCompleted. Nothing inside it depends on the id
                    // beyond the literals written into this case.
                    if (!isCompleted)
                    {
                        // This completion test takes 0x114 as its last argument, next to the
                        // shared stat, 11 and false. C# evaluates StartingValueFromStat before
                        // this call because arguments run left to right.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_SSPT,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5425,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x114)
                        );
                    }
                    // Completed Platinum09 challenge. Its fifth argument 5425 must match the one
                    // above, or the value shown changes once the challenge is done.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_SSPT,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum09,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5425,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierTogglingBlockers,
                            StringId.ConfigurationModifierRepeatedColorLock,
                            StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Platinum10 at 5425, with modifiers ShotBlockers, StaggeredBlockLock and
                // ColumnFlip. ColumnFlip is last in the list, as it is in several neighbouring
                // cases.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_CF:
                    // Entered only for unfinished challenges, so the tracking arguments below are
                    // built only while the challenge can still progress.
                    if (!isCompleted)
                    {
                        // This case passes 0xc2 to TestCompletedPracticePuzzle. Everything else in
                        // the tracking tail matches the other cases.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_CF,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5425,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierShotBlockers,
                                StringId.ConfigurationModifierStaggeredBlockLock,
                                StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0xc2)
                        );
                    }
                    // Plain construction for Platinum10. It passes no completion test, so a
                    // Challenge built here carries nothing from TestCompletedPracticePuzzle.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_CF,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5425,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierShotBlockers,
                            StringId.ConfigurationModifierStaggeredBlockLock,
                            StringId.ConfigurationModifierColumnFlip),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Platinum11, the last Platinum small background in the switch, still at 5425. Its
                // modifiers are TogglingBlockers, RepeatedColorLock and RowShift.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_RS:
                    // Same true/false split as before. With false the method returns from inside
                    // the block and never reaches the completed return.
                    if (!isCompleted)
                    {
                        // The last test argument is 0x414. The starting value is built from the
                        // same TotalPracticePuzzleVictories3Star stat that the test receives, in
                        // every case here.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_RS,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5425,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x414)
                        );
                    }
                    // Completed form for Platinum11. Its four string ids keep the order
                    // TogglingBlockers, RepeatedColorLock, RowShift.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_RS,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallPlatinum11,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5425,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierTogglingBlockers,
                            StringId.ConfigurationModifierRepeatedColorLock,
                            StringId.ConfigurationModifierRowShift),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // The first case with a Rainbow small background, Rainbow02, and the last at 5425.
                // Its modifiers are Wildcards, StaggeredBlockLock and ColumnFlip.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_CF:
                    // If isCompleted is false, the block below returns, so the completed
                    // construction after it runs only for finished challenges.
                    if (!isCompleted)
                    {
                        // Passes 0xc1 as the final test argument. The shared
                        // statsBPP3StarWithReset and noEnhancer arguments come before the two
                        // helper calls, as everywhere in this switch.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_CF,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5425,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
                                StringId.ConfigurationModifierStaggeredBlockLock,
                                StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0xc1)
                        );
                    }
                    // Thirteen-argument construction for Rainbow02. Every background, number and
                    // text id matches the uncompleted call.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_CF,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow02,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5425,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
                            StringId.ConfigurationModifierStaggeredBlockLock,
                            StringId.ConfigurationModifierColumnFlip),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // The fifth argument steps to 5450 from this case on. This case uses Rainbow03
                // with ShotBlockers, RepeatedColorLock and NoRepeatedColumns3.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CB:
                    // Picks the tracking form only while the challenge is unfinished.
                    if (!isCompleted)
                    {
                        // The completion test receives 0x212. As in every case, the count argument
                        // is 11 and the boolean is false.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CB,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5450,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierShotBlockers,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x212)
                        );
                    }
                    // Completed construction for Rainbow03 at 5450. The ContentString is built
                    // again here, so the completed Challenge gets its own instance.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CB,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow03,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5450,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierShotBlockers,
                            StringId.ConfigurationModifierRepeatedColorLock,
                            StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Rainbow05 at 5450. Its modifiers are TogglingBlockers, Sprouts and DoubleShot
                // after 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_DS:
                    // Works the same as every other case in this switch. Only the literals inside
                    // each block differ.
                    if (!isCompleted)
                    {
                        // The last argument to TestCompletedPracticePuzzle is 0x2c. The stat it
                        // receives is the same one passed to StartingValueFromStat just before it.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_DS,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5450,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x2c)
                        );
                    }
                    // Completed form for the Rainbow05 challenge, with no stat-derived arguments.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_DS,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5450,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierTogglingBlockers,
                            StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // The last case at 5450. It has small background Rainbow06 and modifiers
                // ShotBlockers, SecondShotPassThrough and NoRepeatedColumns3.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT_CB:
                    // For example, with isCompleted false the result gets a test ending in 0x302.
                    // With true it gets no test at all.
                    if (!isCompleted)
                    {
                        // Tracking construction with final literal 0x302. It shares the leading
                        // digit pattern with the 0x301 and 0x304 cases, but
                        // TestCompletedPracticePuzzle alone decides what any of these values
                        // means.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT_CB,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5450,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierShotBlockers,
                                StringId.ConfigurationModifierSecondShotPassThrough,
                                StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x302)
                        );
                    }
                    // Completed construction for Rainbow06. Its arguments before the bucket mirror
                    // those above, one for one.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT_CB,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow06,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5450,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierShotBlockers,
                            StringId.ConfigurationModifierSecondShotPassThrough,
                            StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // The fifth argument steps to 5475 here. This case uses Rainbow07 with
                // RepeatedColorLock, Sprouts and ColumnFlip.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_CF:
                    // The tracking tail below is built only when this test passes.
                    if (!isCompleted)
                    {
                        // Passes 0xb0 as the final test value, next to the shared 3-star victory
                        // stat, 11 and false.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_CF,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5475,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts,
                                StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0xb0)
                        );
                    }
                    // Finished form for Rainbow07 at 5475. The four nulls and the trailing bucket
                    // and 1219 match the unfinished form.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_CF,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow07,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5475,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts,
                            StringId.ConfigurationModifierColumnFlip),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Rainbow09 at 5475. Its modifiers are Wildcards, SecondShotPassThrough and
                // NoRepeatedColumns3.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT_CB:
                    // A completed challenge skips this block, so the starting-value lookup below
                    // runs only for unfinished ones.
                    if (!isCompleted)
                    {
                        // The completion test here gets 0x301. StartingValueFromStat runs first
                        // because C# evaluates arguments left to right.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT_CB,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5475,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
                                StringId.ConfigurationModifierSecondShotPassThrough,
                                StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x301)
                        );
                    }
                    // Completed form for Rainbow09. It has the same fifth argument, 5475, and the
                    // same four string ids as above.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT_CB,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow09,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5475,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
                            StringId.ConfigurationModifierSecondShotPassThrough,
                            StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // The last case at 5475 and the last that uses BackgroundBigRainbow01. It has
                // small background Rainbow10 and modifiers ShotBlockers, RepeatedColorLock and
                // Sprouts.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_S:
                    // The shared pattern holds here too. Unfinished challenges take the
                    // seventeen-argument path.
                    if (!isCompleted)
                    {
                        // The final test argument is 0x32. Shared values such as the count 11 are
                        // written separately in each case, so changing one of them for all cases
                        // means editing every block.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_S,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5475,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierShotBlockers,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x32)
                        );
                    }
                    // Completed construction for Rainbow10. The big background must stay
                    // BackgroundBigRainbow01 here to match the call above.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_S,
                        ChallengeImage.BackgroundBigRainbow01,
                        ChallengeImage.BackgroundSmallRainbow10,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5475,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierShotBlockers,
                            StringId.ConfigurationModifierRepeatedColorLock,
                            StringId.ConfigurationModifierSprouts),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // From here on the big background is BackgroundBigRainbow02 and the fifth argument
                // becomes 5500. This case uses Copper01 with Sprouts, ColumnFlip and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF_SSPT:
                    // Unfinished challenges return from the block below.
                    if (!isCompleted)
                    {
                        // The test's last argument is 0x1a0. The first argument of this
                        // construction repeats the case label.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF_SSPT,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5500,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts,
                                StringId.ConfigurationModifierColumnFlip,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x1a0)
                        );
                    }
                    // Completed construction for Copper01. Both big and small backgrounds must
                    // match the tracking form.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF_SSPT,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper01,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5500,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts,
                            StringId.ConfigurationModifierColumnFlip,
                            StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Copper02 at 5500. Its modifiers are Wildcards, RepeatedColorLock and RowShift.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_RS:
                    // Only an unfinished challenge enters this block.
                    if (!isCompleted)
                    {
                        // Passes 0x411 to the completion test. The starting value again comes from
                        // TotalPracticePuzzleVictories3Star.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_RS,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5500,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierWildcards,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x411)
                        );
                    }
                    // Completed construction for Copper02. It has the same thirteen leading
                    // arguments and no tracking tail.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_RS,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper02,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5500,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierWildcards,
                            StringId.ConfigurationModifierRepeatedColorLock,
                            StringId.ConfigurationModifierRowShift),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Copper03 at 5500. Its modifiers are TogglingBlockers, ColumnFlip and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_SSPT:
                    // A completed challenge skips to the return after this block.
                    if (!isCompleted)
                    {
                        // The completion test receives 0x184 as its final argument, and the shared
                        // stat, 11 and false before it.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_SSPT,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5500,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierColumnFlip,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x184)
                        );
                    }
                    // Finished form for Copper03. Its modifier order must stay TogglingBlockers,
                    // ColumnFlip, SecondShotPassThrough to match the unfinished form.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_SSPT,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper03,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5500,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierTogglingBlockers,
                            StringId.ConfigurationModifierColumnFlip,
                            StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Copper05 at 5500. Its modifiers are Wildcards, RepeatedColorLock and
                // StaggeredBlockLock.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SBL:
                    // isCompleted false selects the tracking construction below.
                    if (!isCompleted)
                    {
                        // The final test literal is 0x51, passed unchanged. statsBPP3StarWithReset
                        // and noEnhancer are the same shared members used by every other case.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SBL,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5500,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierWildcards,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x51)
                        );
                    }
                    // Completed Copper05 challenge, built without any helper call.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SBL,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper05,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5500,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierWildcards,
                            StringId.ConfigurationModifierRepeatedColorLock,
                            StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Copper06 at 5500. Its modifiers are ShotBlockers, RowShift and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_SSPT:
                    // Same split as above. The tracking form is built only when the challenge is
                    // not completed.
                    if (!isCompleted)
                    {
                        // Passes 0x502 to TestCompletedPracticePuzzle, with the stat argument
                        // identical to the one given to StartingValueFromStat.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_SSPT,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5500,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x502)
                        );
                    }
                    // Completed construction for Copper06. Its ContentString ids and their order
                    // match the call above.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_SSPT,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper06,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5500,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift,
                            StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Copper08 at 5500. Its modifiers are ShotBlockers, RowShift and DoubleShot, so it
                // differs from the previous case only in its last modifier, small background and
                // test literal.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_DS:
                    // Unfinished challenges return from inside this block.
                    if (!isCompleted)
                    {
                        // The test's last argument is 0x40a, next to the 0x409 used by the first
                        // case. Only TestCompletedPracticePuzzle interprets the difference.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_DS,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5500,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift,
                                StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x40a)
                        );
                    }
                    // Completed form for Copper08 at 5500, with no completion test attached.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_DS,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper08,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5500,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift,
                            StringId.ConfigurationModifierDoubleShot),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Copper09 at 5500. Its modifiers are RepeatedColorLock, StaggeredBlockLock and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_SSPT:
                    // The tracking arguments below are evaluated only when isCompleted is false.
                    if (!isCompleted)
                    {
                        // The completion test receives 0x150. Both helper calls run again each
                        // time this id is requested in an unfinished state.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_SSPT,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5500,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierStaggeredBlockLock,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x150)
                        );
                    }
                    // Completed construction for Copper09, matching the unfinished one through the
                    // final 1219.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_SSPT,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper09,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5500,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierRepeatedColorLock,
                            StringId.ConfigurationModifierStaggeredBlockLock,
                            StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Copper10, the last Copper small background, at 5500. Its modifiers are
                // Wildcards, Sprouts and ColumnFlip.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_CF:
                    // A completed challenge skips this block and goes to the shorter return.
                    if (!isCompleted)
                    {
                        // Passes 0xa1 as the final test argument. The rest of the tracking tail is
                        // the same as in every other case.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_CF,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper10,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5500,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
                                StringId.ConfigurationModifierSprouts,
                                StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0xa1)
                        );
                    }
                    // Completed Copper10 challenge. The ContentString lists the same four ids as
                    // above, on fewer lines.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_CF,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallCopper10,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5500,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards,
                            StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Silver01 is the first Silver small background, and this is the last case at
                // 5500. Its modifiers are RepeatedColorLock, Sprouts and StaggeredBlockLock.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SBL:
                    // Same completion check as every case here.
                    if (!isCompleted)
                    {
                        // The final test literal is 0x70. StartingValueFromStat receives the same
                        // stat type as in all the other cases.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SBL,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5500,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts,
                                StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x70)
                        );
                    }
                    // Completed construction for Silver01. It omits the tracking tail and repeats
                    // the display arguments exactly.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SBL,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver01,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5500,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts,
                            StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // The fifth argument rises to its highest value in this switch, 5525. This case
                // uses Silver02 with TogglingBlockers, DoubleShot and ColumnFlip.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_CF:
                    // Only unfinished challenges receive the completion test below.
                    if (!isCompleted)
                    {
                        // The test's last argument is 0x8c, with the shared stat, 11 and false
                        // before it.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_CF,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5525,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierTogglingBlockers,
                                StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x8c)
                        );
                    }
                    // Completed form for Silver02 at 5525, with the same string ids and order as
                    // above.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_CF,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver02,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5525,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierTogglingBlockers,
                            StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // The last case in the switch. It uses Silver04 at 5525 with RepeatedColorLock,
                // ColumnFlip and SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_SSPT:
                    // With isCompleted false the method returns from this block. With true it
                    // falls through to the final completed return of the switch.
                    if (!isCompleted)
                    {
                        // This completion test gets 0x190 as its final argument. Like every case,
                        // it reads TotalPracticePuzzleVictories3Star for both the starting value
                        // and the test.
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_SSPT,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            5525,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier3Union,
                                StringId.ConfigurationModifierRepeatedColorLock,
                                StringId.ConfigurationModifierColumnFlip,
                                StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false,
                                0x190)
                        );
                    }
                    // Completed construction for Silver04. Its thirteen arguments must stay in
                    // step with the tracking form above.
                    return new Challenge(
                        ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_SSPT,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallSilver04,
                        ChallengeImage.ForegroundPracticePuzzles,
                        5525,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union,
                            StringId.ConfigurationModifierRepeatedColorLock,
                            StringId.ConfigurationModifierColumnFlip,
                            StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        null,
                        null,
                        null,
                        ChallengeBucketId.PracticePuzzlesBucket,
                        1219
                    );
                // Any id without a case label ends here, whatever the value of isCompleted.
                default:
                    // Returning null rather than throwing leaves the unknown-id case to the
                    // caller. Dereferencing the result without a null check would throw
                    // NullReferenceException.
                    return null;
            }
        }
    }
}
