/*
 * Builds a Challenge for each of a block of Infinipuzzle challenge ids, in one of two forms chosen
 * by isCompleted. When the challenge is still open, the Challenge also carries a stats source, a
 * gameplay enhancer, an optional starting value and a completion test. When it is completed, it
 * gets the same image, reward, text and bucket arguments, with those four slots set to null. Timer
 * cases tie a countdown length and a stat threshold to one block modifier formation. Story cases
 * tie a fall-in speedup to a level completion test, and ids outside the listed cases yield null.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Builds a new Challenge on every call, so callers never share an instance from this
        /// method. Each case repeats its first thirteen constructor arguments in both branches, so
        /// a change to an image, reward, text or bucket value must be made twice or the completed
        /// and open forms will disagree.
        /// </summary>
        private static Challenge GetChallenge15a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from inside its own block, so no case falls through to the next;
            // an id matched here always yields a non-null Challenge.
            switch (challengeId)
            {
                // Plural timer form: the ContentStrings "2" and "20" are the count and the seconds
                // shown to the player. The same 2 is the threshold given to the test, and the same
                // 20 is the enhancer's final argument. Editing the text without the code, or the
                // reverse, shows a goal that is not the one checked.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RCL:
                    // Only the open branch receives the tracking pieces. Once isCompleted is true,
                    // nothing in the returned Challenge refers to a stat, timer or test.
                    if (!isCompleted)
                    {
                        // The enhancer runs a CountdownTimer in ModeType.InfinitePuzzle under
                        // formation RepeatedColors. The test checks
                        // StatType.InfinipuzzleAllBlocksCleared against 2 under that same
                        // formation, and statsFInfinipuzzleAllBlocksCleared is the stats source
                        // paired with that StatType in every blocks case here.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RCL, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundInfinipuzzle, 2950, StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, new ContentString("2"), new ContentString("20"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 409, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.RepeatedColors, 0, 0, false, PlayerType.None, false, 0, 20), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, BlockModifierFormationType.RepeatedColors));
                    }
                    // Completed form: the last four arguments are null, so no stats source,
                    // enhancer, starting value or test is attached. The thirteen arguments before
                    // them match the open form above exactly.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RCL, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundInfinipuzzle, 2950, StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, new ContentString("2"), new ContentString("20"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 409, null, null, null, null);
                // Segments timer form: "5" segments within "45" seconds, using the same
                // three-ContentString layout as the blocks timer case above (count, seconds,
                // modifier name).
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RCL:
                    // The open and completed forms differ only in the trailing four arguments, as
                    // in the case above.
                    if (!isCompleted)
                    {
                        // Segments cases pair statsFInfinipuzzleSegmentCleared with
                        // StatType.InfinipuzzleSegmentsCleared. Here the threshold is 5 and the
                        // enhancer's final argument is 45, matching the two ContentStrings.
                        return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RCL, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundInfinipuzzle, 3000, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("5"), new ContentString("45"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 409, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.RepeatedColors, 0, 0, false, PlayerType.None, false, 0, 45), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, BlockModifierFormationType.RepeatedColors));
                    }
                    // Completed segments challenge: the display values "5", "45" and the modifier
                    // string stay, and the tracking slots are cleared.
                    return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RCL, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundInfinipuzzle, 3000, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("5"), new ContentString("45"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 409, null, null, null, null);
                // Story form: 309 is passed three times. It appears as the Challenge's number
                // after the bucket, as the enhancer's third argument, and as the argument to
                // TestLevelCompleted. All three must be changed together, or the enhancer and the
                // test will target a different value than the challenge records.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_4:
                    // As in the other story cases, the completed branch drops the starting value
                    // too, not only the enhancer and test.
                    if (!isCompleted)
                    {
                        // Unlike the modifier cases, this one fills the starting-value slot with
                        // StartingValueFromStat on TotalMatchVictoriesStoryInfinipuzzle, the same
                        // stat TestLevelCompleted reads. The enhancer is a BlockFallInSpeedup in
                        // ModeType.InfinitePuzzleStory with a true fourth argument, a formation of
                        // 0, and a final argument of 6. That 6 is the same in each story case here
                        // and is not part of the player-facing text.
                        return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_4, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundInfinipuzzle, 3000, StringId.QuestStoryModeLevel, new ContentString("3-10"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 309, statsFInfinipuzzleFastStory, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 309, true, 0, 0, 0, false, PlayerType.None, false, 0, 6), StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle), TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 309));
                    }
                    // Completed story challenge keeps only the "3-10" text and the
                    // QuestStoryModeLevel string id, plus the images, reward and bucket.
                    return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_4, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundInfinipuzzle, 3000, StringId.QuestStoryModeLevel, new ContentString("3-10"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 309, null, null, null, null);
                // Singular non-timer form: the only ContentString is the modifier name. The test
                // threshold is 1, which the Singular string id implies rather than a shown count.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0CB:
                    // No timer is involved here, so the open form differs from the completed one
                    // only in the stats source, enhancer slot and test.
                    if (!isCompleted)
                    {
                        // The enhancer slot holds the shared noEnhancer value while the challenge
                        // is open, but null once completed. Code reading this slot therefore sees
                        // two different values for the same non-timer challenge, depending on
                        // isCompleted.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0CB, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundInfinipuzzle, 3000, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1109, statsFInfinipuzzleAllBlocksCleared, noEnhancer, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, BlockModifierFormationType.NoRepeatedColums3));
                    }
                    // Completed form of the singular blocks challenge, using NoRepeatedColumns3 as
                    // its single text argument.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0CB, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundInfinipuzzle, 3000, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1109, null, null, null, null);
                // Segments timer under ColumnFlip: "3" segments within "45" seconds, threshold 3,
                // enhancer final argument 45.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0CF:
                    if (!isCompleted)
                    {
                        // ColumnFlip appears in the enhancer, in the test, and as
                        // StringId.ConfigurationModifierColumnFlip in the text. All three refer to
                        // one modifier and must be edited together.
                        return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0CF, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundInfinipuzzle, 3050, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("45"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, ChallengeBucketId.InfinipuzzleBucket, 909, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.ColumnFlip, 0, 0, false, PlayerType.None, false, 0, 45), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, BlockModifierFormationType.ColumnFlip));
                    }
                    // Completed form with the same reward of 3050 and number 909 as the open form.
                    return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0CF, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundInfinipuzzle, 3050, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("45"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, ChallengeBucketId.InfinipuzzleBucket, 909, null, null, null, null);
                // Plural non-timer form: two ContentStrings, the count "3" and then the modifier
                // name. The count equals the test threshold of 3.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1CF:
                    // Choice between the noEnhancer-bearing open form and the null-slot completed
                    // form, as in the other non-timer cases.
                    if (!isCompleted)
                    {
                        // Blocks cleared under ColumnFlip with no time limit. The test counts
                        // InfinipuzzleAllBlocksCleared up to 3 under that formation.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1CF, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundInfinipuzzle, 3075, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 909, statsFInfinipuzzleAllBlocksCleared, noEnhancer, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, BlockModifierFormationType.ColumnFlip));
                    }
                    // Completed plural blocks challenge: the text arguments shift left compared
                    // with the timer form, so the third ContentString slot is null here.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1CF, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundInfinipuzzle, 3075, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 909, null, null, null, null);
                // Singular timer form, a worked example. The single numeric ContentString "13" is
                // the seconds and matches the enhancer's final 13. The test threshold is a fixed 1
                // that appears nowhere in the text, because the Singular string id carries it.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0CF:
                    // The open branch builds the timer enhancer and the test; the completed branch
                    // builds neither.
                    if (!isCompleted)
                    {
                        // The enhancer counts down 13 under ColumnFlip, and the test checks
                        // InfinipuzzleAllBlocksCleared against 1 under ColumnFlip.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0CF, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundInfinipuzzle, 3100, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("13"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 909, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.ColumnFlip, 0, 0, false, PlayerType.None, false, 0, 13), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, BlockModifierFormationType.ColumnFlip));
                    }
                    // Completed form: "13" remains in the text even though no timer is attached
                    // any more.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0CF, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundInfinipuzzle, 3100, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("13"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 909, null, null, null, null);
                // Plural non-timer Sprouts case: count "5" matches the test threshold 5.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2S:
                    if (!isCompleted)
                    {
                        // Sprouts is both the modifier string and the formation given to the test.
                        // No formation reaches the enhancer because the slot is noEnhancer.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2S, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundInfinipuzzle, 3125, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("5"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 509, statsFInfinipuzzleAllBlocksCleared, noEnhancer, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, BlockModifierFormationType.Sprouts));
                    }
                    // Completed Sprouts blocks challenge with the tracking slots cleared.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2S, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundInfinipuzzle, 3125, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("5"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 509, null, null, null, null);
                // Plural timer Sprouts case: "2" blocks within "25" seconds, threshold 2, enhancer
                // final argument 25.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1S:
                    if (!isCompleted)
                    {
                        // The timer enhancer and the test both use formation Sprouts, and the
                        // stats source matches StatType.InfinipuzzleAllBlocksCleared.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1S, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundInfinipuzzle, 3125, StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, new ContentString("2"), new ContentString("25"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.InfinipuzzleBucket, 509, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.Sprouts, 0, 0, false, PlayerType.None, false, 0, 25), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, BlockModifierFormationType.Sprouts));
                    }
                    // Completed form keeps reward 3125 and number 509, the same as the open form.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1S, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundInfinipuzzle, 3125, StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, new ContentString("2"), new ContentString("25"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.InfinipuzzleBucket, 509, null, null, null, null);
                // Sprouts segments timer: "5" segments within "50" seconds, threshold 5, enhancer
                // final argument 50.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1S:
                    if (!isCompleted)
                    {
                        // Segments stats source with InfinipuzzleSegmentsCleared in the test; the
                        // 50 in the enhancer is the only value driving the countdown length.
                        return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1S, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundInfinipuzzle, 3175, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("5"), new ContentString("50"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.InfinipuzzleBucket, 509, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.Sprouts, 0, 0, false, PlayerType.None, false, 0, 50), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, BlockModifierFormationType.Sprouts));
                    }
                    // Completed segments Sprouts challenge.
                    return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1S, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundInfinipuzzle, 3175, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("5"), new ContentString("50"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.InfinipuzzleBucket, 509, null, null, null, null);
                // Story form with 409 passed as the Challenge number, the enhancer's third
                // argument and the TestLevelCompleted argument, shown to the player as "4-10".
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_6:
                    if (!isCompleted)
                    {
                        // The number 409 also appears in the RepeatedColors modifier cases above,
                        // but there the enhancer's third argument is -1. Only story cases repeat
                        // this number inside the enhancer and the test.
                        return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_6, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundInfinipuzzle, 3200, StringId.QuestStoryModeLevel, new ContentString("4-10"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 409, statsFInfinipuzzleFastStory, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 409, true, 0, 0, 0, false, PlayerType.None, false, 0, 6), StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle), TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 409));
                    }
                    // Completed story challenge with no starting value, enhancer or test.
                    return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_6, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundInfinipuzzle, 3200, StringId.QuestStoryModeLevel, new ContentString("4-10"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 409, null, null, null, null);
                // ShotBlockers segments timer: "10" segments within "60" seconds, threshold 10,
                // enhancer final argument 60.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SB:
                    if (!isCompleted)
                    {
                        // The number after the bucket is 129 here. It is not repeated in the
                        // enhancer, whose third argument stays -1 as in every timer case.
                        return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SB, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundInfinipuzzle, 3200, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("10"), new ContentString("60"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.InfinipuzzleBucket, 129, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.ShotBlockers, 0, 0, false, PlayerType.None, false, 0, 60), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, BlockModifierFormationType.ShotBlockers));
                    }
                    // Completed ShotBlockers challenge keeping its reward of 3200 and number 129.
                    return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SB, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundInfinipuzzle, 3200, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("10"), new ContentString("60"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.InfinipuzzleBucket, 129, null, null, null, null);
                // First case using BackgroundBigGold02 as its large image; the cases above use
                // BackgroundBigGold01.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SSPT:
                    if (!isCompleted)
                    {
                        // SecondShotPassThrough segments timer: "3" segments within "45" seconds,
                        // threshold 3, enhancer final argument 45.
                        return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SSPT, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundInfinipuzzle, 3250, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("45"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, ChallengeBucketId.InfinipuzzleBucket, 1009, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.SecondShotPassThrough, 0, 0, false, PlayerType.None, false, 0, 45), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, BlockModifierFormationType.SecondShotPassThrough));
                    }
                    // Completed form mirroring the open form's first thirteen arguments.
                    return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SSPT, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundInfinipuzzle, 3250, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("45"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, ChallengeBucketId.InfinipuzzleBucket, 1009, null, null, null, null);
                // Plural non-timer SecondShotPassThrough case: count "3" equals the test threshold
                // 3.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SSPT:
                    if (!isCompleted)
                    {
                        // Reward 3225 is passed unchanged to both forms; nothing in this method
                        // orders cases by that value.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SSPT, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundInfinipuzzle, 3225, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1009, statsFInfinipuzzleAllBlocksCleared, noEnhancer, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, BlockModifierFormationType.SecondShotPassThrough));
                    }
                    // Completed plural blocks challenge with the modifier as the second text
                    // argument.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SSPT, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundInfinipuzzle, 3225, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1009, null, null, null, null);
                // Singular timer form: "12" seconds shown, and 12 as the enhancer's final
                // argument. The hidden threshold of 1 matches the Singular string id.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SSPT:
                    if (!isCompleted)
                    {
                        // Countdown under SecondShotPassThrough; the test reads
                        // InfinipuzzleAllBlocksCleared against 1 with the same formation.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SSPT, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundInfinipuzzle, 3275, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("12"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1009, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.SecondShotPassThrough, 0, 0, false, PlayerType.None, false, 0, 12), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, BlockModifierFormationType.SecondShotPassThrough));
                    }
                    // Completed form still shows "12" in its text.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SSPT, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundInfinipuzzle, 3275, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("12"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1009, null, null, null, null);
                // Plural non-timer StaggeredBlockLock case: count "5" matches test threshold 5,
                // with number 609.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SBL:
                    if (!isCompleted)
                    {
                        // noEnhancer fills the enhancer slot and null fills the starting-value
                        // slot, as in every non-story open case.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SBL, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundInfinipuzzle, 3300, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("5"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 609, statsFInfinipuzzleAllBlocksCleared, noEnhancer, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, BlockModifierFormationType.StaggeredBlockLock));
                    }
                    // Completed StaggeredBlockLock blocks challenge.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SBL, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundInfinipuzzle, 3300, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("5"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 609, null, null, null, null);
                // Plural timer: "2" blocks within "30" seconds, threshold 2, enhancer final
                // argument 30, formation StaggeredBlockLock.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SBL:
                    if (!isCompleted)
                    {
                        // The enhancer and the test share StaggeredBlockLock, so a change to one
                        // formation needs the same change in the other and in the text string id.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SBL, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundInfinipuzzle, 3300, StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, new ContentString("2"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 609, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.StaggeredBlockLock, 0, 0, false, PlayerType.None, false, 0, 30), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, BlockModifierFormationType.StaggeredBlockLock));
                    }
                    // Completed form with reward 3300 and number 609.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SBL, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundInfinipuzzle, 3300, StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, new ContentString("2"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 609, null, null, null, null);
                // Segments timer: "5" segments within "60" seconds, threshold 5, enhancer final
                // argument 60.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SBL:
                    if (!isCompleted)
                    {
                        // Segments stats source paired with StatType.InfinipuzzleSegmentsCleared
                        // under StaggeredBlockLock.
                        return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SBL, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundInfinipuzzle, 3350, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("5"), new ContentString("60"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 609, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.StaggeredBlockLock, 0, 0, false, PlayerType.None, false, 0, 60), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, BlockModifierFormationType.StaggeredBlockLock));
                    }
                    // Completed StaggeredBlockLock segments challenge.
                    return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SBL, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundInfinipuzzle, 3350, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("5"), new ContentString("60"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 609, null, null, null, null);
                // Story form with 509 given three times and shown as "5-10". StartingValueFromStat
                // and TestLevelCompleted both read TotalMatchVictoriesStoryInfinipuzzle.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_8:
                    if (!isCompleted)
                    {
                        // Same enhancer shape as the other story cases: BlockFallInSpeedup in
                        // InfinitePuzzleStory, with 509 as the third argument and 6 as the final
                        // one.
                        return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundInfinipuzzle, 3350, StringId.QuestStoryModeLevel, new ContentString("5-10"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 509, statsFInfinipuzzleFastStory, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 509, true, 0, 0, 0, false, PlayerType.None, false, 0, 6), StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle), TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 509));
                    }
                    // Completed story challenge without tracking pieces.
                    return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_8, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundInfinipuzzle, 3350, StringId.QuestStoryModeLevel, new ContentString("5-10"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 509, null, null, null, null);
                // TogglingBlockers segments timer: "10" segments within "60" seconds, threshold
                // 10, enhancer final argument 60, number 209.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2FB:
                    if (!isCompleted)
                    {
                        // The formation in the enhancer and in the test is TogglingBlockers,
                        // matching the ConfigurationModifierTogglingBlockers text.
                        return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2FB, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundInfinipuzzle, 3400, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("10"), new ContentString("60"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.InfinipuzzleBucket, 209, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.TogglingBlockers, 0, 0, false, PlayerType.None, false, 0, 60), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, BlockModifierFormationType.TogglingBlockers));
                    }
                    // Completed TogglingBlockers challenge.
                    return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2FB, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundInfinipuzzle, 3400, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("10"), new ContentString("60"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.InfinipuzzleBucket, 209, null, null, null, null);
                // Story form shown as "1-20", with 119 repeated as the Challenge number, the
                // enhancer's third argument and the TestLevelCompleted argument.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_1:
                    if (!isCompleted)
                    {
                        // Same starting-value and test stat as the other story cases; only 119,
                        // the images and the reward differ.
                        return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundInfinipuzzle, 3400, StringId.QuestStoryModeLevel, new ContentString("1-20"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 119, statsFInfinipuzzleFastStory, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 119, true, 0, 0, 0, false, PlayerType.None, false, 0, 6), StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle), TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 119));
                    }
                    // Completed form of this story challenge.
                    return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_1, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundInfinipuzzle, 3400, StringId.QuestStoryModeLevel, new ContentString("1-20"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 119, null, null, null, null);
                // NoRepeatedColums3 segments timer: "3" segments within "60" seconds, threshold 3,
                // enhancer final argument 60. The formation enum uses the NoRepeatedColums3
                // spelling while the string id uses NoRepeatedColumns3.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0CB:
                    if (!isCompleted)
                    {
                        // Segments stats source and test under NoRepeatedColums3, with number 1109
                        // as in the other NoRepeatedColums3 cases.
                        return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0CB, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundInfinipuzzle, 3400, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("60"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, ChallengeBucketId.InfinipuzzleBucket, 1109, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.NoRepeatedColums3, 0, 0, false, PlayerType.None, false, 0, 60), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, BlockModifierFormationType.NoRepeatedColums3));
                    }
                    // Completed form with the same number 1109.
                    return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0CB, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundInfinipuzzle, 3400, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("60"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, ChallengeBucketId.InfinipuzzleBucket, 1109, null, null, null, null);
                // Plural non-timer NoRepeatedColums3 case: count "3" matches threshold 3.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1CB:
                    if (!isCompleted)
                    {
                        // noEnhancer while open; the test counts InfinipuzzleAllBlocksCleared
                        // under NoRepeatedColums3.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1CB, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundInfinipuzzle, 3450, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1109, statsFInfinipuzzleAllBlocksCleared, noEnhancer, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, BlockModifierFormationType.NoRepeatedColums3));
                    }
                    // Completed plural blocks challenge.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1CB, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundInfinipuzzle, 3450, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1109, null, null, null, null);
                // Singular timer form: "14" seconds shown and passed as the enhancer's final 14,
                // with a hidden threshold of 1.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0CB:
                    if (!isCompleted)
                    {
                        // Countdown and test both use NoRepeatedColums3.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0CB, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundInfinipuzzle, 3450, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("14"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1109, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, BlockModifierFormationType.NoRepeatedColums3, 0, 0, false, PlayerType.None, false, 0, 14), null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, BlockModifierFormationType.NoRepeatedColums3));
                    }
                    // Completed form keeps "14" in its text.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0CB, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundInfinipuzzle, 3450, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("14"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 1109, null, null, null, null);
                // Any id not listed above returns null rather than throwing, so a caller must
                // check for null before using the result.
                default:
                    return null;
            }
        }
    }
}
