/*
 * Turns a challenge id into a new Challenge object for four story min-moves ids (95 to 98) and a
 * run of Heartbeat ids, and returns null for any other id. Each listed id has two hard-coded
 * constructor calls that share their first thirteen arguments: images, a numeric value, a string
 * id, five content strings, a bucket and a second number. When the challenge is not yet completed,
 * the call also passes a stats member, a gameplay enhancer, an optional starting value and a
 * completion test. When it is completed, those four are null. The stats members, noEnhancer and
 * the helper methods that build starting values and tests are shared static members of
 * ChallengeFactory. Nothing is cached, so every call runs the constructor and those helpers again.
 */
using Bellalin.Common.Models.Resources;


namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
        /// <summary>
        /// The switch matches the enum value exactly and has no fall-through, because every case
        /// ends in a return. An id that reaches default yields null, so the caller must handle a
        /// null result. isCompleted chooses between two copies of the same challenge. The two
        /// copies must stay equal in their first thirteen arguments (id, three images, the fifth
        /// numeric value, the string id, five content strings, bucket and the thirteenth number).
        /// Only the last four arguments differ, so a change to shared data must be made in both
        /// copies.
        /// </summary>
        private static Challenge GetChallenge10b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
        //PuzzleStory Earned Gold 4 Platinum
            switch (challengeId)
                {
                    //B10 Min moves and min moves1
                    case ChallengeAndMedalId.C_MinMoves_95 :
                        // For an unfinished challenge the full object is built. The min-moves
                        // cases differ from the Heartbeat cases in one way: they pass a starting
                        // value from StartingValueFromStat and a test from
                        // TestStatAndResetStartingValueWhenQueried. Both use
                        // TotalMatchVictoriesStoryLevel, and the test gets 1. The enhancer repeats
                        // 1117, the thirteenth argument, as its own third argument. Its last
                        // argument, 80, equals the second content string "80". A change to either
                        // value needs the matching edit in its twin.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.C_MinMoves_95,
                                                 ChallengeImage.BackgroundBigRainbow02,
                                                 ChallengeImage.BackgroundSmallPlatinum06,
                                                 ChallengeImage.ForegroundMinimumMovements,
                                                 3775,
                                                 StringId.QuestStoryMinMoves,
                                                 new ContentString("11-18"), new ContentString("80"), null, null, null,
                                                 ChallengeBucketId.MinimumMovementsBucket,
                                                 1117,
                                                 statsCMinMoves,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, Games.Modes.ModeType.StandardStoryPuzzle, 1117, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 80),
                                                 StartingValueFromStat(Stats.StatType.TotalMatchVictoriesStoryLevel),
                                                 TestStatAndResetStartingValueWhenQueried(Stats.StatType.TotalMatchVictoriesStoryLevel, 1));
                         // This return is reached only when isCompleted is true, because the
                         // branch above has already returned otherwise. It keeps the display and
                         // bucket data of the unfinished copy but passes null for stats, enhancer,
                         // starting value and test. Whoever receives a completed challenge
                         // therefore has no enhancer or test object on it to use.
                         return new Challenge(ChallengeAndMedalId.C_MinMoves_95,
                                             ChallengeImage.BackgroundBigRainbow02,
                                             ChallengeImage.BackgroundSmallPlatinum06,
                                             ChallengeImage.ForegroundMinimumMovements,
                                             3775,
                                             StringId.QuestStoryMinMoves,
                                             new ContentString("11-18"), new ContentString("80"), null, null, null,
                                             ChallengeBucketId.MinimumMovementsBucket,
                                             1117,
                                             null, null, null, null);
                        
                    // This case has the same shape as C_MinMoves_95 but with its own values: small
                    // background Platinum11, content strings "11-24" and "45", and 1123 as the
                    // thirteenth argument. The fifth value stays at 3775, the same as case 95, so
                    // that value is shared between ids rather than unique to one.
                    case ChallengeAndMedalId.C_MinMoves_96 :
                        // The enhancer again mirrors the challenge: its third argument 1123 equals
                        // the thirteenth argument, and its last argument 45 equals the second
                        // content string "45". The mode is StandardStoryPuzzle and the enhancer
                        // type is HorizontalMovesCounter, as in all four min-moves cases.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.C_MinMoves_96,
                                                 ChallengeImage.BackgroundBigRainbow02,
                                                 ChallengeImage.BackgroundSmallPlatinum11,
                                                 ChallengeImage.ForegroundMinimumMovements,
                                                 3775,
                                                 StringId.QuestStoryMinMoves,
                                                 new ContentString("11-24"), new ContentString("45"), null, null, null,
                                                 ChallengeBucketId.MinimumMovementsBucket,
                                                 1123,
                                                 statsCMinMoves,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, Games.Modes.ModeType.StandardStoryPuzzle, 1123, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 45),
                                                 StartingValueFromStat(Stats.StatType.TotalMatchVictoriesStoryLevel),
                                                 TestStatAndResetStartingValueWhenQueried(Stats.StatType.TotalMatchVictoriesStoryLevel, 1));
                         // This is the completed copy of C_MinMoves_96. The first thirteen
                         // arguments match the unfinished call above exactly, and the stats
                         // member, enhancer, starting value and test are all dropped.
                         return new Challenge(ChallengeAndMedalId.C_MinMoves_96,
                                             ChallengeImage.BackgroundBigRainbow02,
                                             ChallengeImage.BackgroundSmallPlatinum11,
                                             ChallengeImage.ForegroundMinimumMovements,
                                             3775,
                                             StringId.QuestStoryMinMoves,
                                             new ContentString("11-24"), new ContentString("45"), null, null, null,
                                             ChallengeBucketId.MinimumMovementsBucket,
                                             1123,
                                             null, null, null, null);

                    // From case 97 the small background switches to the Rainbow series and the
                    // fifth value rises from 3775 to 3800. Cases 97 and 98 both use 3800, just as
                    // 95 and 96 both use 3775.
                    case ChallengeAndMedalId.C_MinMoves_97 :
                        // The pairing holds here too: 1125 is both the thirteenth argument and the
                        // enhancer's third argument, and 36 is both the second content string and
                        // the enhancer's last argument. The starting value and the test are built
                        // from the same stat type with target 1, as in the other min-moves cases.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.C_MinMoves_97,
                                                 ChallengeImage.BackgroundBigRainbow02,
                                                 ChallengeImage.BackgroundSmallRainbow06,
                                                 ChallengeImage.ForegroundMinimumMovements,
                                                 3800,
                                                 StringId.QuestStoryMinMoves,
                                                 new ContentString("11-26"), new ContentString("36"), null, null, null,
                                                 ChallengeBucketId.MinimumMovementsBucket,
                                                 1125,
                                                 statsCMinMoves,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, Games.Modes.ModeType.StandardStoryPuzzle, 1125, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 36),
                                                 StartingValueFromStat(Stats.StatType.TotalMatchVictoriesStoryLevel),
                                                 TestStatAndResetStartingValueWhenQueried(Stats.StatType.TotalMatchVictoriesStoryLevel, 1));
                         // This is the completed copy of C_MinMoves_97. It has the same images,
                         // 3800, content strings "11-26" and "36", and 1125, with the last four
                         // arguments null.
                         return new Challenge(ChallengeAndMedalId.C_MinMoves_97,
                                             ChallengeImage.BackgroundBigRainbow02,
                                             ChallengeImage.BackgroundSmallRainbow06,
                                             ChallengeImage.ForegroundMinimumMovements,
                                             3800,
                                             StringId.QuestStoryMinMoves,
                                             new ContentString("11-26"), new ContentString("36"), null, null, null,
                                             ChallengeBucketId.MinimumMovementsBucket,
                                             1125,
                                             null, null, null, null);

                    // This is the last min-moves case in this method. Its values are small
                    // background Rainbow11, content strings "11-28" and "48", and 1127 as the
                    // thirteenth argument, with 3800 as the fifth value.
                    case ChallengeAndMedalId.C_MinMoves_98 :
                        // 1127 appears again as the enhancer's third argument, and 48 as its last
                        // argument matches the content string "48". When either value changes, the
                        // second content string and the enhancer must be edited together.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.C_MinMoves_98,
                                                 ChallengeImage.BackgroundBigRainbow02,
                                                 ChallengeImage.BackgroundSmallRainbow11,
                                                 ChallengeImage.ForegroundMinimumMovements,
                                                 3800,
                                                 StringId.QuestStoryMinMoves,
                                                 new ContentString("11-28"), new ContentString("48"), null, null, null,
                                                 ChallengeBucketId.MinimumMovementsBucket,
                                                 1127,
                                                 statsCMinMoves,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, Games.Modes.ModeType.StandardStoryPuzzle, 1127, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 48),
                                                 StartingValueFromStat(Stats.StatType.TotalMatchVictoriesStoryLevel),
                                                 TestStatAndResetStartingValueWhenQueried(Stats.StatType.TotalMatchVictoriesStoryLevel, 1));
                         // This is the completed copy of C_MinMoves_98. Only the display, bucket
                         // and numeric fields are kept, and the stats member, enhancer, starting
                         // value and test are null.
                         return new Challenge(ChallengeAndMedalId.C_MinMoves_98,
                                             ChallengeImage.BackgroundBigRainbow02,
                                             ChallengeImage.BackgroundSmallRainbow11,
                                             ChallengeImage.ForegroundMinimumMovements,
                                             3800,
                                             StringId.QuestStoryMinMoves,
                                             new ContentString("11-28"), new ContentString("48"), null, null, null,
                                             ChallengeBucketId.MinimumMovementsBucket,
                                             1127,
                                             null, null, null, null);

                //E7 Heartbeat Score Within Rounds (Eagles)
                    case ChallengeAndMedalId.E7_HeartbeatScore_0 :
                        // This is the first Heartbeat case. Every Heartbeat case below passes -1
                        // as the thirteenth argument, uses ForegroundHeartbeat and
                        // HeartbeatBucket, and passes null as the starting value, so only the
                        // min-moves cases above supply one. The fifth value rises in the order the
                        // cases are written, from 450 here to 1900 in the last case. noEnhancer is
                        // passed, so no gameplay enhancer is built. TestStat receives
                        // HeartbeatScoreInRound and 150, the same number as the only content
                        // string "150".
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E7_HeartbeatScore_0,
                            ChallengeImage.BackgroundBigCopper01,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundHeartbeat,
                            450,
                            StringId.QuestHeartbeatScore,
                            new ContentString("150"), null, null, null, null,
                            ChallengeBucketId.HeartbeatBucket,
                            -1,
                            statsEHeartbeatBlocksShot,
                            noEnhancer,
                            null,
                            TestStat(Stats.StatType.HeartbeatScoreInRound, 150));
                         // This is the completed copy of E7_HeartbeatScore_0. The single content
                         // string "150" is kept for display, and the test and the stats member
                         // statsEHeartbeatBlocksShot are dropped.
                         return new Challenge(ChallengeAndMedalId.E7_HeartbeatScore_0,
                                             ChallengeImage.BackgroundBigCopper01,
                                             ChallengeImage.BackgroundSmallCopper01,
                                             ChallengeImage.ForegroundHeartbeat,
                                             450,
                                             StringId.QuestHeartbeatScore,
                                             new ContentString("150"), null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E0a Heartbeat No Mismatch (E0)
                    case ChallengeAndMedalId.E00_HeartbeatNoMismatch_0:
                        // This case uses HeartbeatScoreBeforeMismatch instead of
                        // HeartbeatScoreInRound, with target 50 matching the content string "50".
                        // It shares statsEHeartbeatBlocksShot and noEnhancer with E7, so only the
                        // string id, the images, the fifth value 650 and the test set it apart.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_0,
                                                 ChallengeImage.BackgroundBigCopper01,
                                                 ChallengeImage.BackgroundSmallCopper08,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 650,
                                                 StringId.QuestHeartbeatScoreNoMismatch,
                                                 new ContentString("50"), null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 noEnhancer,
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreBeforeMismatch, 50));
                         // This is the completed copy of E00_HeartbeatNoMismatch_0. It keeps the
                         // small background Copper08, the fifth value 650 and the content string
                         // "50", and passes null for the last four arguments.
                         return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_0,
                                             ChallengeImage.BackgroundBigCopper01,
                                             ChallengeImage.BackgroundSmallCopper08,
                                             ChallengeImage.ForegroundHeartbeat,
                                             650,
                                             StringId.QuestHeartbeatScoreNoMismatch,
                                             new ContentString("50"), null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E0b Heartbeat Timer (E0)
                     case ChallengeAndMedalId.E0_HeartbeatTimer_0 :
                        // This is the first Heartbeat case with a real enhancer: a CountdownTimer
                        // in Heartbeat mode. The enhancer's third argument is -1, matching the
                        // thirteenth argument. Its last argument, 30, matches the second content
                        // string "30". The first content string "50" matches the TestStat target
                        // on HeartbeatScoreInRound. In the timer cases, the first string pairs
                        // with the test and the second with the enhancer.
                        if (isCompleted == false)
                        return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_0,
                                             ChallengeImage.BackgroundBigCopper01,
                                             ChallengeImage.BackgroundSmallSilver04,
                                             ChallengeImage.ForegroundHeartbeat,
                                             750,
                                             StringId.QuestHeartbeatScoreTimer,
                                             new ContentString("50"), new ContentString("30"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             statsEHeartbeatBlocksShot,
                                             new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 30),
                                             null,
                                             TestStat(Stats.StatType.HeartbeatScoreInRound, 50));
                         // This is the completed copy of E0_HeartbeatTimer_0. Both content strings
                         // "50" and "30" remain, but there is no timer enhancer or test on the
                         // returned object.
                         return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_0,
                                             ChallengeImage.BackgroundBigCopper01,
                                             ChallengeImage.BackgroundSmallSilver04,
                                             ChallengeImage.ForegroundHeartbeat,
                                             750,
                                             StringId.QuestHeartbeatScoreTimer,
                                             new ContentString("50"), new ContentString("30"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);
                         

                //E1a Heartbeat Triplet Streak (EC)
                        case ChallengeAndMedalId.E1_HeartbeatTripletStreak_0 :
                        // This triplet-streak case swaps the stats member to
                        // statsEHeartbeatTriplets and tests HeartbeatTripletStreak against 25. The
                        // single content string "25" carries that same target. There is no
                        // enhancer, and the fifth value is 850.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_0,
                                                 ChallengeImage.BackgroundBigCopper01,
                                                 ChallengeImage.BackgroundSmallSilver11,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 850,
                                                 StringId.QuestHeartbeatTripletStreak,
                                                 new ContentString("25"), null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatTriplets,
                                                 noEnhancer,
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatTripletStreak, 25));
                         // This is the completed copy of E1_HeartbeatTripletStreak_0, with small
                         // background Silver11, 850 and "25" kept.
                         return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_0,
                                             ChallengeImage.BackgroundBigCopper01,
                                             ChallengeImage.BackgroundSmallSilver11,
                                             ChallengeImage.ForegroundHeartbeat,
                                             850,
                                             StringId.QuestHeartbeatTripletStreak,
                                             new ContentString("25"), null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E8a Heartbeat Score Within Moves (EC)
                   case ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_0 :
                        // This case uses a HorizontalMovesCounter enhancer in Heartbeat mode. Both
                        // content strings are "150", the enhancer's last argument is 150 and the
                        // TestStat target is 150, so the values alone do not show which string
                        // feeds which. By the pattern of the other cases, the first string pairs
                        // with the test and the second with the enhancer. When the two numbers are
                        // made different, the strings should follow that order.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_0,
                                                 ChallengeImage.BackgroundBigCopper01,
                                                 ChallengeImage.BackgroundSmallGold07,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 925,
                                                 StringId.QuestHeartbeatScoreWithinMoves,
                                                 new ContentString("150"), new ContentString("150"), null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 150),
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreInRound, 150));
                         // This is the completed copy of E8_HeartbeatScoreWithinMoves_0, keeping
                         // both "150" strings and the fifth value 925.
                         return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_0,
                                             ChallengeImage.BackgroundBigCopper01,
                                             ChallengeImage.BackgroundSmallGold07,
                                             ChallengeImage.ForegroundHeartbeat,
                                             925,
                                             StringId.QuestHeartbeatScoreWithinMoves,
                                             new ContentString("150"), new ContentString("150"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E0c Heartbeat No Mismatch (EggG)
                   case ChallengeAndMedalId.E00_HeartbeatNoMismatch_1:
                        // This case repeats E00_HeartbeatNoMismatch_0 with a higher bar: the
                        // content string "100" and a TestStat target of 100 on
                        // HeartbeatScoreBeforeMismatch. The small background is Platinum04 and the
                        // fifth value is 1000.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_1,
                                                 ChallengeImage.BackgroundBigCopper01,
                                                 ChallengeImage.BackgroundSmallPlatinum04,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1000,
                                                 StringId.QuestHeartbeatScoreNoMismatch,
                                                 new ContentString("100"), null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 noEnhancer,
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreBeforeMismatch, 100));
                         // This is the completed copy of E00_HeartbeatNoMismatch_1, with the same
                         // images, 1000 and "100", and the last four arguments null.
                         return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_1,
                                             ChallengeImage.BackgroundBigCopper01,
                                             ChallengeImage.BackgroundSmallPlatinum04,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1000,
                                             StringId.QuestHeartbeatScoreNoMismatch,
                                             new ContentString("100"), null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E0d Heartbeat Timer (EggG)
                    case ChallengeAndMedalId.E0_HeartbeatTimer_1:
                        // This is a second countdown-timer case: 100 points on
                        // HeartbeatScoreInRound, with 60 as the enhancer's last argument. The
                        // content strings "100" and "60" carry the same two numbers in that order.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_1,
                                                 ChallengeImage.BackgroundBigCopper01,
                                                 ChallengeImage.BackgroundSmallPlatinum11,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1075,
                                                 StringId.QuestHeartbeatScoreTimer,
                                                 new ContentString("100"), new ContentString("60"), null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 60),
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreInRound, 100));
                         // This is the completed copy of E0_HeartbeatTimer_1, keeping small
                         // background Platinum11 and the fifth value 1075.
                         return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_1,
                                             ChallengeImage.BackgroundBigCopper01,
                                             ChallengeImage.BackgroundSmallPlatinum11,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1075,
                                             StringId.QuestHeartbeatScoreTimer,
                                             new ContentString("100"), new ContentString("60"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E01 Heartbeat No Mismatch Timer (B20)
                    case ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_0:
                        // The E01 cases are the only enhancers in this method whose fourth
                        // argument is false; every other enhancer passes true there. The rest
                        // follows the timer pattern: the CountdownTimer's last argument 30 matches
                        // the second content string, and the HeartbeatScoreBeforeMismatch target
                        // 50 matches the first.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_0,
                                                 ChallengeImage.BackgroundBigCopper01,
                                                 ChallengeImage.BackgroundSmallRainbow07,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1150,
                                                 StringId.QuestHeartbeatScoreTimerNoMismatch,
                                                 new ContentString("50"), new ContentString("30"), null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.Heartbeat, -1, false, 0, 0, 0, false, Players.PlayerType.None, false, 0, 30),
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreBeforeMismatch, 50));
                         // This is the completed copy of E01_HeartbeatNoMismatchTimer_0. The
                         // string id QuestHeartbeatScoreTimerNoMismatch and both content strings
                         // are kept, and the enhancer with its false flag is not present.
                         return new Challenge(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_0,
                                             ChallengeImage.BackgroundBigCopper01,
                                             ChallengeImage.BackgroundSmallRainbow07,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1150,
                                             StringId.QuestHeartbeatScoreTimerNoMismatch,
                                             new ContentString("50"), new ContentString("30"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E3 Heartbeat Blocks Cleared (B20)
                   case ChallengeAndMedalId.E3_HeartbeatBlocksCleared_0 :
                        // Here the big background moves from Copper01 to Copper02 and keeps it
                        // until E0_HeartbeatTimer_3. The string id ends in Singular, all five
                        // content strings are null and TestStat gets a target of 1 on
                        // HeartbeatAllBlocksCleared, so no number needs to be shown. The stats
                        // member is statsEHeartbeatBlocksCleared.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E3_HeartbeatBlocksCleared_0,
                                                 ChallengeImage.BackgroundBigCopper02,
                                                 ChallengeImage.BackgroundSmallCopper03,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1225,
                                                 StringId.QuestHeartbeatBlocksClearedSingular,
                                                 null, null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksCleared,
                                                 noEnhancer,
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatAllBlocksCleared, 1));
                         // This is the completed copy of E3_HeartbeatBlocksCleared_0. Since all
                         // content strings were already null, this copy differs from the
                         // unfinished one only in its last four arguments.
                         return new Challenge(ChallengeAndMedalId.E3_HeartbeatBlocksCleared_0,
                                             ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallCopper03,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1225,
                                             StringId.QuestHeartbeatBlocksClearedSingular,
                                             null, null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E10 Heartbeat Triplet Streak After Score (B20)
                     case ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_0 :
                        // TestStatAfterScore takes two stat and target pairs:
                        // HeartbeatTripletStreak with 25, and HeartbeatScoreInRound with 150. The
                        // two content strings "25" and "150" list those targets in the same order,
                        // so editing a target needs the matching string edit. The stats member is
                        // statsEHeartbeatTriplets, tying this case to the streak rather than the
                        // score.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_0,
                                                 ChallengeImage.BackgroundBigCopper02,
                                                 ChallengeImage.BackgroundSmallCopper11,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1275,
                                                 StringId.QuestHeartbeatTripletStreakAfterScore,
                                                 new ContentString("25"), new ContentString("150"), null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatTriplets,
                                                 noEnhancer,
                                                 null,
                                                 TestStatAfterScore(Stats.StatType.HeartbeatTripletStreak, 25,
                                                                    Stats.StatType.HeartbeatScoreInRound, 150));
                         // This finished copy repeats the display strings "25" and "150" as they
                         // appear in the unfinished case.
                         return new Challenge(ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_0,
                                             ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallCopper11,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1275,
                                             StringId.QuestHeartbeatTripletStreakAfterScore,
                                             new ContentString("25"), new ContentString("150"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E0e Heartbeat Timer (B20)
                    case ChallengeAndMedalId.E0_HeartbeatTimer_2 :
                        // This countdown timer has the largest score target among the Heartbeat
                        // timer cases in this method: 200 on HeartbeatScoreInRound within 90 as
                        // the enhancer's last argument. The content strings "200" and "90" mirror
                        // them.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_2,
                                                 ChallengeImage.BackgroundBigCopper02,
                                                 ChallengeImage.BackgroundSmallSilver07,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1325,
                                                 StringId.QuestHeartbeatScoreTimer,
                                                 new ContentString("200"), new ContentString("90"), null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 90),
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreInRound, 200));
                         // This is the completed copy of E0_HeartbeatTimer_2, with small
                         // background Silver07 and the fifth value 1325.
                         return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_2,
                                             ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallSilver07,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1325,
                                             StringId.QuestHeartbeatScoreTimer,
                                             new ContentString("200"), new ContentString("90"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);
                         

                //E1b Heartbeat Triplet Streak (Fungi)
                   case ChallengeAndMedalId.E1_HeartbeatTripletStreak_1 :
                        // This is the triplet-streak challenge again, with the target doubled from
                        // 25 to 50. It shares statsEHeartbeatTriplets, noEnhancer and
                        // QuestHeartbeatTripletStreak with E1_HeartbeatTripletStreak_0. Only the
                        // images, the fifth value 1400, the content string and the test differ.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_1,
                                                 ChallengeImage.BackgroundBigCopper02,
                                                 ChallengeImage.BackgroundSmallGold03,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1400,
                                                 StringId.QuestHeartbeatTripletStreak,
                                                 new ContentString("50"), null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatTriplets,
                                                 noEnhancer,
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatTripletStreak, 50));
                         // This is the completed copy of E1_HeartbeatTripletStreak_1, keeping
                         // small background Gold03 and "50".
                         return new Challenge(ChallengeAndMedalId.E1_HeartbeatTripletStreak_1,
                                             ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallGold03,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1400,
                                             StringId.QuestHeartbeatTripletStreak,
                                             new ContentString("50"), null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E30 Heartbeat Blocks Cleared Timer (Fungi)
                   case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_0 :
                        // This case breaks the usual pairing. The only content string, "60",
                        // matches the CountdownTimer's last argument, not the TestStat target,
                        // which is 1 on HeartbeatAllBlocksCleared. The Singular string id means
                        // the count of 1 is not shown, so the single string holds the timer value.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_0,
                                                 ChallengeImage.BackgroundBigCopper02,
                                                 ChallengeImage.BackgroundSmallGold10,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1475,
                                                 StringId.QuestHeartbeatBlocksClearedTimerSingular,
                                                 new ContentString("60"), null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksCleared,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 60),
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatAllBlocksCleared, 1));
                         // This is the completed copy of E30_HeartbeatBlocksClearedTimer_0, with
                         // "60" kept as the only content string and no timer attached.
                         return new Challenge(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_0,
                                             ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallGold10,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1475,
                                             StringId.QuestHeartbeatBlocksClearedTimerSingular,
                                             new ContentString("60"), null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E80 Heartbeat Score Within Moves No Mismatch (Fungi)
                    case ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_0 :
                        // This case combines a HorizontalMovesCounter (last argument 100) with a
                        // HeartbeatScoreBeforeMismatch target of 100, and both content strings are
                        // "100". Unlike the E01 no-mismatch timer cases, its enhancer passes true
                        // as the fourth argument.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_0,
                                                 ChallengeImage.BackgroundBigCopper02,
                                                 ChallengeImage.BackgroundSmallPlatinum07,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1525,
                                                 StringId.QuestHeartbeatScoreWithinMovesNoMismatch,
                                                 new ContentString("100"), new ContentString("100"), null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 100),
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreBeforeMismatch, 100));
                         // This is the completed copy of
                         // E80_HeartbeatScoreWithinMovesNoMismatch_0, with small background
                         // Platinum07, 1525 and the two "100" strings.
                         return new Challenge(ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_0,
                                             ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallPlatinum07,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1525,
                                             StringId.QuestHeartbeatScoreWithinMovesNoMismatch,
                                             new ContentString("100"), new ContentString("100"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E33 Heartbeat Blocks Cleared After Score (Fungi)
                   case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_0 :
                        // statsEHeartbeatBlocksShotBlocksCleared is used only in this case.
                        // TestStatAfterScore needs HeartbeatAllBlocksCleared at 1 together with
                        // HeartbeatScoreInRound at 150. The Singular string id leaves the count
                        // unshown, so the only content string "150" carries the score threshold.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_0,
                                                 ChallengeImage.BackgroundBigCopper02,
                                                 ChallengeImage.BackgroundSmallRainbow03,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1550,
                                                 StringId.QuestHeartbeatBlocksClearedAfterScoreSingular,
                                                 new ContentString("150"), null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShotBlocksCleared,
                                                 noEnhancer,
                                                 null,
                                                 TestStatAfterScore(Stats.StatType.HeartbeatAllBlocksCleared, 1,
                                                                    Stats.StatType.HeartbeatScoreInRound, 150));
                         // This is the completed copy of E33_HeartbeatBlocksClearedAfterScore_0,
                         // keeping small background Rainbow03, 1550 and "150".
                         return new Challenge(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_0,
                                             ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow03,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1550,
                                             StringId.QuestHeartbeatBlocksClearedAfterScoreSingular,
                                             new ContentString("150"), null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E0f Heartbeat Timer (Bone Dragon)
                    case ChallengeAndMedalId.E0_HeartbeatTimer_3 :
                        // This is the shortest timer in this method: a CountdownTimer last
                        // argument of 15, with a HeartbeatScoreInRound target of 50. The content
                        // strings "50" and "15" follow the same score-then-time order. It is the
                        // last case with the Copper02 big background.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_3,
                                                 ChallengeImage.BackgroundBigCopper02,
                                                 ChallengeImage.BackgroundSmallRainbow10,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1600,
                                                 StringId.QuestHeartbeatScoreTimer,
                                                 new ContentString("50"), new ContentString("15"), null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 15),
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreInRound, 50));
                         // This is the completed copy of E0_HeartbeatTimer_3, with small
                         // background Rainbow10 and the fifth value 1600.
                         return new Challenge(ChallengeAndMedalId.E0_HeartbeatTimer_3,
                                             ChallengeImage.BackgroundBigCopper02,
                                             ChallengeImage.BackgroundSmallRainbow10,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1600,
                                             StringId.QuestHeartbeatScoreTimer,
                                             new ContentString("50"), new ContentString("15"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);
                          
                //E0g Heartbeat No Mismatch (Bone Dragon)
                    case ChallengeAndMedalId.E00_HeartbeatNoMismatch_2:
                        // The big background becomes Silver01 from this case through the last one.
                        // This is a third no-mismatch level after 50 and 100: a target of 150 on
                        // HeartbeatScoreBeforeMismatch, with the matching content string "150".
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_2,
                                                 ChallengeImage.BackgroundBigSilver01,
                                                 ChallengeImage.BackgroundSmallCopper06,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1675,
                                                 StringId.QuestHeartbeatScoreNoMismatch,
                                                 new ContentString("150"), null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 noEnhancer,
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreBeforeMismatch, 150));
                         // This is the completed copy of E00_HeartbeatNoMismatch_2, with small
                         // background Copper06, 1675 and "150", and the last four arguments null.
                         return new Challenge(ChallengeAndMedalId.E00_HeartbeatNoMismatch_2,
                                             ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallCopper06,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1675,
                                             StringId.QuestHeartbeatScoreNoMismatch,
                                             new ContentString("150"), null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E4 Heartbeat Wildcard Triplet (B20)
                   case ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_0 :
                        // statsEHeartbeatWildcardTriplet is used only in this case. Like the other
                        // Singular string ids, it shows no content string, and TestStat gets
                        // HeartbeatWildcardTriplets with a target of 1.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_0,
                                                 ChallengeImage.BackgroundBigSilver01,
                                                 ChallengeImage.BackgroundSmallSilver03,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1725,
                                                 StringId.QuestHeartbeatWildcardTripletSingular,
                                                 null, null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatWildcardTriplet,
                                                 noEnhancer,
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatWildcardTriplets, 1));
                         // This is the completed copy of E4_HeartbeatWildcardTriplet_0. All
                         // content strings are null, so only the last four arguments differ from
                         // the unfinished copy.
                         return new Challenge(ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_0,
                                             ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallSilver03,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1725,
                                             StringId.QuestHeartbeatWildcardTripletSingular,
                                             null, null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E01 Heartbeat No Mismatch Timer (B5g)
                    case ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_1 :
                        // This is the second E01 case and the other enhancer with false as its
                        // fourth argument. It doubles both numbers of
                        // E01_HeartbeatNoMismatchTimer_0: a target of 100 on
                        // HeartbeatScoreBeforeMismatch and 60 as the timer's last argument, shown
                        // as "100" and "60".
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_1,
                                                 ChallengeImage.BackgroundBigSilver01,
                                                 ChallengeImage.BackgroundSmallSilver10,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1775,
                                                 StringId.QuestHeartbeatScoreTimerNoMismatch,
                                                 new ContentString("100"), new ContentString("60"), null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.Heartbeat, -1, false, 0, 0, 0, false, Players.PlayerType.None, false, 0, 60),
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreBeforeMismatch, 100));
                         // This is the completed copy of E01_HeartbeatNoMismatchTimer_1, with
                         // small background Silver10 and the fifth value 1775.
                         return new Challenge(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_1,
                                             ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallSilver10,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1775,
                                             StringId.QuestHeartbeatScoreTimerNoMismatch,
                                             new ContentString("100"), new ContentString("60"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E5 Heartbeat No Removing From Center (B5g)
                   case ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_0 :
                        // The test uses BlocksRemovedBeforeRemovingFromCenter with target 42,
                        // matching the content string "42". The stats member is still
                        // statsEHeartbeatBlocksShot, so the stats member and the tested stat are
                        // chosen separately. There is no enhancer.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_0,
                                                 ChallengeImage.BackgroundBigSilver01,
                                                 ChallengeImage.BackgroundSmallGold06,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1800,
                                                 StringId.QuestHeartbeatNoRemovingFromCenter,
                                                 new ContentString("42"), null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 noEnhancer,
                                                 null,
                                                 TestStat(Stats.StatType.BlocksRemovedBeforeRemovingFromCenter, 42));
                         // This is the completed copy of E5_HeartbeatNoRemovingFromCenter_0,
                         // keeping small background Gold06, 1800 and "42".
                         return new Challenge(ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_0,
                                             ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallGold06,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1800,
                                             StringId.QuestHeartbeatNoRemovingFromCenter,
                                             new ContentString("42"), null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E31 Heartbeat Blocks Cleared No Mismatch (B5g)
                    case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_0 :
                        // This case joins two earlier conditions: TestStat gets
                        // HeartbeatAllBlocksClearedBeforeMismatch with a target of 1. As with the
                        // other Singular string ids, all five content strings are null. It shares
                        // statsEHeartbeatBlocksCleared with E3 and E30.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_0,
                                                 ChallengeImage.BackgroundBigSilver01,
                                                 ChallengeImage.BackgroundSmallPlatinum02,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1825,
                                                 StringId.QuestHeartbeatBlocksClearedNoMismatchSingular,
                                                 null, null, null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksCleared,
                                                 noEnhancer,
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1));
                         // This is the completed copy of E31_HeartbeatBlocksClearedNoMismatch_0,
                         // differing from the unfinished one only in its last four arguments.
                         return new Challenge(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_0,
                                             ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallPlatinum02,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1825,
                                             StringId.QuestHeartbeatBlocksClearedNoMismatchSingular,
                                             null, null, null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);

                //E8b Heartbeat Score Within Moves (Bone Dragon)
                   case ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_1 :
                        // This is the last listed case, with the highest fifth value, 1900. The
                        // HorizontalMovesCounter's last argument is 80 and the
                        // HeartbeatScoreInRound target is 100. Unlike
                        // E8_HeartbeatScoreWithinMoves_0, the two content strings differ ("100"
                        // then "80"), which shows the order: the first string is the test target
                        // and the second is the enhancer value.
                        if (isCompleted == false)
                            return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_1,
                                                 ChallengeImage.BackgroundBigSilver01,
                                                 ChallengeImage.BackgroundSmallPlatinum09,
                                                 ChallengeImage.ForegroundHeartbeat,
                                                 1900,
                                                 StringId.QuestHeartbeatScoreWithinMoves,
                                                 new ContentString("100"), new ContentString("80"), null, null, null,
                                                 ChallengeBucketId.HeartbeatBucket,
                                                 -1,
                                                 statsEHeartbeatBlocksShot,
                                                 new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, Games.Modes.ModeType.Heartbeat, -1, true, 0, 0, 0, false, Players.PlayerType.None, false, 0, 80),
                                                 null,
                                                 TestStat(Stats.StatType.HeartbeatScoreInRound, 100));
                         // This is the completed copy of E8_HeartbeatScoreWithinMoves_1, keeping
                         // both content strings and small background Platinum09.
                         return new Challenge(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_1,
                                             ChallengeImage.BackgroundBigSilver01,
                                             ChallengeImage.BackgroundSmallPlatinum09,
                                             ChallengeImage.ForegroundHeartbeat,
                                             1900,
                                             StringId.QuestHeartbeatScoreWithinMoves,
                                             new ContentString("100"), new ContentString("80"), null, null, null,
                                             ChallengeBucketId.HeartbeatBucket,
                                             -1,
                                             null, null, null, null);


                    // Any id not named in a case above ends here, including min-moves ids other
                    // than 95 to 98 and Heartbeat ids not listed. A new id must get its own case,
                    // with both an unfinished and a completed return, or this method will not
                    // build it.
                    default:
                        // An unknown id gives null instead of an exception, so it passes silently.
                        // Code that uses the result without a null check will fail only when it
                        // first dereferences it.
                        return null;

                }
        }

    }
}
