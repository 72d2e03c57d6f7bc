/*
 * Builds the Challenge object for each of a group of three-star practice-puzzle challenge ids,
 * where each challenge lists three configuration modifiers. GetChallenge6a switches on the id. For
 * every listed id it builds one of two Challenge instances from the same display data: images, a
 * numeric value, a quest string, a modifier list, a bucket and 1219. If the challenge is not
 * completed, it also passes a stats set, noEnhancer, a starting value read from the
 * TotalPracticePuzzleVictories3Star stat, and a completion test built by
 * TestCompletedPracticePuzzle. An id with no case returns null. The method holds no state and
 * creates new objects on every call.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        #region Challenge 6a

        /// <summary>
        /// Returns a new Challenge for each of the twenty-five ids in its switch and null for any
        /// other id. isCompleted only chooses between the long and short constructor calls. In
        /// every case both calls carry the same display arguments, so the flag never changes what
        /// the player sees.
        /// </summary>
        private static Challenge GetChallenge6a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case ends in a return on both paths, so nothing falls through to the next
            // case. A new case needs the same pair of returns, or the switch will not compile.
            switch (challengeId)
            {
                // Uses the plain three-star pattern: quest string
                // Quest3StarPracticePuzzleModifier, stats set statsBPP3Star, and true as the third
                // argument of the completion test. Its value is 5000, the lowest in this method.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_SSPT:
                    // Only this branch receives the four tracking arguments. The completed branch
                    // after it passes none of them, so StartingValueFromStat and
                    // TestCompletedPracticePuzzle run only for challenges that are still open.
                    if (!isCompleted)
                    {
                        // The starting value and the completion test both read
                        // TotalPracticePuzzleVictories3Star, so progress is measured against the
                        // stat they share. The test also takes 11, a flag, and a binary literal.
                        // The underscores in the literal only group digits and do not change its
                        // value.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0001_0101_0000));
                    }
                    // Repeats every display argument from the line above. Changing the image, the
                    // 5000 value or the modifier list in only one branch would make the same
                    // challenge look different before and after completion.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Swaps the repeated-color-lock, staggered-block-lock and second-shot set for
                // sprouts, double shot and column flip. The value rises to 5025, and the small
                // background becomes Platinum09.
                case ChallengeAndMedalId.B3_PP3Star_11_S_DS_CF:
                    // Same split as the earlier cases: the tracking arguments are added only while
                    // the challenge is unfinished.
                    if (!isCompleted)
                    {
                        // The literal passed here differs from the one in the previous case, just
                        // as the modifier list does. Each case carries its own literal, so copying
                        // a case means changing both the list and the literal together.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_DS_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPracticePuzzles, 5025, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0000_1010_1000));
                    }
                    // The completed form keeps value 5025 and the sprouts, double-shot and
                    // column-flip list so that it matches the tracked form.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_DS_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPracticePuzzles, 5025, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Combines toggling blockers, row shift and NoRepeatedColumns3 under the 3Union
                // header. It is still a plain three-star case with true as the test flag.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_RS_CB:
                    // A false isCompleted leads to the tracked constructor call below. A true one
                    // skips straight to the short call.
                    if (!isCompleted)
                    {
                        // ConfigurationModifier3Union is always the first entry of the
                        // ContentString, followed by the three modifier ids. The same pattern
                        // holds in every case in this method.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_RS_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 5025, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0110_0000_0100));
                    }
                    // Keep in step with the tracked form: Platinum10 small background, value 5025
                    // and the same three modifiers.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_RS_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 5025, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Shot blockers, double shot and second-shot pass-through, on the first rainbow
                // small background. The value is still 5025.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_DS_SSPT:
                    // Unfinished challenges take the branch that passes statsBPP3Star and the
                    // completion test.
                    if (!isCompleted)
                    {
                        // The tracked call uses the same stat for both the starting value and the
                        // completion test, like every other case here.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPracticePuzzles, 5025, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0001_0000_1010));
                    }
                    // The completed challenge drops the tracking arguments but keeps Rainbow01 and
                    // the modifier list unchanged.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPracticePuzzles, 5025, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // First case with value 5050. It pairs repeated color lock and staggered block
                // lock with sprouts.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SBL:
                    // The tracking arguments are attached only when isCompleted is false.
                    if (!isCompleted)
                    {
                        // Passes the modifiers in the order repeated color lock, sprouts,
                        // staggered block lock. The ContentString shows the ids in the order
                        // given.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SBL, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 5050, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0000_0111_0000));
                    }
                    // Must repeat Rainbow02, 5050 and the same modifier order as the tracked form.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SBL, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 5050, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Repeated color lock, staggered block lock and column flip at value 5050, on
                // Rainbow03.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_CF:
                    // Same two-way split on isCompleted as every case above.
                    if (!isCompleted)
                    {
                        // The literal differs from the previous case's literal, just as column
                        // flip replaces sprouts in the modifier list.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 5050, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0000_1101_0000));
                    }
                    // The completed form mirrors the tracked form without the stats, enhancer,
                    // starting value or test.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 5050, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Row shift, double shot and second-shot pass-through at 5050, on Rainbow05.
                case ChallengeAndMedalId.B3_PP3Star_11_RS_DS_SSPT:
                    // Only an unfinished challenge receives progress tracking.
                    if (!isCompleted)
                    {
                        // Plain three-star case: statsBPP3Star with true in the completion test.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RS_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPracticePuzzles, 5050, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0101_0000_1000));
                    }
                    // The display arguments must stay identical to those passed three lines above.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RS_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPracticePuzzles, 5050, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Repeated color lock with double shot and second-shot pass-through, on Rainbow06.
                // This is the last 5050 case.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_SSPT:
                    // The branch chooses the tracked construction whenever isCompleted is false.
                    if (!isCompleted)
                    {
                        // Like every case here, the tracked call passes 11 and the same stat type
                        // to both the starting value and the test.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 5050, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0001_0001_1000));
                    }
                    // Completed form with matching Rainbow06 image, 5050 value and modifier list.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 5050, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // First NoMismatch case. NoMismatch cases use the quest string
                // Quest3StarPracticePuzzleModifierNoMismatch and the stats set
                // statsBPP3StarWithReset, and pass false as the third argument of
                // TestCompletedPracticePuzzle. B3 cases pass statsBPP3Star and true.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CF:
                    // Follows the same isCompleted split as the plain cases.
                    if (!isCompleted)
                    {
                        // Differs from a plain case in three arguments at once: the quest string,
                        // the stats set and the test flag. All three must change together when
                        // turning one kind of case into the other.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0b_0000_1000_0011));
                    }
                    // The completed form still carries the NoMismatch quest string, so the wording
                    // stays the same after completion.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Back to the plain three-star pattern, with repeated color lock, sprouts and
                // second-shot pass-through at value 5075.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SSPT:
                    // The tracking arguments are added only while the challenge is unfinished.
                    if (!isCompleted)
                    {
                        // Uses statsBPP3Star and true, unlike the NoMismatch case just before it.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0001_0011_0000));
                    }
                    // Completed form matching Rainbow09 and value 5075.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // NoMismatch case that combines shot blockers, toggling blockers and wildcards.
                // Wildcards appear only in NoMismatch cases in this method.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_W:
                    // Only an unfinished challenge gets statsBPP3StarWithReset and the test.
                    if (!isCompleted)
                    {
                        // Passes false as the test flag and the reset variant of the stats set, as
                        // every NoMismatch case here does.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_W, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0b_0000_0000_0111));
                    }
                    // The short form keeps Rainbow11, 5075 and the NoMismatch quest string.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_W, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // First case on the big background Platinum02, paired with the Copper01 small
                // image. Every later case also uses Platinum02.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_RS:
                    // Same isCompleted split as the other cases.
                    if (!isCompleted)
                    {
                        // NoMismatch tracking with shot blockers, toggling blockers and row shift.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_RS, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0b_0100_0000_0110));
                    }
                    // Must match the tracked call's Platinum02 and Copper01 images so that the
                    // completed challenge keeps the same background.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_RS, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Plain case combining column flip, second-shot pass-through and
                // NoRepeatedColumns3 at value 5075.
                case ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT_CB:
                    // The tracked constructor is used only when the challenge is not completed.
                    if (!isCompleted)
                    {
                        // Carries statsBPP3Star, noEnhancer and the true-flagged completion test.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT_CB, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0011_1000_0000));
                    }
                    // Completed form matching the Copper02 image and the modifier list.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT_CB, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 5075, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // NoMismatch case at value 5100 with shot blockers, wildcards and repeated color
                // lock.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_RCL:
                    // Follows the standard split between tracked and untracked challenges.
                    if (!isCompleted)
                    {
                        // Its binary literal is written with eight digits rather than twelve.
                        // Leading zeros do not change the value, so it equals 0b_0000_0001_0011.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_RCL, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0b_0001_0011));
                    }
                    // The completed form repeats Copper04, 5100 and the NoMismatch string.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_RCL, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Plain case with repeated color lock, double shot and column flip at 5100.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_CF:
                    // The tracking arguments are attached only when isCompleted is false.
                    if (!isCompleted)
                    {
                        // Uses the true flag and statsBPP3Star like the other B3 ids.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_CF, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0000_1001_1000));
                    }
                    // Keep the display arguments equal to those in the tracked call above.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_CF, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Staggered block lock, row shift and second-shot pass-through at 5100, on
                // Copper07.
                case ChallengeAndMedalId.B3_PP3Star_11_SBL_RS_SSPT:
                    // Same isCompleted split.
                    if (!isCompleted)
                    {
                        // Tracked form with the plain three-star stats set and the completion
                        // test.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SBL_RS_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0101_0100_0000));
                    }
                    // The completed form drops the tracking arguments only.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SBL_RS_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // NoMismatch case with shot blockers, wildcards and NoRepeatedColumns3.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CB:
                    // Standard branch on completion state.
                    if (!isCompleted)
                    {
                        // Passes statsBPP3StarWithReset and false, consistent with the other
                        // NoMismatch ids.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CB, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierNoRepeatedColumns3), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0b_0010_0000_0011));
                    }
                    // The completed form keeps Copper08, 5100 and the NoMismatch quest string.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CB, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierNoRepeatedColumns3), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Plain case with repeated color lock, sprouts and column flip, the last plain
                // case at 5100.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_S_CF:
                    // The tracked call is used only for unfinished challenges.
                    if (!isCompleted)
                    {
                        // Tracked form with the true flag and statsBPP3Star.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_CF, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0000_1011_0000));
                    }
                    // Matching completed form on Copper09.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_CF, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // NoMismatch case with toggling blockers, wildcards and second-shot pass-through
                // at 5100.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_SSPT:
                    // Same completion split as the other cases.
                    if (!isCompleted)
                    {
                        // NoMismatch tracking arguments: the reset stats set and the false flag.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0b_0001_0000_0101));
                    }
                    // Completed form matching Copper11 and the modifier list.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPracticePuzzles, 5100, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // First silver small background, Silver01, for a NoMismatch case at value 5125
                // with shot blockers, wildcards and sprouts.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_S:
                    // Tracking is attached only while isCompleted is false.
                    if (!isCompleted)
                    {
                        // Uses statsBPP3StarWithReset and false, as NoMismatch cases do.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_S, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0b_0000_0010_0011));
                    }
                    // Keeps Silver01, 5125 and the NoMismatch quest string after completion.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_S, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Plain case with repeated color lock, column flip and second-shot pass-through at
                // 5125.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_SSPT:
                    // Standard split on completion.
                    if (!isCompleted)
                    {
                        // Tracked form with statsBPP3Star and the true-flagged test.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0001_1001_0000));
                    }
                    // Completed form matching Silver03.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // NoMismatch case with toggling blockers, wildcards and row shift at 5125.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RS:
                    // Tracking arguments apply only to the unfinished challenge.
                    if (!isCompleted)
                    {
                        // Reset stats set and false flag, as in every NoMismatch case.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RS, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0b_0100_0000_0101));
                    }
                    // The completed form keeps Silver04 and the same modifiers.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RS, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Plain case with sprouts, column flip and second-shot pass-through at 5125.
                case ChallengeAndMedalId.B3_PP3Star_11_S_CF_SSPT:
                    // Same isCompleted split.
                    if (!isCompleted)
                    {
                        // Tracked form using statsBPP3Star and true.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_CF_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0001_1010_0000));
                    }
                    // Completed form matching Silver05.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_CF_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Plain case with repeated color lock, row shift and double shot. Its value of
                // 5150 is the highest in this method.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_DS:
                    // Standard branch on completion.
                    if (!isCompleted)
                    {
                        // Tracked form with the plain three-star stats set and the completion
                        // test.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_DS, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 5150, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 0b_0100_0001_1000));
                    }
                    // The completed form keeps 5150 so that it matches the tracked form.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_DS, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 5150, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // NoMismatch case with shot blockers, toggling blockers and second-shot
                // pass-through on Silver08. Its value is 5125, not the 5150 of the case above.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_SSPT:
                    // Tracking arguments apply only while the challenge is unfinished.
                    if (!isCompleted)
                    {
                        // Passes statsBPP3StarWithReset and false, like the other NoMismatch ids.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 0b_0001_0000_0110));
                    }
                    // Completed form repeating Silver08, 5125 and the NoMismatch quest string.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_SSPT, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 5125, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough), ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Any ChallengeAndMedalId not listed above lands here, whatever the value of
                // isCompleted.
                default:
                    // Callers receive null rather than an exception for an unlisted id, so they
                    // must check the result before using it.
                    return null;
            }
        }

        #endregion
    }
}
