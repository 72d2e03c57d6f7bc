/*
 * Builds a Challenge from literal values for each Infinipuzzle challenge id in this group.
 * GetChallenge15b switches on the id, and every case makes one of two constructor calls, chosen by
 * isCompleted. An unfinished challenge receives a shared stat collection, a gameplay enhancer (a
 * countdown timer, a block fall-in speedup or noEnhancer), an optional starting value and a
 * completion test. A finished one receives only its images, quest text, bucket and two numbers.
 * The shared fields statsF... and noEnhancer are only read here, and an id with no case gives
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
        /// Returns a new Challenge for challengeId, or null when the id has no case below. It reads
        /// no mutable state and writes none, so calls may come in any order. isCompleted decides
        /// only which of the two constructor calls a case makes, never which case runs. For
        /// example, F01_InfinipuzzleBlocksClearedModifier_2RS with isCompleted false gives the
        /// 17-argument form with its test. With true it gives the 13-argument form, built from the
        /// same first 13 values.
        /// </summary>
        static private Challenge GetChallenge15b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case body ends in a return in both branches, so control never reaches the next
            // label, and the order of the labels has no effect on the result. C# rejects a
            // duplicated case label, so each id has one definition in this method.
            switch (challengeId)
            {
                //  F15b Challenges  ////////////////////////////////////////////////////////////////////
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RS:
                    {
                        // In-progress row-shift blocks challenge with no timer. It watches
                        // statsFInfinipuzzleAllBlocksCleared, passes noEnhancer and a null
                        // starting value, and its test checks
                        // StatType.InfinipuzzleAllBlocksCleared against 5 under the
                        // ConfigModifier.ModifierRowShift bits. The ContentString "5" in the quest
                        // text is the same 5 as the test threshold, so changing one without the
                        // other makes the text disagree with the rule.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RS,
                                 ChallengeImage.BackgroundBigGold02,
                                ChallengeImage.BackgroundSmallRainbow11,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3500,
                                StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                                new ContentString("5"),
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                null,
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                709,
                                statsFInfinipuzzleAllBlocksCleared,
                                noEnhancer,
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    5, (int)ConfigModifier.ModifierRowShift)
                            );

                        // Completed form of the same challenge. The first 13 arguments, from the
                        // id through 3500 and 709, are copied unchanged from the branch above, and
                        // nothing after 709 is passed. Any edit to an image, the quest text or
                        // these numbers has to be made in both calls, or the challenge would look
                        // different once finished.
                        return new Challenge(
                            ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RS,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3500,
                            StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            new ContentString("5"),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            709);
                    }



                // Timed row-shift blocks challenge. Its quest StringId takes three values: the
                // count, the timer figure and the modifier name. The untimed F01 cases need only a
                // count and a modifier, which is why a third ContentString appears here and only
                // two nulls follow it.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RS:
                    {
                        // The enhancer is a CountdownTimer for ModeType.InfinitePuzzle. Its
                        // arguments are -1 and false, the row-shift modifier cast to ushort, zeros
                        // and false in the middle, PlayerType.None, and 25 last. That 25 is the
                        // number shown by ContentString "25", and the test threshold 2 is the
                        // number shown by ContentString "2", so each pair must change together.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RS,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallCopper05,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3500,
                                StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                                new ContentString("2"),
                                new ContentString("25"),
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                709,
                                statsFInfinipuzzleAllBlocksCleared,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.InfinitePuzzle,
                                    -1,
                                    false,
                                    (ushort)ConfigModifier.ModifierRowShift,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    25),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    2,
                                    (int)ConfigModifier.ModifierRowShift)
                            );

                        // The finished form keeps BackgroundBigPlatinum01,
                        // BackgroundSmallCopper05, 3500 and 709 from the in-progress call. It
                        // drops the stat collection, the timer enhancer, the null starting value
                        // and the test, so a completed timed challenge carries no timer settings.
                        return new Challenge(
                            ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RS,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3500,
                            StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                            new ContentString("2"),
                            new ContentString("25"),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            709);
                    }


                // Timed row-shift segments challenge. It differs from the timed blocks case above
                // in its quest string, in watching statsFInfinipuzzleSegmentCleared and in testing
                // StatType.InfinipuzzleSegmentsCleared. The modifier, 3500 and 709 are the same as
                // in the other row-shift cases.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RS:
                    {
                        // The displayed "5" and "50" become the test threshold 5 and the last
                        // enhancer argument 50. ConfigModifier.ModifierRowShift is cast to ushort
                        // for the enhancer and to int for the test, so both see the same modifier
                        // value.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RS,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallCopper09,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3500,
                                StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                                new ContentString("5"),
                                new ContentString("50"),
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
                                    (ushort)ConfigModifier.ModifierRowShift,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    50),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared,
                                    5,
                                    (int)ConfigModifier.ModifierRowShift)
                            );

                        // Completed row-shift segments challenge with the display values of the
                        // branch above, BackgroundSmallCopper09 included. Only the trailing stat,
                        // enhancer, starting-value and test arguments are left out.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RS,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3500,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("5"),
                            new ContentString("50"),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            709);
                    }

                // Wildcards segments challenge under a timer, with the numbers 3550 and 309. Its
                // modifier value is ShapeModifier.ModifierWildcards, used in both the enhancer and
                // the test, and the quest text names StringId.ConfigurationModifierWildcards.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2W:
                    {
                        // The count 10 and the timer figure 60 are shown as text and repeated as
                        // the test threshold and the last enhancer argument.
                        // ShapeModifier.ModifierWildcards is cast to ushort in one place and to
                        // int in the other, so the enhancer and the test use one modifier value.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2W,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallSilver06,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3550,
                                StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                                new ContentString("10"),
                                new ContentString("60"),
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                309,
                                statsFInfinipuzzleSegmentCleared,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.InfinitePuzzle,
                                    -1,
                                    false,
                                    (ushort)ShapeModifier.ModifierWildcards,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    60),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared,
                                    10,
                                    (int)ShapeModifier.ModifierWildcards)
                            );

                        // Completed wildcards challenge. BackgroundBigPlatinum01,
                        // BackgroundSmallSilver06, 3550, the two figures, the modifier name and
                        // 309 match the in-progress call exactly.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2W,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3550,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("60"),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            309);
                    }


                // Untimed double-shot blocks challenge. It is shaped like the row-shift F01 case
                // but uses ConfigModifier.ModifierDoubleShot and the numbers 3575 and 809. Every
                // double-shot case in this method shares 809.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2DS:
                    {
                        // Not yet finished: it uses the AllBlocksCleared stat collection,
                        // noEnhancer and no starting value. Its test checks 5
                        // InfinipuzzleAllBlocksCleared against the double-shot modifier bits,
                        // matching the quest text "5".
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2DS,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallSilver11,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3575,
                                StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                                new ContentString("5"),
                                new ContentString(StringId.ConfigurationModifierDoubleShot),
                                null,
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                809,
                                statsFInfinipuzzleAllBlocksCleared,
                                noEnhancer,
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    5, (int)ConfigModifier.ModifierDoubleShot)
                            );

                        // Finished double-shot blocks challenge, rebuilt from the same id, images,
                        // 3575, quest string, "5", modifier name and 809 as the branch above.
                        return new Challenge(
                            ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2DS,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3575,
                            StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            new ContentString("5"),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            809);
                    }
                // Timed double-shot blocks challenge with 3600 and 809. It needs 2 clears, shown
                // as "2", under a timer figure of 20.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1DS:
                    {
                        // Incomplete form: a CountdownTimer enhancer for ModeType.InfinitePuzzle
                        // that carries ConfigModifier.ModifierDoubleShot as a ushort and 20 as its
                        // last argument. It adds a test for 2 InfinipuzzleAllBlocksCleared against
                        // the same modifier as an int. The third and fourth ContentStrings hold
                        // "20" and the modifier name, leaving two null slots.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1DS,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallGold04,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3600,
                                StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                                new ContentString("2"),
                                new ContentString("20"),
                                new ContentString(StringId.ConfigurationModifierDoubleShot),
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                809,
                                statsFInfinipuzzleAllBlocksCleared,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.InfinitePuzzle,
                                    -1,
                                    false,
                                    (ushort)ConfigModifier.ModifierDoubleShot,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    20),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    2,
                                    (int)ConfigModifier.ModifierDoubleShot)
                            );

                        // Completed counterpart. BackgroundSmallGold04, 3600 and 809 must stay
                        // identical to the incomplete call so that the finished challenge shows
                        // the same images and numbers.
                        return new Challenge(
                            ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1DS,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3600,
                            StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                            new ContentString("2"),
                            new ContentString("20"),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            809);
                    }


                // Timed double-shot segments challenge: 5 segments under a timer figure of 45. It
                // shares 3600 and 809 with the timed blocks case above but uses
                // BackgroundSmallGold08.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1DS:
                    {
                        // Progress comes from statsFInfinipuzzleSegmentCleared. The test checks
                        // StatType.InfinipuzzleSegmentsCleared reaching the threshold 5 under the
                        // double-shot bits. The enhancer's last argument, 45, is the figure shown
                        // by ContentString "45".
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1DS,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallGold08,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3600,
                                StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                                new ContentString("5"),
                                new ContentString("45"),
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
                                    (ushort)ConfigModifier.ModifierDoubleShot,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    45),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared,
                                    5,
                                    (int)ConfigModifier.ModifierDoubleShot)
                            );

                        // Finished double-shot segments challenge: display values only, identical
                        // to the in-progress call up to 809.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1DS,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3600,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("5"),
                            new ContentString("45"),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            809);
                    }

                // Timed repeated-color-lock segments challenge with 3650 and 409. It is the only
                // case in this method that uses ConfigModifier.ModifierRepeatedColorLock.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RCL:
                    {
                        // The in-progress form asks for 10 segments, shown as "10" and tested with
                        // the threshold 10. The CountdownTimer's last argument, 60, matches the
                        // text "60". The modifier goes to the enhancer as ushort and to the test
                        // as int.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RCL,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallPlatinum06,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3650,
                                StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                                new ContentString("10"),
                                new ContentString("60"),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                409,
                                statsFInfinipuzzleSegmentCleared,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.InfinitePuzzle,
                                    -1,
                                    false,
                                    (ushort)ConfigModifier.ModifierRepeatedColorLock,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    60),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared,
                                    10,
                                    (int)ConfigModifier.ModifierRepeatedColorLock)
                            );

                        // Completed repeated-color-lock challenge, keeping
                        // BackgroundSmallPlatinum06, 3650 and 409 from the call above.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RCL,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3650,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("60"),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            409);
                    }

                // Untimed column-flip blocks challenge: 5 clears with
                // ConfigModifier.ModifierColumnFlip and the numbers 3675 and 909. 909 also appears
                // in the other two column-flip cases.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CF:
                    {
                        // In progress, it uses the blocks stat collection, noEnhancer and a null
                        // starting value. Its test checks StatType.InfinipuzzleAllBlocksCleared
                        // against 5 under the column-flip bits. No timer enhancer is built, so
                        // only two ContentStrings are filled, for the count and the modifier.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CF,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallPlatinum10,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3675,
                                StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                                new ContentString("5"),
                                new ContentString(StringId.ConfigurationModifierColumnFlip),
                                null,
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                909,
                                statsFInfinipuzzleAllBlocksCleared,
                                noEnhancer,
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    5, (int)ConfigModifier.ModifierColumnFlip)
                            );

                        // Completed column-flip blocks challenge. BackgroundSmallPlatinum10, 3675
                        // and 909 repeat the in-progress values.
                        return new Challenge(
                            ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CF,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3675,
                            StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            new ContentString("5"),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            909);
                    }


                // Timed column-flip blocks challenge: 2 clears under a timer figure of 30. It
                // shares 3675 with the untimed column-flip case.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CF:
                    {
                        // Incomplete form. The CountdownTimer enhancer ends in 30, matching
                        // ContentString "30", and the test threshold 2 matches ContentString "2".
                        // ConfigModifier.ModifierColumnFlip is passed as ushort to the enhancer
                        // and as int to the test.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CF,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallRainbow03,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3675,
                                StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                                new ContentString("2"),
                                new ContentString("30"),
                                new ContentString(StringId.ConfigurationModifierColumnFlip),
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                909,
                                statsFInfinipuzzleAllBlocksCleared,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.InfinitePuzzle,
                                    -1,
                                    false,
                                    (ushort)ConfigModifier.ModifierColumnFlip,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    30),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    2,
                                    (int)ConfigModifier.ModifierColumnFlip)
                            );

                        // Completed timed column-flip challenge with BackgroundSmallRainbow03,
                        // 3675 and 909, and with no enhancer, stats or test.
                        return new Challenge(
                            ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CF,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3675,
                            StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                            new ContentString("2"),
                            new ContentString("30"),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            909);
                    }


                // Timed column-flip segments challenge: 5 segments under a timer figure of 60,
                // with 3700 and 909.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CF:
                    {
                        // While unfinished, it tracks statsFInfinipuzzleSegmentCleared and tests
                        // StatType.InfinipuzzleSegmentsCleared at 5 under the column-flip bits.
                        // The enhancer's third argument, -1, and fourth argument, false, are the
                        // same in every CountdownTimer case in this method.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CF,
                                ChallengeImage.BackgroundBigPlatinum01,
                                ChallengeImage.BackgroundSmallRainbow07,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3700,
                                StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                                new ContentString("5"),
                                new ContentString("60"),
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
                                    (ushort)ConfigModifier.ModifierColumnFlip,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    60),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared,
                                    5,
                                    (int)ConfigModifier.ModifierColumnFlip)
                            );

                        // Finished form. Its BackgroundSmallRainbow07, 3700 and 909 must match the
                        // in-progress call.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CF,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3700,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("5"),
                            new ContentString("60"),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            909);
                    }

                // Timed sprouts segments challenge with the numbers 3725 and 509. It is the only
                // ConfigModifier.ModifierSprouts case here and the first case in the switch built
                // on BackgroundBigPlatinum02.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2S:
                    {
                        // It asks for 10 segments, shown as "10" and tested as 10, under a timer
                        // whose last argument, 80, is shown as "80". The enhancer and the test
                        // both take ConfigModifier.ModifierSprouts, cast to ushort and int
                        // respectively.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2S,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallCopper05,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3725,
                                StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                                new ContentString("10"),
                                new ContentString("80"),
                                new ContentString(StringId.ConfigurationModifierSprouts),
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                509,
                                statsFInfinipuzzleSegmentCleared,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.InfinitePuzzle,
                                    -1,
                                    false,
                                    (ushort)ConfigModifier.ModifierSprouts,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    80),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared,
                                    10,
                                    (int)ConfigModifier.ModifierSprouts)
                            );

                        // Completed sprouts challenge, with BackgroundSmallCopper05, 3725 and 509
                        // unchanged from above.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2S,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3725,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("80"),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            509);
                    }

                // Untimed second-shot pass-through blocks challenge: 5 clears with
                // ConfigModifier.ModifierSecondShotPassThrough and the numbers 3750 and 1009. All
                // three pass-through cases share 1009.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SSPT:
                    {
                        // In-progress form: the blocks stat collection, noEnhancer, a null
                        // starting value and a test for 5 InfinipuzzleAllBlocksCleared under the
                        // pass-through bits. The test's 5 is the "5" in the quest text.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SSPT,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver02,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3750,
                                StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                                new ContentString("5"),
                                new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                null,
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                1009,
                                statsFInfinipuzzleAllBlocksCleared,
                                noEnhancer,
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    5, (int)ConfigModifier.ModifierSecondShotPassThrough)
                            );

                        // Finished pass-through blocks challenge, with BackgroundSmallSilver02,
                        // 3750 and 1009 as in the in-progress call.
                        return new Challenge(
                            ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SSPT,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3750,
                            StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            new ContentString("5"),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1009);
                    }


                // Timed pass-through blocks challenge: 2 clears under a timer figure of 30, with
                // 3775 and 1009.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SSPT:
                    {
                        // The enhancer holds the pass-through modifier as ushort and 30 as its
                        // last argument. The test holds the same modifier as int with the
                        // threshold 2. These match the texts "2" and "30".
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SSPT,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver06,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3775,
                                StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                                new ContentString("2"),
                                new ContentString("30"),
                                new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                1009,
                                statsFInfinipuzzleAllBlocksCleared,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.InfinitePuzzle,
                                    -1,
                                    false,
                                    (ushort)ConfigModifier.ModifierSecondShotPassThrough,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    30),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    2,
                                    (int)ConfigModifier.ModifierSecondShotPassThrough)
                            );

                        // Completed timed pass-through challenge. BackgroundSmallSilver06, 3775
                        // and 1009 repeat the values above.
                        return new Challenge(
                            ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SSPT,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3775,
                            StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                            new ContentString("2"),
                            new ContentString("30"),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1009);
                    }


                // Timed pass-through segments challenge: 5 segments under a timer figure of 60,
                // with 3800 and 1009.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SSPT:
                    {
                        // While unfinished, it watches statsFInfinipuzzleSegmentCleared and tests
                        // StatType.InfinipuzzleSegmentsCleared against 5 with the pass-through
                        // bits. The CountdownTimer's last argument, 60, is the "60" in the quest
                        // text.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SSPT,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallSilver11,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3800,
                                StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                                new ContentString("5"),
                                new ContentString("60"),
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
                                    (ushort)ConfigModifier.ModifierSecondShotPassThrough,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    60),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared,
                                    5,
                                    (int)ConfigModifier.ModifierSecondShotPassThrough)
                            );

                        // Finished pass-through segments challenge, with BackgroundSmallSilver11,
                        // 3800 and 1009.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SSPT,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3800,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("5"),
                            new ContentString("60"),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1009);
                    }

                // Timed staggered-block-lock segments challenge, the only
                // ConfigModifier.ModifierStaggeredBlockLock case here. Its numbers are 3800,
                // shared with the pass-through segments case, and 609.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SBL:
                    {
                        // In progress, it asks for 10 segments under a timer figure of 120. That
                        // is the largest timer argument in this method, shared only with the F10
                        // NoRepeatedColumns3 case. "10" and "120" mirror the test threshold and
                        // the enhancer's last argument.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SBL,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallGold08,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3800,
                                StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                                new ContentString("10"),
                                new ContentString("120"),
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                609,
                                statsFInfinipuzzleSegmentCleared,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.InfinitePuzzle,
                                    -1,
                                    false,
                                    (ushort)ConfigModifier.ModifierStaggeredBlockLock,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    120),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared,
                                    10,
                                    (int)ConfigModifier.ModifierStaggeredBlockLock)
                            );

                        // Completed staggered-block-lock challenge, with BackgroundSmallGold08,
                        // 3800 and 609 unchanged.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SBL,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3800,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("10"),
                            new ContentString("120"),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            609);
                    }

                // Untimed blocks challenge with ConfigModifier.ModifierNoRepeatedColumns3 and
                // StringId.ConfigurationModifierNoRepeatedColumns3, using the numbers 3825 and
                // 1109. The three cases that use this modifier share 1109.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CB:
                    {
                        // In-progress form: the blocks stat collection, noEnhancer, a null
                        // starting value and a test for 5 InfinipuzzleAllBlocksCleared under the
                        // NoRepeatedColumns3 bits. The test's 5 matches the text "5".
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CB,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallPlatinum06,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3825,
                                StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                                new ContentString("5"),
                                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                null,
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                1109,
                                statsFInfinipuzzleAllBlocksCleared,
                                noEnhancer,
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    5, (int)ConfigModifier.ModifierNoRepeatedColumns3)
                            );

                        // Finished form, with BackgroundSmallPlatinum06, 3825 and 1109 as above.
                        return new Challenge(
                            ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CB,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3825,
                            StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            new ContentString("5"),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1109);
                    }

                // Timed NoRepeatedColumns3 blocks challenge: 2 clears under a timer figure of 60,
                // with 3850 and 1109.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CB:
                    {
                        // The enhancer carries ConfigModifier.ModifierNoRepeatedColumns3 as ushort
                        // and ends in 60. The test takes the same modifier as int with the
                        // threshold 2. Both match the quest texts "2" and "60".
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CB,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallPlatinum10,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3850,
                                StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                                new ContentString("2"),
                                new ContentString("60"),
                                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                null,
                                null,
                                ChallengeBucketId.InfinipuzzleBucket,
                                1109,
                                statsFInfinipuzzleAllBlocksCleared,
                                new ChallengeGameplayEnhancer(
                                    ChallengeGameplayEnhancerType.CountdownTimer,
                                    ModeType.InfinitePuzzle,
                                    -1,
                                    false,
                                    (ushort)ConfigModifier.ModifierNoRepeatedColumns3,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    60),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared,
                                    2,
                                    (int)ConfigModifier.ModifierNoRepeatedColumns3)
                            );

                        // Completed form. BackgroundSmallPlatinum10, 3850 and 1109 must match the
                        // in-progress call.
                        return new Challenge(
                            ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CB,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3850,
                            StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural,
                            new ContentString("2"),
                            new ContentString("60"),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1109);
                    }


                // Timed NoRepeatedColumns3 segments challenge: 5 segments under a timer figure of
                // 120, with 3875 and 1109.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CB:
                    {
                        // While unfinished, it uses statsFInfinipuzzleSegmentCleared and tests
                        // StatType.InfinipuzzleSegmentsCleared at 5 with the NoRepeatedColumns3
                        // bits. ContentString "120" is the enhancer's last argument.
                        if (!isCompleted) return new Challenge(
                                ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CB,
                                ChallengeImage.BackgroundBigPlatinum02,
                                ChallengeImage.BackgroundSmallRainbow03,
                                ChallengeImage.ForegroundInfinipuzzle,
                                3875,
                                StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                                new ContentString("5"),
                                new ContentString("120"),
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
                                    (ushort)ConfigModifier.ModifierNoRepeatedColumns3,
                                    0,
                                    0,
                                    false,
                                    PlayerType.None,
                                    false,
                                    0,
                                    120),
                                null,
                                TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared,
                                    5,
                                    (int)ConfigModifier.ModifierNoRepeatedColumns3)
                            );

                        // Finished form with BackgroundSmallRainbow03, 3875 and 1109. It is the
                        // last modifier case before the story-level cases.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CB,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3875,
                            StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            new ContentString("5"),
                            new ContentString("120"),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            1109);
                    }

                // The story-level cases start here. They show a single ContentString label with
                // StringId.QuestStoryModeLevel and pass four nulls after it. In each of them, the
                // number after the bucket equals the label's first part times 100, plus its second
                // part, minus one. For example, "2-20" pairs with 2*100+20-1 = 219.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_3:
                    {
                        // In-progress form: a BlockFallInSpeedup enhancer for
                        // ModeType.InfinitePuzzleStory with 219 as its third argument, true as its
                        // fourth and 4 as its last. The timer cases use -1, false and the timer
                        // figure in those places. The starting value comes from
                        // StartingValueFromStat on TotalMatchVictoriesStoryInfinipuzzle, and
                        // TestLevelCompleted checks that same stat for 219.
                        if (!isCompleted) return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_3,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundInfinipuzzle,    
                            3725,
                            StringId.QuestStoryModeLevel,
                            new ContentString("2-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            219,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                219,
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
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 219)
                            );
                        // Completed story challenge. Only the images, 3725, the level label
                        // "2-20", the bucket and 219 are kept. 219 appears once here and three
                        // times in the branch above, and all four must agree.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_3,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundInfinipuzzle,              
                            3725,
                            StringId.QuestStoryModeLevel,
                            new ContentString("2-20"), 
                            null, 
                            null, 
                            null, 
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            219);
                    }
                // Fast story challenge for the "3-20" label and 319, with 3800. Its speedup
                // enhancer's last argument is 5, against 4 or 6 in the other story cases.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_5:
                    {
                        // Unfinished form: statsFInfinipuzzleFastStory, the speedup enhancer with
                        // 319 and true, a starting value read from
                        // TotalMatchVictoriesStoryInfinipuzzle, and TestLevelCompleted for 319 on
                        // that stat.
                        if (!isCompleted) return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_5,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3800,
                            StringId.QuestStoryModeLevel,
                            new ContentString("3-20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            319,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                319,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                5),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 319));
                        // The finished form keeps BackgroundSmallPlatinum01, 3800, "3-20" and 319,
                        // and drops the enhancer, the starting value and the test.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_5,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3800,
                            StringId.QuestStoryModeLevel,
                            new ContentString("3-20"),
                            null,
                            null,
                            null,
                            null, 
                            ChallengeBucketId.InfinipuzzleBucket,
                            319);
                    }


                // Fast story challenge for "6-10", which pairs with 609 because 6*100+10-1 = 609.
                // It uses BackgroundBigPlatinum01 and 3550.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_10:
                    {
                        // The speedup enhancer gets 609 and true, with a last argument of 4.
                        // TestLevelCompleted checks TotalMatchVictoriesStoryInfinipuzzle for 609,
                        // the same number passed after the bucket.
                        if (!isCompleted) return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_10,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3550,
                            StringId.QuestStoryModeLevel,
                            new ContentString("6-10"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.InfinipuzzleBucket,
                            609,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                609,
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
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 609));
                        // Completed "6-10" challenge. The bucket argument shares a line with the
                        // last null, but the arguments follow the same 13-value order as every
                        // other completed call.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_10,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3550,
                            StringId.QuestStoryModeLevel,
                            new ContentString("6-10"),
                            null,
                            null,
                            null,
                            null,ChallengeBucketId.InfinipuzzleBucket,
                            609);
                    }
                // Fast story challenge for "7-10" and 709, with 3625. 709 is also the number
                // passed in the row-shift cases, so the value alone does not separate the cases;
                // only the switch on the id does.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_12:
                    {
                        // In progress, the speedup enhancer carries 709, true and a last argument
                        // of 6. The starting value and the level test both read
                        // TotalMatchVictoriesStoryInfinipuzzle, and the test checks for 709.
                        if (!isCompleted) return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_12,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3625,
                            StringId.QuestStoryModeLevel,
                            new ContentString("7-10"),
                            null,
                            null,
                            null,
                            null,ChallengeBucketId.InfinipuzzleBucket,
                            709,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                709,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                6),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 709));
                        // Finished "7-10" challenge, with BackgroundSmallPlatinum01, 3625 and 709
                        // from the call above.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_12,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3625,
                            StringId.QuestStoryModeLevel,
                            new ContentString("7-10"),
                            null,
                            null,
                            null,
                            null,ChallengeBucketId.InfinipuzzleBucket,
                            709);
                    }
                // Fast story challenge for "8-10" and 809, with 3700, on BackgroundBigPlatinum01
                // and BackgroundSmallRainbow11.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_14:
                    {
                        // Unfinished form: the speedup enhancer takes 809, true and 6.
                        // TestLevelCompleted checks 809 on TotalMatchVictoriesStoryInfinipuzzle,
                        // the same stat the starting value is read from.
                        if (!isCompleted) return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_14,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3700,
                            StringId.QuestStoryModeLevel,
                            new ContentString("8-10"),
                            null,
                            null,
                            null,
                            null,ChallengeBucketId.InfinipuzzleBucket,
                            809,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                809,
                                true,
                                0,
                                0,
                                0, 
                                false,
                                PlayerType.None, 
                                false,
                                0,
                                6),
                            StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 809));
                        // Finished "8-10" challenge. 3700 and 809 repeat the in-progress values.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_14,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3700,
                            StringId.QuestStoryModeLevel,
                            new ContentString("8-10"),
                            null,
                            null,
                            null,
                            null,ChallengeBucketId.InfinipuzzleBucket,
                            809);
                    }
                // Fast story challenge for "9-10" and 909, with 3800, back on
                // BackgroundBigPlatinum02.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_16:
                    {
                        // In-progress form: a speedup enhancer with 909, true and a last argument
                        // of 4, plus a level test for 909 read from
                        // TotalMatchVictoriesStoryInfinipuzzle.
                        if (!isCompleted) return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_16,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3800,
                            StringId.QuestStoryModeLevel,
                            new ContentString("9-10"),
                            null,
                            null,
                            null,
                            null,ChallengeBucketId.InfinipuzzleBucket,
                            909,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                909,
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
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 909));
                        // Completed "9-10" challenge, with BackgroundSmallGold04, 3800 and 909.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_16,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3800,
                            StringId.QuestStoryModeLevel,
                            new ContentString("9-10"),
                            null,
                            null,
                            null,
                            null,ChallengeBucketId.InfinipuzzleBucket,
                            909);
                    }
                // Fast story challenge for "10-10" and 1009, with 3875, and the last case in the
                // switch. 10*100+10-1 = 1009 keeps the label-to-number pattern of the other story
                // cases.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_18:
                    {
                        // Unfinished form: the speedup enhancer takes 1009, true and 4, and
                        // TestLevelCompleted checks TotalMatchVictoriesStoryInfinipuzzle for 1009.
                        if (!isCompleted) return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_18,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3875,
                            StringId.QuestStoryModeLevel,
                            new ContentString("10-10"),
                            null,
                            null,
                            null,
                            null,ChallengeBucketId.InfinipuzzleBucket,
                            1009,
                            statsFInfinipuzzleFastStory,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                ModeType.InfinitePuzzleStory,
                                1009,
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
                            TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 1009));
                        // Finished "10-10" challenge, with BackgroundSmallRainbow07, 3875 and
                        // 1009, the same values as the branch above.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_18,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundInfinipuzzle,
                            3875,
                            StringId.QuestStoryModeLevel,
                            new ContentString("10-10"),
                            null,
                            null,
                            null,
                            null,ChallengeBucketId.InfinipuzzleBucket,
                            1009);
                    }

 
 
            }

            // Reached only for an id with no case above. The method returns null rather than
            // throwing, so a caller must check the result before using it.
            return null;
        }
    }
}
