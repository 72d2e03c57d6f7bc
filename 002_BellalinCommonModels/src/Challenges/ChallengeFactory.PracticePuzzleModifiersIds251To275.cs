/*
 * Builds Challenge objects for 25 practice-puzzle challenge ids inside the partial
 * ChallengeFactory, returning null for any other id. GetChallenge5a switches on the id, and
 * isCompleted then picks one of two constructor calls. The open form adds a stats set, noEnhancer,
 * a starting value read from StatType.TotalPracticePuzzleVictories3Star, and a completion test
 * from TestCompletedPracticePuzzle on that same stat. The completed form passes only the images,
 * the reward value, the strings, the bucket and the trailing 1219. B3_PP3Star ids use the plain
 * title, three modifiers, statsBPP3Star and true, while B30_PP3StarNoMismatch ids use the
 * no-mismatch title, two modifiers, statsBPP3StarWithReset and false.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns the challenge for challengeId, or null when the id matches no case. In every
        /// case both branches pass the same id, images, reward value, title, modifier text, bucket
        /// and 1219. The two branches differ only in whether the four tracking arguments follow, so
        /// any edit to one return must be repeated in its twin. The constant 11 and the stat
        /// TotalPracticePuzzleVictories3Star are the same in every completion test here; only the
        /// boolean and the final number change from case to case.
        /// </summary>
        private static Challenge GetChallenge5a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both of its branches, so no case falls through to the next,
            // and control reaches the final return only for ids not listed.
            switch (challengeId)
            {
                // This case uses shot blockers, sprouts and staggered block lock under the 3Union
                // string. The small background is Gold03 and the reward value is 4750.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_S_SBL:
                    // Only a challenge that is not yet completed gets the stats set, enhancer,
                    // starting value and completion test. With isCompleted true the same id takes
                    // the shorter constructor call below, so the returned object carries no
                    // completion test.
                    if (!isCompleted)
                    {
                        // Traced arguments: statsBPP3Star, noEnhancer,
                        // StartingValueFromStat(TotalPracticePuzzleVictories3Star) and
                        // TestCompletedPracticePuzzle(TotalPracticePuzzleVictories3Star, 11, true,
                        // 98). The starting value and the test both name the same stat, so
                        // switching the stat in one place without the other would make them read
                        // different counters.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 4750, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 98));
                    }
                    else
                    {
                        // Completed form: every argument up to 1219 matches the open call above,
                        // and the tracking tail is left off.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 4750, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // This case uses toggling blockers, column flip and second-shot pass-through, with
                // small background Gold05. Its reward value is 4725, lower than the 4750 of the
                // first case, so reward values in this switch do not rise strictly in case order.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_CF_SSPT:
                    if (!isCompleted)
                    {
                        // The final test argument here is 388. The reward, the small background
                        // and the modifier strings also differ from the first case, while the
                        // boolean stays true.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 4725, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 388));
                    }
                    else
                    {
                        // Completed twin of the call above, without the stats set, enhancer,
                        // starting value and test.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 4725, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // This case uses shot blockers, repeated color lock and double shot, with small
                // background Gold06 and reward value 4725.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_DS:
                    if (!isCompleted)
                    {
                        // The completion test ends with true and 26, and the stats set is
                        // statsBPP3Star, as in every B3_PP3Star case of this method.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 4725, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 26));
                    }
                    else
                    {
                        // Same display arguments as the open call above, ending at the bucket and
                        // 1219.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 4725, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // First no-mismatch case. The title becomes
                // Quest3StarPracticePuzzleModifierNoMismatch, and the ContentString uses the
                // 2Union string with only column flip and second-shot pass-through.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT:
                    if (!isCompleted)
                    {
                        // No-mismatch open challenges pass statsBPP3StarWithReset instead of
                        // statsBPP3Star, and false as the test's boolean. Here the test is
                        // (TotalPracticePuzzleVictories3Star, 11, false, 384) at reward value 4775
                        // with small background Gold07.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 384));
                    }
                    else
                    {
                        // The completed twin keeps the no-mismatch title and the two-modifier
                        // text, but leaves out the reset stats set along with the rest of the
                        // tracking tail.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // No-mismatch case with repeated color lock and double shot, small background
                // Gold09, reward value 4775.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS:
                    if (!isCompleted)
                    {
                        // The test arguments are (TotalPracticePuzzleVictories3Star, 11, false,
                        // 24), paired with statsBPP3StarWithReset.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 24));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // No-mismatch case with staggered block lock and column flip, small background
                // Gold10, still at reward value 4775.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF:
                    if (!isCompleted)
                    {
                        // The completion test ends with false and 192.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 192));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Back to a three-modifier B3_PP3Star case with toggling blockers, repeated color
                // lock and second-shot pass-through. The small background moves to Platinum01
                // while the big background stays Gold02.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_SSPT:
                    if (!isCompleted)
                    {
                        // Uses statsBPP3Star and true again, with final test argument 276 and
                        // reward value 4775.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 276));
                    }
                    else
                    {
                        // Completed twin, identical up to 1219.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // No-mismatch case with sprouts and double shot, small background Platinum02,
                // reward value 4775.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS:
                    if (!isCompleted)
                    {
                        // The completion test ends with false and 40, paired with
                        // statsBPP3StarWithReset.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 40));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 4775, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Shot blockers, staggered block lock and column flip. From this case through the
                // Platinum10 case, every reward value is 4800.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_CF:
                    if (!isCompleted)
                    {
                        // Final test argument 194, with true and statsBPP3Star.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 194));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Wildcards, row shift and second-shot pass-through, small background Platinum05,
                // reward value 4800.
                case ChallengeAndMedalId.B3_PP3Star_11_W_RS_SSPT:
                    if (!isCompleted)
                    {
                        // The completion test is (TotalPracticePuzzleVictories3Star, 11, true,
                        // 1281).
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1281));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Toggling blockers, repeated color lock and double shot, small background
                // Platinum06.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_DS:
                    if (!isCompleted)
                    {
                        // The completion test ends with true and 28.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 28));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // No-mismatch case with sprouts and staggered block lock, small background
                // Platinum08.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL:
                    if (!isCompleted)
                    {
                        // Uses statsBPP3StarWithReset, with the test ending in false and 96.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 96));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // No-mismatch case pairing row shift with ConfigurationModifierNoRepeatedColumns3,
                // the first case here to use that string. Its small background is Platinum09.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_CB:
                    if (!isCompleted)
                    {
                        // The test ends with false and 1536, the largest final argument passed in
                        // this method.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1536));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Shot blockers, repeated color lock and column flip. This is the last case at
                // reward value 4800 and the last one with a Platinum small background
                // (Platinum10).
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CF:
                    if (!isCompleted)
                    {
                        // Final test argument 146.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 146));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 4800, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Wildcards, sprouts and double shot. Reward value 4825 and the Rainbow small
                // backgrounds begin here.
                case ChallengeAndMedalId.B3_PP3Star_11_W_S_DS:
                    if (!isCompleted)
                    {
                        // The completion test ends with true and 41.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPracticePuzzles, 4825, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 41));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPracticePuzzles, 4825, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Staggered block lock, column flip and second-shot pass-through, small background
                // Rainbow02, reward value 4825.
                case ChallengeAndMedalId.B3_PP3Star_11_SBL_CF_SSPT:
                    if (!isCompleted)
                    {
                        // Final test argument 448.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 4825, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 448));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 4825, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Wildcards, repeated color lock and double shot, small background Rainbow04.
                case ChallengeAndMedalId.B3_PP3Star_11_W_RCL_DS:
                    if (!isCompleted)
                    {
                        // The completion test ends with true and 25.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 4825, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 25));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 4825, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Wildcards, sprouts and staggered block lock, small background Rainbow05; this is
                // the last case at reward value 4825.
                case ChallengeAndMedalId.B3_PP3Star_11_W_S_SBL:
                    if (!isCompleted)
                    {
                        // Final test argument 97.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPracticePuzzles, 4825, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 97));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPracticePuzzles, 4825, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Shot blockers, repeated color lock and row shift; reward value 4850 starts with
                // this case.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_RS:
                    if (!isCompleted)
                    {
                        // The completion test ends with true and 1042.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1042));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Toggling blockers, double shot and column flip, small background Rainbow08,
                // reward value 4850.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_DS_CF:
                    if (!isCompleted)
                    {
                        // Final test argument 140.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 140));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Shot blockers, repeated color lock and second-shot pass-through, small
                // background Rainbow09.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SSPT:
                    if (!isCompleted)
                    {
                        // The completion test ends with true and 274.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 274));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Wildcards, staggered block lock and column flip, small background Rainbow11.
                // This is the last case using BackgroundBigGold02.
                case ChallengeAndMedalId.B3_PP3Star_11_W_SBL_CF:
                    if (!isCompleted)
                    {
                        // Final test argument 193.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 193));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // The big background changes to Platinum01 and the small background to Copper01,
                // while the reward value stays 4850. Modifiers are toggling blockers, repeated
                // color lock and NoRepeatedColumns3.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CB:
                    if (!isCompleted)
                    {
                        // The completion test ends with true and 532.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 532));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 4850, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Wildcards, staggered block lock and row shift, small background Copper02, reward
                // value 4875.
                case ChallengeAndMedalId.B3_PP3Star_11_W_SBL_RS:
                    if (!isCompleted)
                    {
                        // Final test argument 1089.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 4875, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1089));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 4875, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
                // Last case: no-mismatch pair of repeated color lock and column flip, with small
                // background Copper04 and the highest reward value in this method, 4900.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF:
                    if (!isCompleted)
                    {
                        // Uses statsBPP3StarWithReset, with the test ending in false and 144.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 144));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                    }
            }

            // Reached only when challengeId matches none of the 25 cases. Returning null rather
            // than throwing leaves the caller to decide what an id outside this set means.
            return null;
        }
    }
}
