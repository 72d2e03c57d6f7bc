/*
 * Builds the Challenge definitions for twenty marathon challenge ids, in one of two shapes
 * depending on whether the player has already completed the challenge. GetChallenge12b switches on
 * the id and builds a new Challenge on each call, reading only static members of the factory: the
 * statsDMarathon collections, noEnhancer and the TestStat and TestStatAfterScore helpers. The
 * incomplete form carries the stats to track, either no enhancer or a countdown-timer enhancer,
 * and a test stat that holds the target. The completed form keeps only the display fields. Any id
 * outside these twenty falls through to null, so every caller has to check the result.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Games.Modes;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Every case repeats the same ids, images, number, string id, content strings and bucket
        /// in both returns, so the displayed card looks the same whether or not the challenge is
        /// done. Only the incomplete return adds the trailing stats, enhancer and testStat
        /// arguments. Because the completed return compiles without them, those parameters are
        /// optional and take the constructor's defaults. When you change a display value, change it
        /// in both returns of the case, or the completed card will show something different from
        /// the one the player worked toward.
        /// </summary>
        private static Challenge GetChallenge12b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The cases are not in id order (D0, D3, D1, D30, D50 and so on), and that does not
            // matter because C# switch labels are constants matched directly. A new case must use
            // an id not already listed here, since a duplicate label in the same switch stops the
            // file from compiling.
            switch (challengeId)
            {
                // MARATHON CHALLENGES
                case ChallengeAndMedalId.D0_MarathonTimer_1:
                    // When isCompleted is false the tracked form is returned. When it is true,
                    // control skips to the shorter return after this block.
                    if (!isCompleted)
                    {
                        // The target 200 appears twice, as the first content string and as the
                        // MarathonScoreInRound threshold in TestStat. The 80 also appears twice,
                        // as the second content string and as the enhancer's
                        // eventCountdownTimerRoundOverAmountInSeconds. The text and the check only
                        // agree while each pair is edited together.
                        return new Challenge(ChallengeAndMedalId.D0_MarathonTimer_1,
                            ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            2300, StringId.QuestMarathonScoreTimer,
                            new ContentString("200"),
                            new ContentString("80"), null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1, statsDMarathonBlocksShot,
                            new ChallengeGameplayEnhancer(
                                ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon,
                                -1,
                                true,
                                0,
                                0,
                                0,
                                false,
                                PlayerType.None,
                                false,
                                0,
                                eventCountdownTimerRoundOverAmountInSeconds: 80),
                            testStat: TestStat(StatType.MarathonScoreInRound, 200));
                    }
                    // Completed form of D0_MarathonTimer_1. It has the same images, number 2300,
                    // string id and the "200"/"80" strings, but no stats, enhancer or test stat.
                    return new Challenge(ChallengeAndMedalId.D0_MarathonTimer_1,
                        ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundMarathon,
                        2300, StringId.QuestMarathonScoreTimer,
                        new ContentString("200"),
                        new ContentString("80"), null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket,
                        -1);
                // Plain count challenge with no timer and no score condition. It pairs a Plural
                // string id with a threshold of 20.
                case ChallengeAndMedalId.D3_MarathonGlassRaised_2:
                    if (!isCompleted)
                    {
                        // Only the first content string is filled because there is no time limit
                        // to show. "20" matches the MarathonGlassRaised threshold, and noEnhancer
                        // takes the place where the timer cases build a ChallengeGameplayEnhancer.
                        return new Challenge(ChallengeAndMedalId.D3_MarathonGlassRaised_2,
                            ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            2325, StringId.QuestMarathonRaiseGlassPlural,
                            new ContentString("20"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1, statsDMarathonGlassRaised,
                            noEnhancer, testStat: TestStat(StatType.MarathonGlassRaised, 20));
                    }
                    // Completed form of D3_MarathonGlassRaised_2. It keeps the Gold09 small
                    // background and the "20" string so the card matches the tracked form.
                    return new Challenge(ChallengeAndMedalId.D3_MarathonGlassRaised_2,
                        ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold09,
                        ChallengeImage.ForegroundMarathon,
                        2325, StringId.QuestMarathonRaiseGlassPlural,
                        new ContentString("20"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket,
                        -1);
                // Streak challenge measured against a single threshold. It uses its own stats
                // collection, statsDMarathonTriplets, rather than the wildcard triplet ones used
                // further down.
                case ChallengeAndMedalId.D1_MarathonTripletStreak_1:
                    if (!isCompleted)
                    {
                        // 130 is both the displayed figure and the MarathonTripletStreak
                        // threshold. Like the score cases, this id has no Singular or Plural
                        // suffix on its string id.
                        return new Challenge(ChallengeAndMedalId.D1_MarathonTripletStreak_1,
                            ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            2375, StringId.QuestMarathonTripletStreak,
                            new ContentString("130"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1, statsDMarathonTriplets, noEnhancer,
                            testStat: TestStat(StatType.MarathonTripletStreak, 130));
                    }
                    // Completed form of D1_MarathonTripletStreak_1, with the Platinum04 small
                    // background and the "130" string unchanged.
                    return new Challenge(ChallengeAndMedalId.D1_MarathonTripletStreak_1,
                        ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum04,
                        ChallengeImage.ForegroundMarathon,
                        2375, StringId.QuestMarathonTripletStreak,
                        new ContentString("130"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket,
                        -1);
                // Plural timer layout, which D30 and D50 share. The first content string is the
                // count, the second is the time limit, and the enhancer repeats the time limit.
                case ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_1:
                    if (!isCompleted)
                    {
                        // Worked example: "5" is the MarathonGlassRaised threshold and "60"
                        // matches eventCountdownTimerRoundOverAmountInSeconds: 60. The fourth
                        // enhancer argument is true, as it is in the D0, D30, D50 and D40 timer
                        // cases.
                        return new Challenge(ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_1,
                            ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            2400, StringId.QuestMarathonRaiseGlassTimerPlural,
                            new ContentString("5"),
                            new ContentString("60"), null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1, statsDMarathonGlassRaised,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon, -1,
                                true, 0, 0, 0, false, PlayerType.None, false, 0,
                                eventCountdownTimerRoundOverAmountInSeconds: 60),
                            testStat: TestStat(StatType.MarathonGlassRaised, 5));
                    }
                    // Completed form of D30_MarathonGlassRaisedTimer_1. Both strings are kept, so
                    // the finished card still reads with 5 and 60.
                    return new Challenge(ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_1,
                        ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundMarathon,
                        2400, StringId.QuestMarathonRaiseGlassTimerPlural,
                        new ContentString("5"),
                        new ContentString("60"), null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket,
                        -1);
                // Timed wildcard challenge. Its stats collection statsDMarathonWildcardTriplet is
                // also used by D51 and D52, which count the BeforeMismatch variant instead.
                case ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_2:
                    if (!isCompleted)
                    {
                        // Two wildcard triplets with 90 seconds: "2" matches the
                        // MarathonWildcardTriplets threshold and "90" matches the enhancer
                        // seconds. The number 2450 is also used by D32, so that argument is not
                        // unique per challenge and cannot be used to tell challenges apart.
                        return new Challenge(ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_2,
                            ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            2450, StringId.QuestMarathonWildcardTripletTimerPlural,
                            new ContentString("2"),
                            new ContentString("90"), null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1, statsDMarathonWildcardTriplet,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon, -1,
                                true, 0, 0, 0, false, PlayerType.None, false, 0,
                                eventCountdownTimerRoundOverAmountInSeconds: 90),
                            testStat: TestStat(StatType.MarathonWildcardTriplets, 2));
                    }
                    // Completed form of D50_MarathonWildcardTripletTimer_2, with the Rainbow05
                    // small background and both strings kept.
                    return new Challenge(ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_2,
                        ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundMarathon,
                        2450, StringId.QuestMarathonWildcardTripletTimerPlural,
                        new ContentString("2"),
                        new ContentString("90"), null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket,
                        -1);
                // First NoMismatch timer case. Like D01, D42 and D52, it passes false as the
                // fourth enhancer argument where the plain timer cases pass true.
                case ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_1:
                    if (!isCompleted)
                    {
                        // The test stat switches to MarathonGlassRaisedBeforeMismatch with
                        // threshold 2, and "15" matches the 15-second enhancer value. Removing the
                        // BeforeMismatch stat would make this test the same as a plain
                        // glass-raised test with a shorter timer.
                        return new Challenge(ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_1,
                            ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            2450, StringId.QuestMarathonRaiseGlassTimerNoMismatchPlural,
                            new ContentString("2"),
                            new ContentString("15"), null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1, statsDMarathonGlassRaised,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon, -1,
                                false, 0, 0, 0, false, PlayerType.None, false, 0,
                                eventCountdownTimerRoundOverAmountInSeconds: 15),
                            testStat: TestStat(StatType.MarathonGlassRaisedBeforeMismatch, 2));
                    }
                    // Completed form of D32_MarathonGlassRaisedTimerNoMismatch_1, keeping the "2"
                    // and "15" strings and the Rainbow11 small background.
                    return new Challenge(ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_1,
                        ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundMarathon,
                        2450, StringId.QuestMarathonRaiseGlassTimerNoMismatchPlural,
                        new ContentString("2"),
                        new ContentString("15"), null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket,
                        -1);
                // Score-before-mismatch version of the D0 score-timer case. It uses the same
                // statsDMarathonBlocksShot collection and the same 200 target, but 90 seconds
                // instead of 80.
                case ChallengeAndMedalId.D01_MarathonNoMismatchTimer_1:
                    if (!isCompleted)
                    {
                        // This is the first case in the switch with BackgroundBigGold01. "200"
                        // matches the MarathonScoreBeforeMismatch threshold and "90" matches the
                        // enhancer seconds. The fourth enhancer argument is false, as it is in the
                        // other NoMismatch timer cases.
                        return new Challenge(ChallengeAndMedalId.D01_MarathonNoMismatchTimer_1,
                            ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            2500, StringId.QuestMarathonScoreTimerNoMismatch,
                            new ContentString("200"),
                            new ContentString("90"), null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1, statsDMarathonBlocksShot,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon, -1,
                                false, 0, 0, 0, false, PlayerType.None, false, 0,
                                eventCountdownTimerRoundOverAmountInSeconds: 90),
                            testStat: TestStat(StatType.MarathonScoreBeforeMismatch, 200));
                    }
                    // Completed form of D01_MarathonNoMismatchTimer_1, keeping
                    // BackgroundBigGold01, Copper07 and both strings.
                    return new Challenge(ChallengeAndMedalId.D01_MarathonNoMismatchTimer_1,
                        ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper07,
                        ChallengeImage.ForegroundMarathon,
                        2500, StringId.QuestMarathonScoreTimerNoMismatch,
                        new ContentString("200"),
                        new ContentString("90"), null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket,
                        -1);
                // First AfterScore case. TestStatAfterScore takes the counted stat, its count, the
                // score stat and the score threshold, in that order, and the stats collection's
                // name pairs BlocksShot with the counted stat.
                case ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_2:
                    if (!isCompleted)
                    {
                        // Worked example: count 1 on MarathonGlassRaised paired with 500 on
                        // MarathonScoreInRound. The string id is Singular, so the one content
                        // string carries the score "500", not the count. A count above 1 would
                        // need the two-string Plural layout used by D34_1.
                        return new Challenge(ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_2,
                            ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            2525, StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                            new ContentString("500"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotGlassRaised, noEnhancer,
                            testStat: TestStatAfterScore(StatType.MarathonGlassRaised, 1,
                                StatType.MarathonScoreInRound, 500));
                    }
                    // Completed form of D33_MarathonGlassRaisedAfterScore_2. Only the "500" string
                    // carries over.
                    return new Challenge(ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_2,
                        ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver02,
                        ChallengeImage.ForegroundMarathon,
                        2525, StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                        new ContentString("500"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // Cleared-blocks count without a timer. It shares the number 2525 with D33, which
                // again shows that argument repeats across challenges.
                case ChallengeAndMedalId.D4_MarathonBlocksCleared_1:
                    if (!isCompleted)
                    {
                        // "2" matches the MarathonAllBlocksCleared threshold. Throughout this
                        // switch, Plural string ids go with counts above 1 and Singular ones with
                        // a count of 1, so keep the string id in step when you change a count.
                        return new Challenge(ChallengeAndMedalId.D4_MarathonBlocksCleared_1,
                            ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            2525, StringId.QuestMarathonBlocksClearedPlural,
                            new ContentString("2"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1, statsDMarathonBlocksCleared, noEnhancer,
                            testStat: TestStat(StatType.MarathonAllBlocksCleared, 2));
                    }
                    // Completed form of D4_MarathonBlocksCleared_1, with the Silver08 small
                    // background and the "2" string.
                    return new Challenge(ChallengeAndMedalId.D4_MarathonBlocksCleared_1,
                        ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver08,
                        ChallengeImage.ForegroundMarathon,
                        2525, StringId.QuestMarathonBlocksClearedPlural,
                        new ContentString("2"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket,
                        -1);
                // Plural AfterScore that adds the no-mismatch condition. It is the only AfterScore
                // case here that fills two content strings.
                case ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_1:
                    if (!isCompleted)
                    {
                        // The strings follow TestStatAfterScore's argument order: "2" is the
                        // MarathonGlassRaisedBeforeMismatch count and "200" is the
                        // MarathonScoreInRound threshold. Swapping either pair would make the text
                        // disagree with the check.
                        return new Challenge(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_1,
                            ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            2600, StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchPlural,
                            new ContentString("2"),
                            new ContentString("200"), null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotGlassRaised, noEnhancer,
                            testStat: TestStatAfterScore(StatType.MarathonGlassRaisedBeforeMismatch, 2,
                                StatType.MarathonScoreInRound, 200));
                    }
                    // Completed form of D34_MarathonGlassRaisedAfterScoreNoMismatch_1, keeping
                    // both the "2" and "200" strings.
                    return new Challenge(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_1,
                        ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundMarathon,
                        2600, StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchPlural,
                        new ContentString("2"),
                        new ContentString("200"), null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // Singular timer layout, which D42 and D52 share. The only content string is the
                // time limit, because the count is fixed at 1 and is not displayed.
                case ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_1:
                    if (!isCompleted)
                    {
                        // Worked example: "60" matches
                        // eventCountdownTimerRoundOverAmountInSeconds: 60, and TestStat needs 1 on
                        // MarathonAllBlocksCleared. The fourth enhancer argument is true because
                        // this case has no mismatch condition.
                        return new Challenge(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_1,
                            ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            2625, StringId.QuestMarathonBlocksClearedTimerSingular,
                            new ContentString("60"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon, -1,
                                true, 0, 0, 0, false, PlayerType.None, false, 0,
                                eventCountdownTimerRoundOverAmountInSeconds: 60),
                            testStat: TestStat(StatType.MarathonAllBlocksCleared, 1));
                    }
                    // Completed form of D40_MarathonBlocksClearedTimer_1. Its "60" string is the
                    // time limit, not a count.
                    return new Challenge(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_1,
                        ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum04,
                        ChallengeImage.ForegroundMarathon,
                        2625, StringId.QuestMarathonBlocksClearedTimerSingular,
                        new ContentString("60"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // Singular sibling of D34_1. It uses the same BeforeMismatch stat, but with count
                // 1 and a higher score.
                case ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_2:
                    if (!isCompleted)
                    {
                        // Count 1 on MarathonGlassRaisedBeforeMismatch after 350 on
                        // MarathonScoreInRound. Because the string id is Singular, only "350" is
                        // shown.
                        return new Challenge(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_2,
                            ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            2675, StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchSingular,
                            new ContentString("350"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotGlassRaised, noEnhancer,
                            testStat: TestStatAfterScore(StatType.MarathonGlassRaisedBeforeMismatch, 1,
                                StatType.MarathonScoreInRound, 350));
                    }
                    // Completed form of D34_MarathonGlassRaisedAfterScoreNoMismatch_2, with the
                    // Platinum10 small background and the "350" string.
                    return new Challenge(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_2,
                        ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundMarathon,
                        2675, StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchSingular,
                        new ContentString("350"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // The first of two D43 ids, which differ only in score threshold, background and
                // number. The counted stat and string id are the same in both.
                case ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_0:
                    if (!isCompleted)
                    {
                        // Worked example: count 1 on MarathonAllBlocksCleared with 300 on
                        // MarathonScoreInRound. This case uses BackgroundBigSilver01 and 2125,
                        // where D43_1 uses BigGold01 and 2675 for its 500 threshold.
                        return new Challenge(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_0,
                            ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            2125, StringId.QuestMarathonBlocksClearedAfterScoreSingular,
                            new ContentString("300"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotBlocksCleared, noEnhancer,
                            testStat: TestStatAfterScore(StatType.MarathonAllBlocksCleared, 1,
                                StatType.MarathonScoreInRound, 300));
                    }
                    // Completed form of D43_MarathonBlocksClearedAfterScore_0, with the "300"
                    // string.
                    return new Challenge(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_0,
                        ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundMarathon,
                        2125, StringId.QuestMarathonBlocksClearedAfterScoreSingular,
                        new ContentString("300"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // Higher-score D43 variant. Its number 2675 is the same as D34_2's.
                case ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_1:
                    if (!isCompleted)
                    {
                        // Same TestStatAfterScore shape as D43_0, with the score threshold raised
                        // from 300 to 500. The content string follows it as "500".
                        return new Challenge(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_1,
                            ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            2675, StringId.QuestMarathonBlocksClearedAfterScoreSingular,
                            new ContentString("500"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotBlocksCleared, noEnhancer,
                            testStat: TestStatAfterScore(StatType.MarathonAllBlocksCleared, 1,
                                StatType.MarathonScoreInRound, 500));
                    }
                    // Completed form of D43_MarathonBlocksClearedAfterScore_1, keeping
                    // BackgroundBigGold01 and the "500" string.
                    return new Challenge(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_1,
                        ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundMarathon,
                        2675, StringId.QuestMarathonBlocksClearedAfterScoreSingular,
                        new ContentString("500"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // No timer and no score condition. The only extra rule is the no-mismatch stat.
                case ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_1:
                    if (!isCompleted)
                    {
                        // "2" matches the MarathonWildcardTripletsBeforeMismatch threshold, and
                        // the Plural string id goes with that count. noEnhancer is passed because
                        // there is no time limit.
                        return new Challenge(ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_1,
                            ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon, 2250, StringId.QuestMarathonWildcardTripletNoMismatchPlural,
                            new ContentString("2"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonWildcardTriplet,
                            noEnhancer,
                            testStat: TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 2));
                    }
                    // Completed form of D51_MarathonWildcardTripletNoMismatch_1, with the Silver08
                    // small background and the "2" string.
                    return new Challenge(ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_1,
                        ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver08,
                        ChallengeImage.ForegroundMarathon, 2250, StringId.QuestMarathonWildcardTripletNoMismatchPlural,
                        new ContentString("2"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // Singular NoMismatch timer case, combining D40's layout with D32's false fourth
                // enhancer argument.
                case ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_0:
                    if (!isCompleted)
                    {
                        // "90" is the time limit and matches the enhancer seconds, while the test
                        // is 1 on MarathonAllBlocksClearedBeforeMismatch. If the time is edited in
                        // only one of the two places, the text and the timer disagree.
                        return new Challenge(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            2225, StringId.QuestMarathonBlocksClearedTimerNoMismatchSingular,
                            new ContentString("90"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon, -1,
                                false, 0, 0, 0, false, PlayerType.None, false, 0,
                                eventCountdownTimerRoundOverAmountInSeconds: 90),
                            testStat: TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 1));
                    }
                    // Completed form of D42_MarathonBlocksClearedTimerNoMismatch_0. Its "90"
                    // string is the time limit.
                    return new Challenge(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_0,
                        ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver02,
                        ChallengeImage.ForegroundMarathon,
                        2225, StringId.QuestMarathonBlocksClearedTimerNoMismatchSingular,
                        new ContentString("90"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // Combines the AfterScore and NoMismatch rules for wildcard triplets, with no
                // timer.
                case ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_0:
                    if (!isCompleted)
                    {
                        // Worked example: count 1 on MarathonWildcardTripletsBeforeMismatch paired
                        // with 150 on MarathonScoreInRound. The stats collection
                        // statsDMarathonBlocksShotWildcardTriplet follows the
                        // BlocksShot-plus-counted-stat naming used by every AfterScore case.
                        return new Challenge(ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            2175, StringId.QuestMarathonWildcardTripletAfterScoreNoMismatchSingular,
                            new ContentString("150"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotWildcardTriplet,
                            noEnhancer,
                            testStat: TestStatAfterScore(StatType.MarathonWildcardTripletsBeforeMismatch, 1,
                                StatType.MarathonScoreInRound, 150));
                    }
                    // Completed form of D54_MarathonWildcardTripletAfterScoreNoMismatch_0, with
                    // the Copper07 small background and the "150" string.
                    return new Challenge(ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_0,
                        ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper07,
                        ChallengeImage.ForegroundMarathon,
                        2175, StringId.QuestMarathonWildcardTripletAfterScoreNoMismatchSingular,
                        new ContentString("150"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // Same shape as D54 without the mismatch rule, and with a higher score threshold.
                case ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_1:
                    if (!isCompleted)
                    {
                        // Count 1 on MarathonWildcardTriplets after 300 on MarathonScoreInRound.
                        // It shares BackgroundBigSilver01 with D43_0 and the number 2100 with D41.
                        return new Challenge(ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_1,
                            ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            2100, StringId.QuestMarathonWildcardTripletAfterScoreSingular,
                            new ContentString("300"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksShotWildcardTriplet,
                            noEnhancer,
                            testStat: TestStatAfterScore(StatType.MarathonWildcardTriplets, 1,
                                StatType.MarathonScoreInRound, 300));
                    }
                    // Completed form of D53_MarathonWildcardTripletAfterScore_1, with the "300"
                    // string.
                    return new Challenge(ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_1,
                        ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundMarathon,
                        2100, StringId.QuestMarathonWildcardTripletAfterScoreSingular,
                        new ContentString("300"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // Only case in this switch with no content strings at all. With no count above 1,
                // no score and no timer, the Singular text has no value to show.
                case ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_0:
                    if (!isCompleted)
                    {
                        // The test is 1 on MarathonAllBlocksClearedBeforeMismatch, tracked through
                        // statsDMarathonBlocksCleared, the same collection used by D4, D40 and
                        // D42.
                        return new Challenge(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            2100, StringId.QuestMarathonBlocksClearedNoMismatchSingular,
                            null,
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonBlocksCleared, noEnhancer,
                            testStat: TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 1));
                    }
                    // Completed form of D41_MarathonBlocksClearedNoMismatch_0, which also passes
                    // all content strings as null.
                    return new Challenge(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_0,
                        ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundMarathon,
                        2100, StringId.QuestMarathonBlocksClearedNoMismatchSingular,
                        null,
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
                // Shortest time limit among the timer cases here. It uses the Singular NoMismatch
                // timer layout.
                case ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_1:
                    if (!isCompleted)
                    {
                        // "30" is the time limit and matches
                        // eventCountdownTimerRoundOverAmountInSeconds: 30. The test is 1 on
                        // MarathonWildcardTripletsBeforeMismatch, and the fourth enhancer argument
                        // is false, as in D32, D01 and D42.
                        return new Challenge(ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_1,
                            ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            2600, StringId.QuestMarathonWildcardTripletTimerNoMismatchSingular,
                            new ContentString("30"),
                            null, null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket, -1, statsDMarathonWildcardTriplet,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon, -1,
                                false, 0, 0, 0, false, PlayerType.None, false, 0,
                                eventCountdownTimerRoundOverAmountInSeconds: 30),
                            testStat: TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 1));
                    }
                    // Completed form of D52_MarathonWildcardTripletTimerNoMismatch_1, keeping
                    // BackgroundBigGold01, Gold09 and the "30" string.
                    return new Challenge(ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_1,
                        ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold09,
                        ChallengeImage.ForegroundMarathon,
                        2600, StringId.QuestMarathonWildcardTripletTimerNoMismatchSingular,
                        new ContentString("30"),
                        null, null,
                        null,
                        null,
                        ChallengeBucketId.MarathonBucket, -1);
            }
            // Reached for any id that is not one of the twenty cases above. Callers receive null
            // and must check for it before using the result.
            return null;
        }
    }
}
