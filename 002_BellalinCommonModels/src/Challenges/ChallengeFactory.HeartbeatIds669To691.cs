/*
 * Builds the Challenge description for one group of Heartbeat-mode ids, in either a playable form
 * or a completed form. GetChallenge11b switches on the id. For each id it handles, the incomplete
 * branch passes a stat set, an enhancer (or noEnhancer) and a test built by TestStat or
 * TestStatAfterScore. The completed branch repeats the same images, integer, StringId and
 * ContentStrings but passes null for those last four arguments. Ids with no case fall to default
 * and yield null. Shown text and tested thresholds are separate literals, so changing one never
 * changes the other.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a new Challenge on every call, and nothing is cached here. The isCompleted flag
        /// only decides whether the gameplay parts (stat set, enhancer, test) are attached. Every
        /// display argument is written identically in both branches of each case, so an edit to an
        /// image, to the integer after the images, to the StringId or to a ContentString must be
        /// made in two places.
        /// </summary>
        private static Challenge GetChallenge11b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Cases are ordered by the integer passed after the three images, from 2800 up to
            // 3325, with ties such as the two 2900 cases. The big background follows the same
            // order, moving from BackgroundBigPlatinum01 to Platinum02, then Rainbow01, then
            // Rainbow02. Keeping new cases in that order keeps both sequences readable.
            switch (challengeId)
            {
                case ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_2:
                    // Incomplete form: the test TestStat(HeartbeatScoreInRound, 200) matches the
                    // first ContentString "200". The HorizontalMovesCounter enhancer's last
                    // argument, 150, matches the second ContentString "150". Each number is
                    // written twice, as text and as a value, so the two must be edited together.
                    if (!isCompleted)
                    {
                        // Throughout this method the argument after
                        // ChallengeBucketId.HeartbeatBucket is -1, and the argument after the
                        // enhancer slot is null. Only the first two ContentString slots are ever
                        // filled; the next three are always null.
                        return new Challenge(
                            ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_2,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundHeartbeat,
                            2800, StringId.QuestHeartbeatScoreWithinMoves,
                            new ContentString("200"),
                            new ContentString("150"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksShot,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter,
                                Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None,
                                false, 0, 150),
                            null, TestStat(Stats.StatType.HeartbeatScoreInRound, 200));
                    }
                    // Completed form: the display values are unchanged, but the stat set,
                    // enhancer, following argument and test are all null, so a finished challenge
                    // carries no gameplay hooks. The completed branches pass null in the enhancer
                    // slot even where the incomplete branch would use noEnhancer.
                    return new Challenge(
                        ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_2,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundHeartbeat,
                        2800, StringId.QuestHeartbeatScoreWithinMoves,
                        new ContentString("200"),
                        new ContentString("150"),
                        null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // An AfterScore case without a second ContentString: only the score number is
                // shown, while the counted threshold of 1 goes with the Singular StringId.
                case ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_1:
                    if (!isCompleted)
                    {
                        // TestStatAfterScore takes a counted stat and its threshold, followed by a
                        // second stat and its threshold. Here it counts 1
                        // HeartbeatAllBlocksClearedBeforeMismatch, paired with
                        // HeartbeatScoreInRound at 250. The combined set
                        // statsEHeartbeatBlocksShotBlocksCleared is used because two stats are
                        // involved.
                        return new Challenge(
                            ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_1,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundHeartbeat,
                            2825, StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchSingular,
                            new ContentString("250"),
                            null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                            -1, statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, null,
                            TestStatAfterScore(Stats.StatType.HeartbeatAllBlocksClearedBeforeMismatch,
                                1,
                                Stats.StatType.HeartbeatScoreInRound,
                                250));
                    }
                    // The completed form keeps the Singular StringId and the lone "250", so the
                    // finished entry reads the same as the open one.
                    return new Challenge(
                        ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_1,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundHeartbeat,
                        2825, StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchSingular,
                        new ContentString("250"),
                        null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Timed wildcard-triplet case. The _3 variant further down repeats this layout
                // with 60 in place of 90 and 3000 in place of 2875.
                case ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_2:
                    if (!isCompleted)
                    {
                        // The CountdownTimer enhancer ends with 90, matching the second
                        // ContentString "90". The test counts 2 HeartbeatWildcardTriplets,
                        // matching "2" and the Plural StringId.
                        return new Challenge(
                            ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_2,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundHeartbeat,
                            2875, StringId.QuestHeartbeatWildcardTripletTimerPlural,
                            new ContentString("2"),
                            new ContentString("90"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatWildcardTriplet,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None,
                                false, 0, 90),
                            null, TestStat(Stats.StatType.HeartbeatWildcardTriplets, 2));
                    }
                    // Completed: the "90" stays in the text even though no CountdownTimer enhancer
                    // is attached any more.
                    return new Challenge(
                        ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_2,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundHeartbeat,
                        2875, StringId.QuestHeartbeatWildcardTripletTimerPlural,
                        new ContentString("2"),
                        new ContentString("90"),
                        null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Untimed count of fully cleared block sets, using the plural StringId with a
                // single number.
                case ChallengeAndMedalId.E3_HeartbeatBlocksCleared_2:
                    if (!isCompleted)
                    {
                        // No enhancer is wanted, so noEnhancer fills the enhancer slot and only
                        // one ContentString is given. The test threshold 3 repeats that string's
                        // "3".
                        return new Challenge(
                            ChallengeAndMedalId.E3_HeartbeatBlocksCleared_2,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundHeartbeat,
                            2900, StringId.QuestHeartbeatBlocksClearedPlural,
                            new ContentString("3"),
                            null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1,
                            statsEHeartbeatBlocksCleared, noEnhancer, null,
                            TestStat(Stats.StatType.HeartbeatAllBlocksCleared, 3));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E3_HeartbeatBlocksCleared_2,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundHeartbeat,
                        2900, StringId.QuestHeartbeatBlocksClearedPlural,
                        new ContentString("3"),
                        null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // This case shares the integer 2900 with E3_HeartbeatBlocksCleared_2 just above,
                // so that value does not pick out one case on its own.
                case ChallengeAndMedalId.E00_HeartbeatNoMismatch_4:
                    if (!isCompleted)
                    {
                        // Tests HeartbeatScoreBeforeMismatch against 250, using the
                        // statsEHeartbeatBlocksShot set that the plain score cases also use. The
                        // displayed "250" is a separate literal from the threshold.
                        return new Challenge(
                            ChallengeAndMedalId.E00_HeartbeatNoMismatch_4,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundHeartbeat,
                            2900, StringId.QuestHeartbeatScoreNoMismatch,
                            new ContentString("250"),
                            null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                            -1, statsEHeartbeatBlocksShot, noEnhancer, null,
                            TestStat(Stats.StatType.HeartbeatScoreBeforeMismatch, 250));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E00_HeartbeatNoMismatch_4,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundHeartbeat,
                        2900, StringId.QuestHeartbeatScoreNoMismatch,
                        new ContentString("250"),
                        null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // This case starts the BackgroundBigPlatinum02 run. The _5 variant of this id
                // further down raises the block count to 3 and the timer to 45.
                case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_4:
                    if (!isCompleted)
                    {
                        // It needs 2 HeartbeatAllBlocksCleared under a CountdownTimer whose last
                        // argument is 35, the same number shown in the second ContentString. The
                        // threshold "2" appears once as text and once in TestStat.
                        return new Challenge(
                            ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_4,
                            ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundHeartbeat,
                            2950, StringId.QuestHeartbeatBlocksClearedTimerPlural,
                            new ContentString("2"),
                            new ContentString("35"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None,
                                false, 0,
                                35), null,
                            TestStat(Stats.StatType.HeartbeatAllBlocksCleared, 2));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_4,
                        ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundHeartbeat,
                        2950, StringId.QuestHeartbeatBlocksClearedTimerPlural,
                        new ContentString("2"),
                        new ContentString("35"),
                        null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Untimed triplet count: it needs 3 HeartbeatWildcardTriplets with noEnhancer,
                // compared with 2 in the timed E40 cases. It shares 2950 with the preceding E30
                // case.
                case ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_2:
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_2,
                            ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundHeartbeat,
                            2950, StringId.QuestHeartbeatWildcardTripletPlural,
                            new ContentString("3"),
                            null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatWildcardTriplet,
                            noEnhancer, null,
                            TestStat(Stats.StatType.HeartbeatWildcardTriplets, 3));
                    }
                    // Completed: the same images and text, with no stat set or test.
                    return new Challenge(
                        ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_2,
                        ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundHeartbeat,
                        2950, StringId.QuestHeartbeatWildcardTripletPlural,
                        new ContentString("3"),
                        null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Counts HeartbeatAllBlocksClearedBeforeMismatch through a plain TestStat, with no
                // second stat pair and with noEnhancer. The _3 variant further down uses a
                // threshold of 4 and later images.
                case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_2:
                    if (!isCompleted)
                    {
                        // The test reads HeartbeatAllBlocksClearedBeforeMismatch with a threshold
                        // of 3, and the template shows "3". The shown text and the tested number
                        // are set independently in this call.
                        return new Challenge(
                            ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_2,
                            ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundHeartbeat,
                            2975, StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                            new ContentString("3"),
                            null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared,
                            noEnhancer, null,
                            TestStat(Stats.StatType.HeartbeatAllBlocksClearedBeforeMismatch, 3));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_2,
                        ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundHeartbeat,
                        2975, StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                        new ContentString("3"),
                        null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // The same shape as E40_HeartbeatWildcardTripletTimer_2, but with a shorter timer
                // and a later integer.
                case ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_3:
                    if (!isCompleted)
                    {
                        // The timer's last argument and the second ContentString are both 60, and
                        // the test still counts 2 HeartbeatWildcardTriplets. This is the only
                        // change besides the images and the integer 3000.
                        return new Challenge(
                            ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_3,
                            ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundHeartbeat,
                            3000, StringId.QuestHeartbeatWildcardTripletTimerPlural,
                            new ContentString("2"),
                            new ContentString("60"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatWildcardTriplet,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None,
                                false, 0,
                                60), null,
                            TestStat(Stats.StatType.HeartbeatWildcardTriplets, 2));
                    }
                    // Completed: "2" and "60" remain as text only.
                    return new Challenge(
                        ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_3,
                        ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundHeartbeat,
                        3000, StringId.QuestHeartbeatWildcardTripletTimerPlural,
                        new ContentString("2"),
                        new ContentString("60"),
                        null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // This case and the _4 variant both count 2 HeartbeatAllBlocksCleared with a
                // HeartbeatScoreInRound pair; they differ in the score, which is 150 here and 300
                // there.
                case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_3:
                    if (!isCompleted)
                    {
                        // Both numbers of the TestStatAfterScore call are shown here: "2" for the
                        // counted stat and "150" for the score pair. By contrast,
                        // E34_HeartbeatBlocksClearedAfterScoreNoMismatch_1 shows only its score
                        // number.
                        return new Challenge(
                            ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_3,
                            ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundHeartbeat,
                            3025, StringId.QuestHeartbeatBlocksClearedAfterScorePlural,
                            new ContentString("2"),
                            new ContentString("150"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket,
                            -1, statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, null,
                            TestStatAfterScore(Stats.StatType.HeartbeatAllBlocksCleared,
                                2,
                                Stats.StatType.HeartbeatScoreInRound,
                                150));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_3,
                        ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundHeartbeat,
                        3025, StringId.QuestHeartbeatBlocksClearedAfterScorePlural,
                        new ContentString("2"),
                        new ContentString("150"),
                        null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Wildcard-triplet AfterScore case: it counts 2 HeartbeatWildcardTriplets and
                // pairs them with HeartbeatScoreInRound at 300.
                case ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_2:
                    if (!isCompleted)
                    {
                        // statsEHeartbeatBlocksShotWildcardTriplet is used here, the combined set
                        // matching the two stats in the test. The ContentStrings "2" and "300"
                        // mirror the two thresholds in the order they are passed.
                        return new Challenge(
                            ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_2,
                            ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundHeartbeat,
                            3075, StringId.QuestHeartbeatWildcardTripletAfterScorePlural,
                            new ContentString("2"),
                            new ContentString("300"), null, null,
                            null, ChallengeBucketId.HeartbeatBucket, -1,
                            statsEHeartbeatBlocksShotWildcardTriplet, noEnhancer, null,
                            TestStatAfterScore(Stats.StatType.HeartbeatWildcardTriplets,
                                2,
                                Stats.StatType.HeartbeatScoreInRound,
                                300));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_2,
                        ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundHeartbeat,
                        3075, StringId.QuestHeartbeatWildcardTripletAfterScorePlural,
                        new ContentString("2"),
                        new ContentString("300"), null, null,
                        null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Timed no-mismatch case using the Singular StringId. It shares the integer 3075
                // with the preceding E43 case.
                case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_3:
                    if (!isCompleted)
                    {
                        // The enhancer's fourth argument is false here, where the other timed and
                        // moves-counter cases pass true.
                        // E32_HeartbeatBlocksClearedTimerNoMismatch_4 is the only other case that
                        // passes false. The single ContentString "15" matches the timer's last
                        // argument, and the tested count of 1 goes with the Singular StringId.
                        return new Challenge(
                            ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_3,
                            ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundHeartbeat,
                            3075, StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular,
                            new ContentString("15"),
                            null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1,
                            statsEHeartbeatBlocksCleared,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                Games.Modes.ModeType.Heartbeat, -1, false, 0, 0, 0, false, Players.PlayerType.None,
                                false, 0,
                                15), null,
                            TestStat(Stats.StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1));
                    }
                    // Completed: only the "15" remains in the text.
                    return new Challenge(
                        ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_3,
                        ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundHeartbeat,
                        3075, StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular,
                        new ContentString("15"),
                        null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Plural partner of E34_HeartbeatBlocksClearedAfterScoreNoMismatch_1. From here on
                // the big background is BackgroundBigRainbow01.
                case ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_2:
                    if (!isCompleted)
                    {
                        // The counted threshold rises to 2 while the HeartbeatScoreInRound pair
                        // stays at 250. Unlike the _1 variant, both numbers are shown, so the
                        // Plural StringId gets two values.
                        return new Challenge(
                            ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_2,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundHeartbeat,
                            3100, StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchPlural,
                            new ContentString("2"),
                            new ContentString("250"), null, null,
                            null, ChallengeBucketId.HeartbeatBucket, -1,
                            statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, null,
                            TestStatAfterScore(Stats.StatType.HeartbeatAllBlocksClearedBeforeMismatch,
                                2,
                                Stats.StatType.HeartbeatScoreInRound,
                                250));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_2,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundHeartbeat,
                        3100, StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchPlural,
                        new ContentString("2"),
                        new ContentString("250"), null, null,
                        null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Longest timer in this method: the score test needs 500 within a CountdownTimer
                // ending in 180.
                case ChallengeAndMedalId.E0_HeartbeatTimer_6:
                    if (!isCompleted)
                    {
                        // The 180 appears both as the second ContentString and as the enhancer's
                        // last argument. The 500 appears as the first ContentString and as the
                        // TestStat threshold.
                        return new Challenge(
                            ChallengeAndMedalId.E0_HeartbeatTimer_6,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundHeartbeat,
                            3125, StringId.QuestHeartbeatScoreTimer,
                            new ContentString("500"),
                            new ContentString("180"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket,
                            -1, statsEHeartbeatBlocksShot,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None,
                                false, 0,
                                180), null,
                            TestStat(Stats.StatType.HeartbeatScoreInRound, 500));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E0_HeartbeatTimer_6,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundHeartbeat,
                        3125, StringId.QuestHeartbeatScoreTimer,
                        new ContentString("500"),
                        new ContentString("180"),
                        null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // The second pair in the test is not a score: it is
                // BlocksReachedBottomPlayableRow.
                case ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_0:
                    if (!isCompleted)
                    {
                        // No ContentString is passed, so the Singular StringId receives no
                        // numbers. TestStatAfterScore counts 1
                        // HeartbeatAllBlocksClearedBeforeMismatch, with
                        // BlocksReachedBottomPlayableRow and threshold 0 as its second pair. How a
                        // threshold of 0 is treated is decided inside TestStatAfterScore. The stat
                        // set is statsEHeartbeatBlocksCleared, not a combined BlocksShot set.
                        return new Challenge(
                            ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_0,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundHeartbeat,
                            3150, StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatchSingular,
                            null, null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                            -1, statsEHeartbeatBlocksCleared, noEnhancer, null,
                            TestStatAfterScore(Stats.StatType.HeartbeatAllBlocksClearedBeforeMismatch,
                                1,
                                Stats.StatType.BlocksReachedBottomPlayableRow,
                                0));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_0,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundHeartbeat,
                        3150, StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatchSingular,
                        null, null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Tests HeartbeatTripletStreak at 100. Within this method, statsEHeartbeatTriplets
                // is used only by this id and by E10_HeartbeatTripletStreakAfterScore_2.
                case ChallengeAndMedalId.E1_HeartbeatTripletStreak_3:
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.E1_HeartbeatTripletStreak_3,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundHeartbeat,
                            3175, StringId.QuestHeartbeatTripletStreak,
                            new ContentString("100"),
                            null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                            -1, statsEHeartbeatTriplets, noEnhancer, null,
                            TestStat(Stats.StatType.HeartbeatTripletStreak, 100));
                    }
                    // Completed: "100" stays as text.
                    return new Challenge(
                        ChallengeAndMedalId.E1_HeartbeatTripletStreak_3,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundHeartbeat,
                        3175, StringId.QuestHeartbeatTripletStreak,
                        new ContentString("100"),
                        null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Like E30_HeartbeatBlocksClearedTimer_4, but four values change together: the
                // threshold and first ContentString become 3, and the second ContentString and
                // timer argument become 45.
                case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_5:
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_5,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundHeartbeat,
                            3200, StringId.QuestHeartbeatBlocksClearedTimerPlural,
                            new ContentString("3"),
                            new ContentString("45"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None,
                                false, 0,
                                45), null,
                            TestStat(Stats.StatType.HeartbeatAllBlocksCleared, 3));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_5,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundHeartbeat,
                        3200, StringId.QuestHeartbeatBlocksClearedTimerPlural,
                        new ContentString("3"),
                        new ContentString("45"),
                        null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Triplet-streak AfterScore case. It shares the integer 3200 with the E30 case
                // just above.
                case ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_2:
                    if (!isCompleted)
                    {
                        // The test counts a HeartbeatTripletStreak of 50 and pairs it with
                        // HeartbeatScoreInRound at 300. Unlike the other AfterScore cases, it uses
                        // statsEHeartbeatTriplets rather than a combined BlocksShot set.
                        return new Challenge(
                            ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_2,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundHeartbeat,
                            3200, StringId.QuestHeartbeatTripletStreakAfterScore,
                            new ContentString("50"),
                            new ContentString("300"), null, null,
                            null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatTriplets,
                            noEnhancer, null,
                            TestStatAfterScore(Stats.StatType.HeartbeatTripletStreak,
                                50,
                                Stats.StatType.HeartbeatScoreInRound,
                                300));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_2,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundHeartbeat,
                        3200, StringId.QuestHeartbeatTripletStreakAfterScore,
                        new ContentString("50"),
                        new ContentString("300"), null, null,
                        null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Continues the E31 series: the same StringId as _2, a later integer (3225) and
                // the BackgroundSmallRainbow01 image.
                case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_3:
                    if (!isCompleted)
                    {
                        // The test threshold is 4, and the template shows "4". They come from
                        // separate literals.
                        return new Challenge(
                            ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_3,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundHeartbeat,
                            3225, StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                            new ContentString("4"),
                            null, null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared,
                            noEnhancer, null,
                            TestStat(Stats.StatType.HeartbeatAllBlocksClearedBeforeMismatch, 4));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_3,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundHeartbeat,
                        3225, StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                        new ContentString("4"),
                        null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Wildcard-triplet no-mismatch case with no ContentStrings.
                case ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_0:
                    if (!isCompleted)
                    {
                        // The test needs 1 HeartbeatWildcardTripletsBeforeMismatch. That count
                        // goes with the Singular StringId, and no number is passed to the
                        // template.
                        return new Challenge(
                            ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_0,
                            ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundHeartbeat,
                            3275, StringId.QuestHeartbeatWildcardTripletNoMismatchSingular,
                            null, null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                            -1, statsEHeartbeatWildcardTriplet, noEnhancer, null,
                            TestStat(Stats.StatType.HeartbeatWildcardTripletsBeforeMismatch, 1));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_0,
                        ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundHeartbeat,
                        3275, StringId.QuestHeartbeatWildcardTripletNoMismatchSingular,
                        null, null, null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Timed no-mismatch case with two values. From here on the big background is
                // BackgroundBigRainbow02.
                case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_4:
                    if (!isCompleted)
                    {
                        // Like the _3 variant, it passes false as the enhancer's fourth argument.
                        // Unlike _3, it fills both ContentStrings ("2" and "30") and uses the
                        // Plural StringId. The timer's last argument is 30 and the test threshold
                        // is 2.
                        return new Challenge(
                            ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_4,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundHeartbeat,
                            3300, StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural,
                            new ContentString("2"),
                            new ContentString("30"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket, -1, statsEHeartbeatBlocksCleared,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                Games.Modes.ModeType.Heartbeat, -1, false, 0, 0, 0, false, Players.PlayerType.None,
                                false, 0,
                                30),
                            null,
                            TestStat(Stats.StatType.HeartbeatAllBlocksClearedBeforeMismatch, 2));
                    }
                    return new Challenge(
                        ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_4,
                        ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundHeartbeat,
                        3300, StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural,
                        new ContentString("2"),
                        new ContentString("30"),
                        null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Moves-counter case that also tests for no mismatch. It shares 3300 with the E32
                // case just above.
                case ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_2:
                    if (!isCompleted)
                    {
                        // The HorizontalMovesCounter ends with 160, matching the shown "160". The
                        // test reads HeartbeatScoreBeforeMismatch at 200, whereas
                        // E8_HeartbeatScoreWithinMoves_2 reads HeartbeatScoreInRound.
                        return new Challenge(
                            ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_2,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundHeartbeat,
                            3300, StringId.QuestHeartbeatScoreWithinMovesNoMismatch,
                            new ContentString("200"),
                            new ContentString("160"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket,
                            -1, statsEHeartbeatBlocksShot,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter,
                                Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None,
                                false, 0,
                                160),
                            null, TestStat(Stats.StatType.HeartbeatScoreBeforeMismatch, 200));
                    }
                    // Completed: "200" and "160" stay as text, with no counter attached.
                    return new Challenge(
                        ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_2,
                        ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundHeartbeat,
                        3300, StringId.QuestHeartbeatScoreWithinMovesNoMismatch,
                        new ContentString("200"),
                        new ContentString("160"),
                        null, null, null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Highest integer in this method, 3325. It matches
                // E33_HeartbeatBlocksClearedAfterScore_3 except for the score pair and the images.
                case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_4:
                    if (!isCompleted)
                    {
                        // The gate threshold passed to the test is 300, and the template shows
                        // "300". They are separate literals.
                        return new Challenge(
                            ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_4,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundHeartbeat,
                            3325, StringId.QuestHeartbeatBlocksClearedAfterScorePlural,
                            new ContentString("2"),
                            new ContentString("300"),
                            null, null, null, ChallengeBucketId.HeartbeatBucket,
                            -1, statsEHeartbeatBlocksShotBlocksCleared, noEnhancer, null,
                            TestStatAfterScore(Stats.StatType.HeartbeatAllBlocksCleared,
                                2,
                                Stats.StatType.HeartbeatScoreInRound,
                                300));
                    }
                    // Completed: the same text values as the incomplete form, laid out differently
                    // across lines.
                    return new Challenge(
                        ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_4,
                        ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundHeartbeat,
                        3325, StringId.QuestHeartbeatBlocksClearedAfterScorePlural,
                        new ContentString("2"),
                        new ContentString("300"), null, null,
                        null, ChallengeBucketId.HeartbeatBucket,
                        -1, null, null, null, null);
                // Any id without a case here returns null rather than throwing, so callers must
                // handle a null Challenge.
                default:
                    return null;
            }
        }
    }
}
