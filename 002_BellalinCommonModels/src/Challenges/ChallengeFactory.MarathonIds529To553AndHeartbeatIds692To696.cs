/*
 * Builds the Challenge for a Heartbeat or Marathon challenge id. The Challenge holds the images, a
 * numeric value, the localized text id with its fill-in strings and the bucket. While the
 * challenge is still open, it also holds the stat set, gameplay enhancer, optional starting value
 * and stat test. The one method switches on the id and every case returns directly, so cases never
 * interact and their order does not change any result. Each case has two returns that must be kept
 * in step: an open form with seventeen arguments and a completed form with only the first
 * thirteen. Nothing is stored between calls.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        #region acts 12

        /// <summary>
        /// Returns a new Challenge for each id this switch lists and null for every other id, so a
        /// caller has to check for null before using the result. The isCompleted flag only chooses
        /// which constructor form is used. For any one id, both forms receive identical values in
        /// their shared first thirteen arguments. A display change, such as an image, the numeric
        /// value, the string id or a fill-in string, must therefore be made in both returns, or the
        /// challenge will look different once it is completed.
        /// </summary>
        private static Challenge GetChallenge12a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The Heartbeat ids come first, then the Marathon ids. Within each group, the fifth
            // constructor argument never decreases in the order listed: Heartbeat runs from 3350
            // to 3450 and Marathon from 550 to 2025. Some values repeat, for example 3400 for both
            // E32 and E41 and 1900 for both D5_1 and D40, so that number cannot identify a case.
            // Every case ends in a return on both paths, so no case reaches the next one.
            switch (challengeId)
            {
                // Of all the cases here, only this one pairs TestStatAfterScore with a stat that
                // is not MarathonScoreInRound. Its second pair is BlocksReachedBottomPlayableRow
                // with threshold 0, while the counted stat is
                // HeartbeatAllBlocksClearedBeforeMismatch with threshold 2. The single fill-in "2"
                // matches that threshold of 2. The plural string id is used because the count
                // shown is above one.
                case ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_1:          // Clear all blocks after at least two rows have reached the bottom rows without a mismatch in Heartbeat mode
                    // The open challenge needs everything required to track and judge progress.
                    // The completed challenge only needs what is shown, so this test picks between
                    // the seventeen-argument and the thirteen-argument constructor calls. The same
                    // split is repeated in every case below.
                    if (!isCompleted)
                    {
                        // Positional order of the arguments: id, big background, small background,
                        // foreground, numeric value, string id, five ContentString fill-in slots
                        // with unused slots passed as null, bucket, -1, stat set, enhancer,
                        // starting value, and test. Because all of these are positional, shifting
                        // a fill-in into another slot changes which placeholder it fills in the
                        // text.
                        return new Challenge(
                            ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_1,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundHeartbeat,
                            3350,
                            StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatchPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            statsEHeartbeatBlocksCleared,
                            noEnhancer,
                            null,
                            TestStatAfterScore(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 2, StatType.BlocksReachedBottomPlayableRow, 0)
                            );
                    }

                    // The completed form stops after the -1 argument. It is given no stat set,
                    // enhancer, starting value or test, so a Challenge built for a finished id
                    // carries nothing here that would re-evaluate or re-arm it. The first thirteen
                    // arguments match the open form above.
                    return new Challenge(
                        ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_1,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallGold05,
                        ChallengeImage.ForegroundHeartbeat,
                        3350,
                        StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatchPlural,
                        new ContentString("2"),
                        null, null, null, null,
                        ChallengeBucketId.HeartbeatBucket,
                        -1);

                // The text argument here is "5", and the test threshold is 5. These are separate
                // values, so changing one does not update the other.
                case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_4:          // Clear all blocks after at least x blocks have been cleared without a mismatch in Heartbeat Mode
                    // This case uses the same stat and stat set as E60 above, but with a plain
                    // TestStat. There is no second stat and threshold pair here, only
                    // HeartbeatAllBlocksClearedBeforeMismatch reaching 5.
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_4,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundHeartbeat,
                            3375,
                            StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                            new ContentString("5"),
                            null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            statsEHeartbeatBlocksCleared,
                            noEnhancer,
                            null,
                            TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 5)
                            );
                    }

                    return new Challenge(
                        ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_4,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallPlatinum01,
                        ChallengeImage.ForegroundHeartbeat,
                        3375,
                        StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,
                        new ContentString("5"),
                        null, null, null, null,
                        ChallengeBucketId.HeartbeatBucket,
                        -1);

                // This is the only case in this method that gives ModeType.Heartbeat to an
                // enhancer. There are two fill-ins. "3" matches the test threshold of 3, and "45"
                // matches the final enhancer argument of 45, which sets the CountdownTimer length.
                // In this method the enhancer's fourth argument is false exactly when the tested
                // stat is a BeforeMismatch stat (E32, D32, D01 and D52). It is true in every other
                // case that has an enhancer.
                case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_5:     // Clear all blocks within x seconds without a mismatch in Heartbeat Mode
                    if (!isCompleted)
                    {
                        // Changing the time limit to, say, 60 means editing three literals: the
                        // "45" fill-in here, the "45" fill-in in the completed return, and the 45
                        // at the end of the enhancer. The test threshold of 3 is separate and
                        // stays as it is.
                        return new Challenge(
                            ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_5,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundHeartbeat,
                            3400,
                            StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural,
                            new ContentString("3"),
                            new ContentString("45"),
                            null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            statsEHeartbeatBlocksCleared,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                            ModeType.Heartbeat,
                            -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 45),
                            null,
                            TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 3)
                            );
                    }

                    // This completed form keeps both fill-ins, "3" and "45", so the finished
                    // challenge shows the same numbers as the open one. It drops only the timer
                    // enhancer and the test.
                    return new Challenge(
                        ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_5,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallPlatinum08,
                        ChallengeImage.ForegroundHeartbeat,
                        3400,
                        StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural,
                        new ContentString("3"),
                        new ContentString("45"),
                        null, null, null,
                        ChallengeBucketId.HeartbeatBucket,
                        -1);

                // This is the only Heartbeat case that uses statsEHeartbeatWildcardTriplet and
                // HeartbeatWildcardTripletsBeforeMismatch. The threshold of 2 matches the "2"
                // fill-in and the plural string id. It shares the numeric value 3400 with E32.
                case ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_1:   // Make x wildcard triplets without a mismatch in Heartbeat mode
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_1,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundHeartbeat,
                            3400,
                            StringId.QuestHeartbeatWildcardTripletNoMismatchPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            statsEHeartbeatWildcardTriplet,
                            noEnhancer,
                            null,
                            TestStat(StatType.HeartbeatWildcardTripletsBeforeMismatch, 2)
                            );
                    }

                    return new Challenge(
                        ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_1,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallRainbow04,
                        ChallengeImage.ForegroundHeartbeat,
                        3400,
                        StringId.QuestHeartbeatWildcardTripletNoMismatchPlural,
                        new ContentString("2"),
                        null, null, null, null,
                        ChallengeBucketId.HeartbeatBucket,
                        -1);

                // This is the only case in this method that passes a non-null starting value. The
                // starting value and the test both read BestHeartbeatScoreInRound, so replacing
                // that stat means changing it in both places. All five fill-in slots are null
                // because the highscore text has no numbers. The stat set here is
                // statsEHeartbeatBlocksShot, not the blocks-cleared set used by the other
                // Heartbeat cases.
                case ChallengeAndMedalId.E9_HeartbeatNewHighscore_0:     // Get a new highscore in Heartbeat Mode
                    if (!isCompleted)
                    {
                        // The test threshold is 1, not a score value. Any target score comes from
                        // the stat named in StartingValueFromStat and not from a literal in this
                        // case.
                        return new Challenge(
                            ChallengeAndMedalId.E9_HeartbeatNewHighscore_0,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundHeartbeat,
                            3450,
                            StringId.QuestHeartbeatNewHighScore,
                            null, null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            statsEHeartbeatBlocksShot,
                            noEnhancer,
                            StartingValueFromStat(StatType.BestHeartbeatScoreInRound),
                            TestStat(StatType.BestHeartbeatScoreInRound, 1)
                            );
                    }

                    return new Challenge(
                        ChallengeAndMedalId.E9_HeartbeatNewHighscore_0,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundHeartbeat,
                        3450,
                        StringId.QuestHeartbeatNewHighScore,
                        null, null, null, null, null,
                        ChallengeBucketId.HeartbeatBucket,
                        -1);

                // This is the first Marathon case. From here on, every case uses
                // ChallengeBucketId.MarathonBucket and ChallengeImage.ForegroundMarathon. It uses
                // a singular string id and no fill-ins because the threshold is 1.
                // D3_MarathonGlassRaised_1 further down tests the same stat at 10, with the plural
                // string id and a "10" fill-in.
                case ChallengeAndMedalId.D3_MarathonGlassRaised_0:          // Raise a glass in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D3_MarathonGlassRaised_0,
                                ChallengeImage.BackgroundBigCopper01,
                                ChallengeImage.BackgroundSmallCopper01,
                                ChallengeImage.ForegroundMarathon,
                                550,
                                StringId.QuestMarathonRaiseGlassSingular,
                                null, null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonGlassRaised,
                                noEnhancer,
                                null,
                                TestStat(StatType.MarathonGlassRaised, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D3_MarathonGlassRaised_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundMarathon,
                            550,
                            StringId.QuestMarathonRaiseGlassSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This case differs from D3_MarathonGlassRaised_0 only in its small background,
                // its numeric value (650), its string id and its tested stat,
                // MarathonGlassRaisedBeforeMismatch. Both cases share statsDMarathonGlassRaised.
                case ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_0:               // Raise a glass without a mismatch in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_0,
                                ChallengeImage.BackgroundBigCopper01,
                                ChallengeImage.BackgroundSmallCopper07,
                                ChallengeImage.ForegroundMarathon,
                                650,
                                StringId.QuestMarathonRaiseGlassNoMismatchSingular,
                                null, null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonGlassRaised,
                                noEnhancer,
                                null,
                                TestStat(StatType.MarathonGlassRaisedBeforeMismatch, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            650,
                            StringId.QuestMarathonRaiseGlassNoMismatchSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // The first fill-in, "100", is the score threshold tested on MarathonScoreInRound.
                // The second, "90", matches the 90 passed last to the CountdownTimer enhancer. For
                // example, raising the score target to 150 means changing "100" in both returns
                // and 100 in TestStat, but not the enhancer. This enhancer's fourth argument is
                // true, because the tested stat is not a BeforeMismatch stat.
                case ChallengeAndMedalId.D0_MarathonTimer_0:          // Score x points within x seconds in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D0_MarathonTimer_0,
                                ChallengeImage.BackgroundBigCopper01,
                                ChallengeImage.BackgroundSmallSilver02,
                                ChallengeImage.ForegroundMarathon,
                                750,
                                StringId.QuestMarathonScoreTimer,
                                new ContentString("100"),
                                new ContentString("90"),
                                null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonBlocksShot,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon,
                                -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 90),
                                null,
                                TestStat(StatType.MarathonScoreInRound, 100)
                                );
                    }

                    // The completed form keeps both "100" and "90" in the same slots, so the text
                    // placeholders keep their values after completion.
                    return new Challenge(
                            ChallengeAndMedalId.D0_MarathonTimer_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            750,
                            StringId.QuestMarathonScoreTimer,
                            new ContentString("100"),
                            new ContentString("90"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This case is the plural partner of D31_MarathonGlassRaisedNoMismatch_0. It tests
                // the same stat at 2, adds the "2" fill-in and switches to the plural string id.
                // Any threshold above 1 in this group comes with a plural string id and the count
                // as the first fill-in.
                case ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_1:          // Raise x glasses without a mismatch in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_1,
                                ChallengeImage.BackgroundBigCopper01,
                                ChallengeImage.BackgroundSmallSilver08,
                                ChallengeImage.ForegroundMarathon,
                                850,
                                StringId.QuestMarathonRaiseGlassNoMismatchPlural,
                                new ContentString("2"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonGlassRaised,
                                noEnhancer,
                                null,
                                TestStat(StatType.MarathonGlassRaisedBeforeMismatch, 2)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_1,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            850,
                            StringId.QuestMarathonRaiseGlassNoMismatchPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // These cases use statsDMarathonBlocksShot as their stat set: D0, D00_0, D7, D00_1
                // and D01. Each of them tests a score stat directly with TestStat. The single
                // fill-in "200" is the MarathonScoreBeforeMismatch threshold.
                case ChallengeAndMedalId.D00_MarathonNoMismatch_0:          // Score x points before a mismatch in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D00_MarathonNoMismatch_0,
                                ChallengeImage.BackgroundBigCopper01,
                                ChallengeImage.BackgroundSmallGold03,
                                ChallengeImage.ForegroundMarathon,
                                950,
                                StringId.QuestMarathonScoreNoMismatch,
                                new ContentString("200"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonBlocksShot,
                                noEnhancer,
                                null,
                                TestStat(StatType.MarathonScoreBeforeMismatch, 200)
                                );
                    }

                    return new Challenge(
                        ChallengeAndMedalId.D00_MarathonNoMismatch_0,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundMarathon,
                        950,
                        StringId.QuestMarathonScoreNoMismatch,
                        new ContentString("200"),
                        null, null, null, null,
                        ChallengeBucketId.MarathonBucket,
                        -1);

                // This case uses the singular string id with no fill-ins and tests
                // MarathonWildcardTriplets at 1. D5_MarathonWildcardTriplet_1 tests the same stat
                // at 2 with the plural string id.
                case ChallengeAndMedalId.D5_MarathonWildcardTriplet_0:          // Make a wildcard triplet in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D5_MarathonWildcardTriplet_0,
                                ChallengeImage.BackgroundBigCopper01,
                                ChallengeImage.BackgroundSmallGold09,
                                ChallengeImage.ForegroundMarathon,
                                1050,
                                StringId.QuestMarathonWildcardTripletSingular,
                                null, null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonWildcardTriplet,
                                noEnhancer,
                                null,
                                TestStat(StatType.MarathonWildcardTriplets, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D5_MarathonWildcardTriplet_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            1050,
                            StringId.QuestMarathonWildcardTripletSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This case uses statsDMarathonTriplets and tests MarathonTripletStreak at 80,
                // which matches the "80" fill-in. D10 tests the same stat at 30, but only together
                // with a score condition.
                case ChallengeAndMedalId.D1_MarathonTripletStreak_0:          // Make x triplets in a row without blocks falling outside the main field in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D1_MarathonTripletStreak_0,
                                ChallengeImage.BackgroundBigCopper01,
                                ChallengeImage.BackgroundSmallPlatinum04,
                                ChallengeImage.ForegroundMarathon,
                                1075,
                                StringId.QuestMarathonTripletStreak,
                                new ContentString("80"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonTriplets,
                                noEnhancer,
                                null,
                                TestStat(StatType.MarathonTripletStreak, 80)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D1_MarathonTripletStreak_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            1075,
                            StringId.QuestMarathonTripletStreak,
                            new ContentString("80"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This case has the plural string id, a "10" fill-in and threshold 10 on
                // MarathonGlassRaised, the stat its singular partner D3_MarathonGlassRaised_0
                // tests at 1. BackgroundSmallPlatinum10 here is also used by D7.
                case ChallengeAndMedalId.D3_MarathonGlassRaised_1:          // Raise x glasses in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.D3_MarathonGlassRaised_1,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            1150,
                            StringId.QuestMarathonRaiseGlassPlural,
                            new ContentString("10"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonGlassRaised,
                            noEnhancer,
                            null,
                            TestStat(StatType.MarathonGlassRaised, 10)
                            );
                    }

                    return new Challenge(
                        ChallengeAndMedalId.D3_MarathonGlassRaised_1,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundMarathon,
                        1150,
                        StringId.QuestMarathonRaiseGlassPlural,
                        new ContentString("10"),
                        null, null, null, null,
                        ChallengeBucketId.MarathonBucket,
                        -1);

                // The test takes two stat and threshold pairs: MarathonTripletStreak at 30 and
                // MarathonScoreInRound at 200. The two fill-ins follow the same order, "30" then
                // "200". Swapping the fill-ins would show the score where the streak belongs. The
                // stat set statsDMarathonTriplets is shared with D1, not with the cases that
                // combine blocks shot with another stat.
                case ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_0:          // Make x triplets in a row without blocks falling outside the main field after scoring x points in Marathon
                    if (!isCompleted)
                    {
                        // The numeric value 1225 sits between D3_MarathonGlassRaised_1 (1150) and
                        // D30 (1300), which keeps the listed order non-decreasing.
                        return new Challenge(
                            ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            1225,
                            StringId.QuestMarathonTripletStreakAfterScore,
                            new ContentString("30"),
                            new ContentString("200"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonTriplets,
                            noEnhancer,
                            null,
                            TestStatAfterScore(StatType.MarathonTripletStreak, 30, StatType.MarathonScoreInRound, 200)
                            );
                    }

                    // Both fill-ins are kept in the completed form, in the same two slots, with
                    // the three remaining slots null.
                    return new Challenge(
                        ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_0,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundMarathon,
                        1225,
                        StringId.QuestMarathonTripletStreakAfterScore,
                        new ContentString("30"),
                        new ContentString("200"),
                        null, null, null,
                        ChallengeBucketId.MarathonBucket,
                        -1);

                // The string id is singular and the only fill-in, "15", is the number of seconds.
                // It matches the enhancer's final 15, not the test threshold, which stays at 1 and
                // is not shown as a fill-in. Shortening the timer to 10 means changing "15" in
                // both returns and the enhancer's 15.
                case ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_0:          // Raise a glass within x seconds in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_0,
                                ChallengeImage.BackgroundBigCopper01,
                                ChallengeImage.BackgroundSmallRainbow11,
                                ChallengeImage.ForegroundMarathon,
                                1300,
                                StringId.QuestMarathonRaiseGlassTimerSingular,
                                new ContentString("15"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonGlassRaised,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon,
                                -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 15),
                                null,
                                TestStat(StatType.MarathonGlassRaised, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            1300,
                            StringId.QuestMarathonRaiseGlassTimerSingular,
                            new ContentString("15"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This is the first case with BackgroundBigCopper02. It tests
                // MarathonAllBlocksCleared at 1 with statsDMarathonBlocksCleared, the same stat
                // set and stat that D40 uses together with a 90-second timer.
                case ChallengeAndMedalId.D4_MarathonBlocksCleared_0:          // Clear all blocks in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D4_MarathonBlocksCleared_0,
                                ChallengeImage.BackgroundBigCopper02,
                                ChallengeImage.BackgroundSmallCopper07,
                                ChallengeImage.ForegroundMarathon,
                                1375,
                                StringId.QuestMarathonBlocksClearedSingular,
                                null, null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonBlocksCleared,
                                noEnhancer,
                                null,
                                TestStat(StatType.MarathonAllBlocksCleared, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D4_MarathonBlocksCleared_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            1375,
                            StringId.QuestMarathonBlocksClearedSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // The "60" fill-in matches the enhancer's final 60, and the test is
                // MarathonWildcardTriplets at 1. D50_MarathonWildcardTripletTimer_1 repeats this
                // setup with 30 seconds, the same string id and a higher numeric value.
                case ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_0:          // Make a wildcard triplet within x seconds in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_0,
                                ChallengeImage.BackgroundBigCopper02,
                                ChallengeImage.BackgroundSmallSilver02,
                                ChallengeImage.ForegroundMarathon,
                                1400,
                                StringId.QuestMarathonWildcardTripletTimerSingular,
                                new ContentString("60"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonWildcardTriplet,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon,
                                -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                                null,
                                TestStat(StatType.MarathonWildcardTriplets, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            1400,
                            StringId.QuestMarathonWildcardTripletTimerSingular,
                            new ContentString("60"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This case uses a singular string id and threshold 1 on
                // MarathonGlassRaisedBeforeMismatch. The only fill-in, "10", matches the
                // enhancer's final 10. The enhancer's fourth argument is false here, as it is for
                // the other timed cases in this method that test a BeforeMismatch stat.
                case ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_0:          // Raise x glasses in x seconds without a mismatch in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            1475,
                            StringId.QuestMarathonRaiseGlassTimerNoMismatchSingular,
                            new ContentString("10"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonGlassRaised,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                            ModeType.Marathon,
                            -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 10),
                            null,
                            TestStat(StatType.MarathonGlassRaisedBeforeMismatch, 1)
                            );
                    }

                    // The completed form keeps only the "10" fill-in; the timer enhancer with its
                    // 10 is not passed.
                    return new Challenge(
                        ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_0,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallSilver08,
                        ChallengeImage.ForegroundMarathon,
                        1475,
                        StringId.QuestMarathonRaiseGlassTimerNoMismatchSingular,
                        new ContentString("10"),
                        null, null, null, null,
                        ChallengeBucketId.MarathonBucket,
                        -1);

                // This case has no enhancer, no fill-ins and a singular string id, and tests
                // MarathonWildcardTripletsBeforeMismatch at 1. The same stat is tested by D52, but
                // there together with a 60-second timer.
                case ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_0:          // Make a wildcard triplet without a mismatch in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_0,
                                ChallengeImage.BackgroundBigCopper02,
                                ChallengeImage.BackgroundSmallGold03,
                                ChallengeImage.ForegroundMarathon,
                                1525,
                                StringId.QuestMarathonWildcardTripletNoMismatchSingular,
                                null, null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonWildcardTriplet,
                                noEnhancer,
                                null,
                                TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            1525,
                            StringId.QuestMarathonWildcardTripletNoMismatchSingular,
                            null, null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // The glass count of 1 is implied by the singular string id and is not a fill-in.
                // The only fill-in, "150", is the MarathonScoreInRound threshold passed as the
                // second pair. This case and D33_1 and D34 use
                // statsDMarathonBlocksShotGlassRaised, whose name joins the score-related set with
                // the glass set, matching the two stats their tests read.
                case ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_0:          // Raise x glasses after scoring x points in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            1600,
                            StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                            new ContentString("150"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotGlassRaised,
                            noEnhancer,
                            null,
                            TestStatAfterScore(StatType.MarathonGlassRaised, 1, StatType.MarathonScoreInRound, 150)
                            );
                    }

                    return new Challenge(
                        ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_0,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallGold09,
                        ChallengeImage.ForegroundMarathon,
                        1600,
                        StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                        new ContentString("150"),
                        null, null, null, null,
                        ChallengeBucketId.MarathonBucket,
                        -1);

                // This has the same layout as D33_MarathonGlassRaisedAfterScore_0: one counted
                // stat at 1, a MarathonScoreInRound gate at 150 and a single "150" fill-in. Here
                // the counted stat is MarathonWildcardTriplets and the stat set is
                // statsDMarathonBlocksShotWildcardTriplet.
                case ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_0:          // Make x wildcard triplets in Marathon after scoring x points
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_0,
                                ChallengeImage.BackgroundBigCopper02,
                                ChallengeImage.BackgroundSmallPlatinum04,
                                ChallengeImage.ForegroundMarathon,
                                1625,
                                StringId.QuestMarathonWildcardTripletAfterScoreSingular,
                                new ContentString("150"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonBlocksShotWildcardTriplet,
                                noEnhancer,
                                null,
                                TestStatAfterScore(StatType.MarathonWildcardTriplets, 1, StatType.MarathonScoreInRound, 150)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            1625,
                            StringId.QuestMarathonWildcardTripletAfterScoreSingular,
                            new ContentString("150"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This is the only case that uses the HorizontalMovesCounter enhancer type instead
                // of CountdownTimer. Both fill-ins are "150". The first is the
                // MarathonScoreInRound threshold and the second matches the enhancer's final 150.
                // Changing the move limit to 120 means editing the second fill-in and the
                // enhancer, while the TestStat value of 150 stays.
                case ChallengeAndMedalId.D7_MarathonScoreWithinMoves_0:          // Score x points within x moves in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D7_MarathonScoreWithinMoves_0,
                                ChallengeImage.BackgroundBigCopper02,
                                ChallengeImage.BackgroundSmallPlatinum10,
                                ChallengeImage.ForegroundMarathon,
                                1675,
                                StringId.QuestMarathonScoreWithinMoves,
                                new ContentString("150"),
                                new ContentString("150"),
                                null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonBlocksShot,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter,
                                ModeType.Marathon,
                                -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 150),
                                null,
                                TestStat(StatType.MarathonScoreInRound, 150)
                                );
                    }

                    // The completed form keeps both "150" fill-ins in their slots. Since they
                    // share a value, the order is the only thing that tells which one is the score
                    // and which is the move count.
                    return new Challenge(
                            ChallengeAndMedalId.D7_MarathonScoreWithinMoves_0,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            1675,
                            StringId.QuestMarathonScoreWithinMoves,
                            new ContentString("150"),
                            new ContentString("150"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This case shares its string id, stat and stat set with D00_MarathonNoMismatch_0.
                // Only the threshold (300 instead of 200, matching the "300" fill-in), the images
                // and the numeric value are different.
                case ChallengeAndMedalId.D00_MarathonNoMismatch_1:          // Score x points before a mismatch in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D00_MarathonNoMismatch_1,
                                ChallengeImage.BackgroundBigCopper02,
                                ChallengeImage.BackgroundSmallRainbow05,
                                ChallengeImage.ForegroundMarathon,
                                1725,
                                StringId.QuestMarathonScoreNoMismatch,
                                new ContentString("300"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonBlocksShot,
                                noEnhancer,
                                null,
                                TestStat(StatType.MarathonScoreBeforeMismatch, 300)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D00_MarathonNoMismatch_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            1725,
                            StringId.QuestMarathonScoreNoMismatch,
                            new ContentString("300"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This is the 30-second version of D50_MarathonWildcardTripletTimer_0. The "30"
                // fill-in and the enhancer's final 30 have to stay equal. The test is
                // MarathonWildcardTriplets at 1, with the enhancer's fourth argument true.
                case ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_1:          // Make a wildcard triplet within x seconds in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_1,
                                ChallengeImage.BackgroundBigCopper02,
                                ChallengeImage.BackgroundSmallRainbow11,
                                ChallengeImage.ForegroundMarathon,
                                1775,
                                StringId.QuestMarathonWildcardTripletTimerSingular,
                                new ContentString("30"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonWildcardTriplet,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon,
                                -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 30),
                                null,
                                TestStat(StatType.MarathonWildcardTriplets, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_1,
                            ChallengeImage.BackgroundBigCopper02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            1775,
                            StringId.QuestMarathonWildcardTripletTimerSingular,
                            new ContentString("30"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This is the first case with BackgroundBigSilver01. It has the same shape as
                // D33_MarathonGlassRaisedAfterScore_0, with the score gate and its fill-in raised
                // from 150 to 300.
                case ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_1:          // Raise x glasses after scoring x points in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            1825,
                            StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                            new ContentString("300"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotGlassRaised,
                            noEnhancer,
                            null,
                            TestStatAfterScore(StatType.MarathonGlassRaised, 1, StatType.MarathonScoreInRound, 300)
                            );
                    }

                    return new Challenge(
                        ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_1,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallCopper07,
                        ChallengeImage.ForegroundMarathon,
                        1825,
                        StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                        new ContentString("300"),
                        null, null, null, null,
                        ChallengeBucketId.MarathonBucket,
                        -1);

                // This case has no trailing description. It uses the plural string id with a "2"
                // fill-in and MarathonWildcardTriplets at 2, making it the plural partner of
                // D5_MarathonWildcardTriplet_0. Its numeric value, 1900, is the same as D40's.
                case ChallengeAndMedalId.D5_MarathonWildcardTriplet_1:
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.D5_MarathonWildcardTriplet_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            1900,
                            StringId.QuestMarathonWildcardTripletPlural,
                            new ContentString("2"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonWildcardTriplet,
                            noEnhancer,
                            null,
                            TestStat(StatType.MarathonWildcardTriplets, 2)
                            );
                    }

                    return new Challenge(
                        ChallengeAndMedalId.D5_MarathonWildcardTriplet_1,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallSilver02,
                        ChallengeImage.ForegroundMarathon,
                        1900,
                        StringId.QuestMarathonWildcardTripletPlural,
                        new ContentString("2"),
                        null, null, null, null,
                        ChallengeBucketId.MarathonBucket,
                        -1);

                // This is the timed partner of D4_MarathonBlocksCleared_0: the same stat, stat set
                // and threshold of 1, plus a 90-second CountdownTimer. The "90" fill-in matches
                // the enhancer's final 90, and the singular string id takes that as its only
                // fill-in.
                case ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_0:
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_0,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallSilver08,
                                ChallengeImage.ForegroundMarathon,
                                1900,
                                StringId.QuestMarathonBlocksClearedTimerSingular,
                                new ContentString("90"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonBlocksCleared,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon,
                                -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 90),
                                null,
                                TestStat(StatType.MarathonAllBlocksCleared, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            1900,
                            StringId.QuestMarathonBlocksClearedTimerSingular,
                            new ContentString("90"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This case combines the counted stat of D31 (MarathonGlassRaisedBeforeMismatch at
                // 1) with the score gate of D33_0 (MarathonScoreInRound at 150). It has no
                // enhancer. The only fill-in is the "150" score.
                case ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_0:          // Raise x glasses after scoring x points without a mismatch in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                            ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            1950,
                            StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchSingular,
                            new ContentString("150"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotGlassRaised,
                            noEnhancer,
                            null,
                            TestStatAfterScore(StatType.MarathonGlassRaisedBeforeMismatch, 1, StatType.MarathonScoreInRound, 150)
                            );
                    }

                    return new Challenge(
                        ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_0,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundMarathon,
                        1950,
                        StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchSingular,
                        new ContentString("150"),
                        null, null, null, null,
                        ChallengeBucketId.MarathonBucket,
                        -1);

                // The first fill-in, "100", is the MarathonScoreBeforeMismatch threshold. The
                // second, "60", matches the enhancer's final 60. Because the tested stat is a
                // BeforeMismatch stat, the enhancer's fourth argument is false here, unlike in D0,
                // which otherwise has the same layout with 90 seconds.
                case ChallengeAndMedalId.D01_MarathonNoMismatchTimer_0:          // Score x points without a mismatch within x seconds in Marathon
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D01_MarathonNoMismatchTimer_0,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallGold09,
                                ChallengeImage.ForegroundMarathon,
                                2000,
                                StringId.QuestMarathonScoreTimerNoMismatch,
                                new ContentString("100"),
                                new ContentString("60"),
                                null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonBlocksShot,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon,
                                -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                                null,
                                TestStat(StatType.MarathonScoreBeforeMismatch, 100)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D01_MarathonNoMismatchTimer_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            2000,
                            StringId.QuestMarathonScoreTimerNoMismatch,
                            new ContentString("100"),
                            new ContentString("60"),
                            null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);

                // This case has the highest Marathon numeric value here, 2025. It tests
                // MarathonWildcardTripletsBeforeMismatch at 1 under a 60-second timer whose length
                // matches the "60" fill-in. The enhancer's fourth argument is false, in line with
                // the other BeforeMismatch timed cases.
                case ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_0:          // Make x wildcard triplets without a mismatch in Marathon within x seconds
                    if (!isCompleted)
                    {
                        return new Challenge(
                                ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_0,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum04,
                                ChallengeImage.ForegroundMarathon,
                                2025,
                                StringId.QuestMarathonWildcardTripletTimerNoMismatchSingular,
                                new ContentString("60"),
                                null, null, null, null,
                                ChallengeBucketId.MarathonBucket,
                                -1,
                                statsDMarathonWildcardTriplet,
                                new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                ModeType.Marathon,
                                -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                                null,
                                TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 1)
                                );
                    }

                    return new Challenge(
                            ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            2025,
                            StringId.QuestMarathonWildcardTripletTimerNoMismatchSingular,
                            new ContentString("60"),
                            null, null, null, null,
                            ChallengeBucketId.MarathonBucket,
                            -1);
                // Any id not listed above, including every id that belongs to another group, ends
                // up here and the method returns null instead of throwing.
                default:
                    return null;
            }
        }

        #endregion
    }
}
