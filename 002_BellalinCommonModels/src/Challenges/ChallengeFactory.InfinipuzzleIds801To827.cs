/*
 * Builds Challenge objects for a fixed set of Infinipuzzle challenge ids inside the static partial
 * ChallengeFactory, with one switch case per id. Each case returns one of two constructions,
 * chosen by isCompleted. One is a display-only form whose last four arguments are null. The other
 * also passes a stats reference, a gameplay enhancer, a starting value and a completion test, all
 * built from members and helpers of the same partial class. Three shapes recur: timed
 * segment-clearing under a modifier bit, a story level with a speed-up enhancer, and a new high
 * score with or without a modifier. An id with no case here gives null.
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
        /// Maps one challenge id and a completion flag to a newly allocated Challenge, or to null
        /// when the id has no case below. Apart from its parameters, the body reads the shared
        /// members statsFInfinipuzzleSegmentCleared, statsFInfinipuzzleFastStory,
        /// statsFInfinipuzzleBlocksShot and noEnhancer. It also calls
        /// TestStatAgainstInfinipuzzleModifierBits, TestLevelCompleted, TestStat and
        /// StartingValueFromStat. The body assigns nothing outside its own local, and each call
        /// constructs a separate Challenge even for the same id.
        /// </summary>
        private static Challenge GetChallenge16a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // challengeIdSub is a copy of the enum parameter. Enums are value types, so switching
            // on it selects exactly the same case as switching on challengeId would.
            ChallengeAndMedalId challengeIdSub = challengeId;

            // Each case label is one enum member and matches only that exact value, so source
            // order never affects which case runs. The fifth constructor argument is nondecreasing
            // in source order, from 3875 in the first case to 4175 in the last. Placing a new case
            // by that value keeps the run intact.
            switch (challengeIdSub)
            {
                // Timed segment-clearing under the RowShift modifier. Three pairs of values must
                // agree. The first ContentString "10" matches the goal 10 passed to
                // TestStatAgainstInfinipuzzleModifierBits. The second ContentString "90" matches
                // the last enhancer argument 90. The bit 1024 is passed both to the enhancer and
                // to the test. Changing one member of a pair without the other makes the displayed
                // text differ from the condition that is actually checked.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RS:
                    // Both branches pass the same first thirteen arguments; isCompleted only
                    // decides whether the last four are null or filled in. An edit to an image,
                    // number or string in one construction has to be repeated in the other, or the
                    // completed and incomplete views of this id will disagree.
                    if (isCompleted)
                    {
                        // Display-only form. 3875 is the smallest value of the fifth argument in
                        // this method. 709 is also the number the
                        // F30_InfinipuzzleNewHighscoreModifier_0RS case passes with the same
                        // ConfigurationModifierRowShift string. BackgroundBigPlatinum02 is the
                        // only big background here that is not a Rainbow one.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RS,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3875,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("90"),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            709,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form. The enhancer is a CountdownTimer in ModeType.InfinitePuzzle
                        // with -1 in its third slot and false in its fourth; every timer case here
                        // shares that pattern, while story cases put their level number and true
                        // there. 1024 is 2^10, a single bit, and the test gets
                        // StatType.InfinipuzzleSegmentsCleared, 10 and that same 1024. The
                        // starting-value argument is null in every timer case.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RS,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3875,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("90"),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            709,
                            statsFInfinipuzzleSegmentCleared,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.InfinitePuzzle,
                                -1,
                                false,
                                1024,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                90),
                            null,
                            TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 1024));
                    }
                // Story level with a block-fall speed-up. The label "4-20" and the number 419
                // follow the relation that holds in every story case of this method: the part
                // before the dash times 100, plus the part after it minus 1. Here that is 4 × 100
                // + 20 − 1 = 419. The number appears three times in the full form and must be the
                // same in all three.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_7:
                    // As in every case here, the completed branch leaves the stats reference,
                    // enhancer, starting value and test as null. Only the incomplete branch builds
                    // the level check.
                    if (isCompleted)
                    {
                        // Display-only story form. 3900 is shared with the next two cases in
                        // source order. BackgroundSmallCopper05 is also used by
                        // F2_InfinipuzzleFastStory_22, which differs from this case in its big
                        // background.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_7,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3900,
                            StringId.QuestStoryModeLevel,
                            new ContentString("4-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            419,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full story form: a BlockFallInSpeedup enhancer in
                        // ModeType.InfinitePuzzleStory, with 419 as its third argument, true as
                        // its fourth and 4 as its last. StartingValueFromStat and
                        // TestLevelCompleted both take
                        // StatType.TotalMatchVictoriesStoryInfinipuzzle, so the starting value and
                        // the completion test come from one stat. The test also receives the same
                        // 419.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_7,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3900,
                            StringId.QuestStoryModeLevel,
                            new ContentString("4-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            419,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                419,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                4),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 419));
                    }
                // Story id _20 sits between _7 and _9 in source order, but its label "11-10"
                // traces to 11 × 100 + 10 − 1 = 1109. Case order in a switch has no effect on
                // matching, so this placement changes nothing at run time.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_20:
                    // The flag only chooses between the display-only and full constructions below;
                    // no other state decides the returned values.
                    if (isCompleted)
                    {
                        // Same 3900 and big background as _7. The number 1109 is also passed by
                        // both NoRepeatedColumns3 cases, which use different string ids and stats,
                        // so a search by this number alone finds unrelated challenges.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_20,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3900,
                            StringId.QuestStoryModeLevel,
                            new ContentString("11-10"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1109,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // The last enhancer argument here is 3, not 4. Among the story cases in
                        // this method, levels 419, 519, 619 and 719 pass 4, while 819 and every
                        // higher level pass 3. Both values are literals; nothing in the code
                        // derives one from the level.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_20,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3900,
                            StringId.QuestStoryModeLevel,
                            new ContentString("11-10"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1109,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                1109,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                3),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 1109));
                    }
                // The same timed segment shape as _2RS, under the DoubleShot modifier: goal "10"
                // and 10, timer "60" and 60, and bit 8 (2^3) in both the enhancer and the test. Of
                // the five timer cases here, this is the only one whose bit is below 128 and whose
                // timer value is below 90.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2DS:
                    if (isCompleted)
                    {
                        // 809 matches the F30 DoubleShot high-score case, which also passes
                        // ConfigurationModifierDoubleShot as its modifier string.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2DS,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3900,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("60"),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            809,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full timed form. The test arguments are
                        // StatType.InfinipuzzleSegmentsCleared, 10 and 8. The stats reference is
                        // statsFInfinipuzzleSegmentCleared, the same field every timer case
                        // passes. The enhancer's fifth argument is again 8, matching the test's
                        // bit.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2DS,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3900,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("60"),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            809,
                            statsFInfinipuzzleSegmentCleared,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.InfinitePuzzle,
                                -1,
                                false,
                                8,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                60),
                            null,
                            TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 8));
                    }
                // Story id _9. "5-20" traces to 5 × 100 + 20 − 1 = 519, the value used for the
                // thirteenth argument, the enhancer's level slot and TestLevelCompleted.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_9:
                    if (isCompleted)
                    {
                        // 3925 appears only in this case, so source order keeps the run 3900 →
                        // 3925 → 3950 nondecreasing.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_9,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3925,
                            StringId.QuestStoryModeLevel,
                            new ContentString("5-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            519,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // The last enhancer argument is 4, as in the other story levels below 800
                        // in this method. The level 519 is repeated in the enhancer and the test.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_9,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3925,
                            StringId.QuestStoryModeLevel,
                            new ContentString("5-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            519,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                519,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                4),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 519));
                    }
                // ColumnFlip timer: goal "10", timer "120" with a last enhancer argument of 120,
                // and bit 128 (2^7). The value 120 also appears in the SecondShotPassThrough timer
                // case, so the timer value alone does not identify a case.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CF:
                    if (isCompleted)
                    {
                        // 909 matches F30_InfinipuzzleNewHighscoreModifier_0CF, which carries the
                        // same ConfigurationModifierColumnFlip string.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CF,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3950,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("120"),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            909,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // TestStatAgainstInfinipuzzleModifierBits gets 10 and 128. If the modifier
                        // bit changes, the enhancer's fifth argument, also 128 here, has to change
                        // with it, or the enhancer and the test will refer to different bits.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CF,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3950,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("120"),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            909,
                            statsFInfinipuzzleSegmentCleared,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.InfinitePuzzle,
                                -1,
                                false,
                                128,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                120),
                            null,
                            TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 128));
                    }
                // Story id _11. "6-20" gives 6 × 100 + 20 − 1 = 619, and this case shares 3950
                // with the two cases around it.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_11:
                    if (isCompleted)
                    {
                        // Display-only form with BackgroundSmallGold04.
                        // F30_InfinipuzzleNewHighscoreModifier_0RCL also uses that small
                        // background, paired with a different big background.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_11,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3950,
                            StringId.QuestStoryModeLevel,
                            new ContentString("6-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            619,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form: 619 in the thirteenth argument, the enhancer and
                        // TestLevelCompleted, and 4 as the final enhancer argument.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_11,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3950,
                            StringId.QuestStoryModeLevel,
                            new ContentString("6-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            619,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                619,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                4),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 619));
                    }
                // SecondShotPassThrough timer: bit 256 (2^8), timer "120" and 120, goal "10" and
                // 10. Its thirteenth argument, 1009, is shared with the F30 _0SSPT high-score case
                // for the same modifier string.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SSPT:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SSPT,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3950,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("120"),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1009,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full timed form: the enhancer and the test both carry 256, and the
                        // starting value is null as in the other timer cases.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SSPT,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3950,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("120"),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1009,
                            statsFInfinipuzzleSegmentCleared,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.InfinitePuzzle,
                                -1,
                                false,
                                256,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                120),
                            null,
                            TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 256));
                    }
                // Story id _13. "7-20" gives 7 × 100 + 20 − 1 = 719. It is the highest story level
                // in this method whose last enhancer argument is 4.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_13:
                    if (isCompleted)
                    {
                        // 3975 appears only here and sits between the 3950 run above and the 4000
                        // run below.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_13,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3975,
                            StringId.QuestStoryModeLevel,
                            new ContentString("7-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            719,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full story form with 719 repeated in three places and 4 as the last
                        // enhancer argument. statsFInfinipuzzleFastStory is the stats reference
                        // for every story case.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_13,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3975,
                            StringId.QuestStoryModeLevel,
                            new ContentString("7-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            719,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                719,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                4),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 719));
                    }
                // Timer case under the ConfigurationModifierNoRepeatedColumns3 modifier, with bit
                // 512 (2^9) and the largest timer value here, "240" and 240. The fifth argument,
                // 4000, is shared with the next two story cases.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CB:
                    if (isCompleted)
                    {
                        // 1109 equals the number used by F30_InfinipuzzleNewHighscoreModifier_0CB,
                        // which has the same modifier string, and also by story case _20.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CB,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4000,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("240"),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1109,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // The test takes StatType.InfinipuzzleSegmentsCleared, 10 and 512, and the
                        // enhancer's fifth argument is 512. Across the five timer cases the bits
                        // are 1024, 8, 128, 256 and 512, each a distinct single bit.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CB,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4000,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("240"),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1109,
                            statsFInfinipuzzleSegmentCleared,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.InfinitePuzzle,
                                -1,
                                false,
                                512,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                240),
                            null,
                            TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 512));
                    }
                // Story id _15. "8-20" gives 8 × 100 + 20 − 1 = 819, the lowest level in this
                // method whose last enhancer argument is 3.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_15:
                    if (isCompleted)
                    {
                        // BackgroundSmallPlatinum10 is also used by the F30 DoubleShot case, under
                        // a different big background.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_15,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4000,
                            StringId.QuestStoryModeLevel,
                            new ContentString("8-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            819,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form: 819 in three places and 3 as the final enhancer argument.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_15,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4000,
                            StringId.QuestStoryModeLevel,
                            new ContentString("8-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            819,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                819,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                3),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 819));
                    }
                // Story id _17. "9-20" gives 9 × 100 + 20 − 1 = 919.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_17:
                    if (isCompleted)
                    {
                        // This is the last of the three cases that pass 4000 as the fifth
                        // argument.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_17,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4000,
                            StringId.QuestStoryModeLevel,
                            new ContentString("9-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            919,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full story form: BlockFallInSpeedup with level 919, true, and 3 as the
                        // last argument. The starting value and the test both use
                        // StatType.TotalMatchVictoriesStoryInfinipuzzle.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_17,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4000,
                            StringId.QuestStoryModeLevel,
                            new ContentString("9-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            919,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                919,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                3),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 919));
                    }
                // Story id _19. "10-20" gives 10 × 100 + 20 − 1 = 1019, so a two-digit first part
                // yields a four-digit number under the same relation.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_19:
                    if (isCompleted)
                    {
                        // 4025 starts a run of three story cases that share this fifth argument.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_19,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4025,
                            StringId.QuestStoryModeLevel,
                            new ContentString("10-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1019,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form: 1019 in the thirteenth argument, the enhancer and
                        // TestLevelCompleted, and 3 as the last enhancer argument.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_19,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4025,
                            StringId.QuestStoryModeLevel,
                            new ContentString("10-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1019,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                1019,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                3),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 1019));
                    }
                // Story id _21. "11-20" gives 1119, while _20's "11-10" gives 1109. The first
                // parts match, the second parts differ by 10, and so do the numbers.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_21:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_21,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4025,
                            StringId.QuestStoryModeLevel,
                            new ContentString("11-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1119,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form: 1119 repeated three times and 3 as the final enhancer
                        // argument.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_21,
                            ChallengeImage.BackgroundBigRainbow01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4025,
                            StringId.QuestStoryModeLevel,
                            new ContentString("11-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1119,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                1119,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                3),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 1119));
                    }
                // Story id _22. "12-29" gives 12 × 100 + 29 − 1 = 1228, the highest level in this
                // method. This is the first case in source order with BackgroundBigRainbow02, and
                // every case after it uses that big background too.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_22:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_22,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4025,
                            StringId.QuestStoryModeLevel,
                            new ContentString("12-29"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1228,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full story form: 1228 in the enhancer and the test, with 3 as the last
                        // enhancer argument.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_22,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4025,
                            StringId.QuestStoryModeLevel,
                            new ContentString("12-29"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1228,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                1228,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                3),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 1228));
                    }
                // New high score without a modifier. There are no ContentString arguments at all,
                // and the thirteenth slot holds -1, where the modifier and story cases pass a
                // positive number. The incomplete form builds the starting value and the test from
                // StatType.BestInfinipuzzleScoreInRound.
                case ChallengeAndMedalId.F3_InfinipuzzleNewHighscore_0:
                    if (isCompleted)
                    {
                        // The string id is StringId.QuestInfinipuzzleNewHighScore. This is the
                        // only case here whose five ContentString slots are all null.
                        return new Challenge(
                            ChallengeAndMedalId.F3_InfinipuzzleNewHighscore_0,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4050,
                            StringId.QuestInfinipuzzleNewHighScore,
                            null,
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            -1,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // TestStat receives the stat and 1. statsFInfinipuzzleBlocksShot is the
                        // stats reference here and in every F30 case below. The enhancer slot
                        // takes the shared noEnhancer instead of null, so the incomplete form
                        // still has a non-null entry there.
                        return new Challenge(
                            ChallengeAndMedalId.F3_InfinipuzzleNewHighscore_0,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4050,
                            StringId.QuestInfinipuzzleNewHighScore,
                            null,
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            -1,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleScoreInRound),
                            TestStat(StatType.BestInfinipuzzleScoreInRound, 1));
                    }
                // High score under the ShotBlockers modifier, the first of eleven F30 cases. Each
                // one passes a single ContentString naming its modifier. Each builds its starting
                // value and TestStat(…, 1) from one BestInfinipuzzleRoundUsing… stat. The number
                // here is 129, while the later F30 cases step by 100 from 209 to 1109.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SB:
                    if (isCompleted)
                    {
                        // Display-only form: the modifier string is the only ContentString, and
                        // 129 is the thirteenth argument.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SB,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4075,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            129,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form: noEnhancer, with StartingValueFromStat and TestStat both
                        // taking StatType.BestInfinipuzzleRoundUsingShotBlockers. The starting
                        // value and the test must name the same stat.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SB,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4075,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            129,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingShotBlockers),
                            TestStat(StatType.BestInfinipuzzleRoundUsingShotBlockers, 1));
                    }
                // High score under ConfigurationModifierTogglingBlockers with 209. The stat used
                // in the full form is named BestInfinipuzzleRoundUsingFloatingBlockers, so
                // searching by one name does not find the other.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0FB:
                    if (isCompleted)
                    {
                        // The fifth argument, 4075, is shared with the ShotBlockers case just
                        // above.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0FB,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4075,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            209,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // The starting value and the test both read
                        // StatType.BestInfinipuzzleRoundUsingFloatingBlockers, with the threshold
                        // argument 1.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0FB,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4075,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            209,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingFloatingBlockers),
                            TestStat(StatType.BestInfinipuzzleRoundUsingFloatingBlockers, 1));
                    }
                // High score under the Wildcards modifier with 309. 4100 starts a run of four F30
                // cases sharing that fifth argument.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0W:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0W,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4100,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            309,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form: StatType.BestInfinipuzzleRoundUsingWildcards drives both the
                        // starting value and TestStat, with the stats reference
                        // statsFInfinipuzzleBlocksShot.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0W,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4100,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            309,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingWildcards),
                            TestStat(StatType.BestInfinipuzzleRoundUsingWildcards, 1));
                    }
                // High score under the RepeatedColorLock modifier with 409, second in the 4100
                // run.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RCL:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RCL,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4100,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            409,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // The starting value and the test use
                        // StatType.BestInfinipuzzleRoundUsingRepeatedColorLock. Changing the stat
                        // in one call but not the other would split them.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RCL,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4100,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            409,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingRepeatedColorLock),
                            TestStat(StatType.BestInfinipuzzleRoundUsingRepeatedColorLock, 1));
                    }
                // High score under the Sprouts modifier with 509, third in the 4100 run.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0S:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0S,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4100,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            509,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form built on StatType.BestInfinipuzzleRoundUsingSprouts, with
                        // noEnhancer and TestStat threshold argument 1.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0S,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4100,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            509,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingSprouts),
                            TestStat(StatType.BestInfinipuzzleRoundUsingSprouts, 1));
                    }
                // High score under the StaggeredBlockLock modifier with 609, last of the four
                // cases that pass 4100.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SBL:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SBL,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4100,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            609,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // The starting value and the test both take
                        // StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SBL,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4100,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            609,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock),
                            TestStat(StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock, 1));
                    }
                // High score under the RowShift modifier. 709 is the same number the _2RS timer
                // case passes with the same modifier string, and 4125 appears only here.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RS:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RS,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4125,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            709,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form built on StatType.BestInfinipuzzleRoundUsingRowShift. Unlike
                        // the _2RS timer case, there is no modifier bit and the enhancer slot
                        // takes noEnhancer.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RS,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4125,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            709,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingRowShift),
                            TestStat(StatType.BestInfinipuzzleRoundUsingRowShift, 1));
                    }
                // High score under the DoubleShot modifier with 809, matching the _2DS timer case.
                // 4150 starts a run of three.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0DS:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0DS,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4150,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            809,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // The starting value and TestStat use
                        // StatType.BestInfinipuzzleRoundUsingDoubleShot.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0DS,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4150,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            809,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingDoubleShot),
                            TestStat(StatType.BestInfinipuzzleRoundUsingDoubleShot, 1));
                    }
                // High score under the ColumnFlip modifier with 909, the same number as the _2CF
                // timer case.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CF:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CF,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4150,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            909,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form built on StatType.BestInfinipuzzleRoundUsingColumnFlip, with
                        // the threshold argument 1.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CF,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4150,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            909,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingColumnFlip),
                            TestStat(StatType.BestInfinipuzzleRoundUsingColumnFlip, 1));
                    }
                // High score under the SecondShotPassThrough modifier with 1009, matching the
                // _2SSPT timer case. It is the last of the three cases passing 4150.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SSPT:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SSPT,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4150,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1009,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // The starting value and the test both take
                        // StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SSPT,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4150,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1009,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough),
                            TestStat(StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough, 1));
                    }
                // Last case: high score under the NoRepeatedColumns3 modifier with 1109, matching
                // the _2CB timer case. Its fifth argument, 4175, is the largest in the method.
                case ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CB:
                    if (isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CB,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4175,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1109,
                            null,
                            null,
                            null,
                            null);
                    }
                    else
                    {
                        // Full form built on
                        // StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3, with
                        // statsFInfinipuzzleBlocksShot and noEnhancer like the other F30 cases.
                        return new Challenge(
                            ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CB,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            4175,
                            StringId.QuestInfinipuzzleNewHighScoreModifier,
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1109,
                            statsFInfinipuzzleBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3),
                            TestStat(StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3, 1));
                    }
                // Any ChallengeAndMedalId value without a case above, including members not
                // handled in this part of the class, lands here.
                default:
                    break;
            }

            // Every case returns from both of its branches, so only ids that reached the default
            // get here. The caller receives null for them, and the method does not throw.
            return null;
        }
    }
}
