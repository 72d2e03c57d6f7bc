/*
 * Builds Tug of War challenge definitions from a ChallengeAndMedalId using one large switch in
 * ChallengeFactory.GetChallenge38b. Each handled id gets a new Challenge whose display arguments
 * are fixed for that id. The isCompleted flag decides whether the four trailing tracking arguments
 * are filled or left null. An in-progress challenge gets statsHTugOfWarMatchVictories, noEnhancer,
 * a starting value read from a stat, and a stat test built from two or three stat and threshold
 * pairs. Ids the switch does not list, and the five ids grouped at its end, yield null.
 */
namespace Bellalin.Common.Models.Challenges {
    using Bellalin.Common.Models;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    public static partial class ChallengeFactory {
        /// <summary>
        /// Maps one challenge id to its Challenge, or to null when this method does not handle the
        /// id. Every handled case makes two constructor calls whose first thirteen arguments are
        /// identical, and only isCompleted chooses between them. When isCompleted is false, the
        /// last four arguments carry the tracking pieces. When it is true, all four are null, so
        /// the challenge keeps its text and images but has no starting value or test. Each call
        /// creates a new Challenge and new ContentString values, so two calls never return the same
        /// instance.
        /// </summary>
        private static Challenge GetChallenge38b(ChallengeAndMedalId challengeId, bool isCompleted) {
            // The switch has no default section. An id that matches no case label leaves the
            // switch and reaches the final return null, the same result ids 72 to 76 get through
            // their break. Case order has no effect on which section runs, so the sections can be
            // rearranged freely.
            switch (challengeId) {


                #region Volcano Rising Update Challenges - Bucket 473 - 10/27/13-11/10/13

                #region Volcano Rising Update Challenges - RUBBER BANDING SETTINGS - Bucket 473

                // Rubber-banding case against bots: three Nightmare bot wins with DoubleShot. The
                // test takes three pairs: the consecutive Nightmare bot win stat with threshold 3,
                // DoubleShot plays with 1, and rubber-banding plays with 1. The displayed
                // ContentString "3" matches that first threshold. In every case in this method,
                // the displayed count equals the first threshold.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_83:
                    // With isCompleted false, this tracked build runs and returns immediately.
                    // StartingValueFromStat and the first pair of the test name the same StatType,
                    // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar. Every case here
                    // keeps those two in step, so change them together.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_83,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            default(ContentString?),
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1));
            }

            // Completed build for id 83. The first thirteen arguments repeat the ones above
            // verbatim, and the four tracking slots are null. A change to the text ids, images,
            // 5700 or 809 has to be made in both constructor calls, or the completed and
            // in-progress forms of this id will display differently.
            return new Challenge(
                ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_83,
                ChallengeImage.BackgroundBigRainbow02,
                ChallengeImage.BackgroundSmallGold01,
                ChallengeImage.ForegroundTugOfWar,
                5700,
                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                new ContentString(StringId.TugOfWar),
                new ContentString("3"),
                new ContentString(StringId.RobotNightmarePlural),
                new ContentString(StringId.ConfigurationModifierDoubleShot),
                default(ContentString?),
                ChallengeBucketId.TugOfWarBucket,
                809,
                null,
                null,
                null,
                null);
                        #endregion

                    #region Volcano Rising Update Challenges - HANDICAP 1 - Bucket 473

                    // Handicap case against humans: three wins over any human using Sprouts at
                    // handicap level 3. This is the only case here that uses Sprouts, and the only
                    // one with 509 after the bucket id. Across the method, that integer follows
                    // the modifier in every case, for example DoubleShot with 809, ColumnFlip with
                    // 909, SecondShotPassThrough with 1009 and NoRepeatedColumns3 with 1109.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_35:
                    // The fifth display argument is ContentString "3" rather than
                    // default(ContentString?). It pairs with
                    // StatType.ConsecutiveMatchPlaysUsingHandicapLevel3 in the third test pair.
                    // Handicap cases fill that slot, while the rubber-banding and plain modifier
                    // cases leave it empty.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_35,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            509,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
            }

            // Completed build for id 35. It keeps the handicap ContentString "3" and 509 but
            // passes null for the stats source, the enhancer, the starting value and the test, in
            // that positional order.
            return new Challenge(
                ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_35,
                ChallengeImage.BackgroundBigRainbow02,
                ChallengeImage.BackgroundSmallGold02,
                ChallengeImage.ForegroundTugOfWar,
                5700,
                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                new ContentString(StringId.TugOfWar),
                new ContentString("3"),
                new ContentString(StringId.PlayerHumanPlural),
                new ContentString(StringId.ConfigurationModifierSprouts),
                new ContentString("3"),
                ChallengeBucketId.TugOfWarBucket,
                509,
                null,
                null,
                null,
                null);
                    #endregion

                    #region Volcano Rising Update Challenges - HANDICAP 3 - Bucket 473

                    // Same shape as id 35 but against Nightmare bots. RobotNightmarePlural and the
                    // Nightmare bot win stat replace the human text and stat.
                    // SecondShotPassThrough is the modifier, with 1009 after the bucket id, and
                    // BackgroundSmallSilver11 is the only silver image in the method.
                    case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_80:
                    // Three pairs feed the test: win streak 3, SecondShotPassThrough plays 1 and
                    // handicap level 3 plays 1. Tracing isCompleted false, the test is built from
                    // those six arguments and the method returns at once, so the null-argument
                    // build below is never reached.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_80,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
            }

            // This unconditional return ends the section for id 80. C# does not allow control to
            // fall into the next case label, so removing it would stop the code from compiling
            // rather than merging the two cases.
            return new Challenge(
                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_80,
                ChallengeImage.BackgroundBigRainbow02,
                ChallengeImage.BackgroundSmallSilver11,
                ChallengeImage.ForegroundTugOfWar,
                5700,
                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                new ContentString(StringId.TugOfWar),
                new ContentString("3"),
                new ContentString(StringId.RobotNightmarePlural),
                new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                new ContentString("3"),
                ChallengeBucketId.TugOfWarBucket,
                1009,
                null,
                null,
                null,
                null);

            // Differs from id 80 only in the small image (BackgroundSmallGold04), the modifier
            // (NoRepeatedColumns3 with its own play stat) and 1109 after the bucket id. The
            // opponent, the win count of 3 and the handicap level 3 pair are unchanged.
            case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_89:
                // Every bot case in this method shows the count "3" with test threshold 3. No bot
                // case uses a smaller count, so none of them calls TestStat; all of them use
                // TestStatAndResetStartingValueWhenQueried.
                if (!isCompleted) {
                    return new Challenge(
                        ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_89,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallGold04,
                        ChallengeImage.ForegroundTugOfWar,
                        5700,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            3,
                            StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                            1,
                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                            1));
            }

            // Completed build for id 89. It mirrors the thirteen display arguments of the tracked
            // build, including the handicap ContentString "3", and nulls the four tracking slots.
            return new Challenge(
                ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_89,
                ChallengeImage.BackgroundBigRainbow02,
                ChallengeImage.BackgroundSmallGold04,
                ChallengeImage.ForegroundTugOfWar,
                5700,
                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                new ContentString(StringId.TugOfWar),
                new ContentString("3"),
                new ContentString(StringId.RobotNightmarePlural),
                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                new ContentString("3"),
                ChallengeBucketId.TugOfWarBucket,
                1109,
                null,
                null,
                null,
                null);
                        #endregion

                    #region Volcano Rising Update Challenges - MODIFIERS 106 - 107 - 118 - 119 - Bucket 473
                        // Plain modifier case, with no rubber banding and no handicap. Its text id
                        // is QuestMultiplayerMatchVictoryOverPlayerUsingModifier, the fifth slot
                        // stays default(ContentString?), and the test gets only two pairs:
                        // Nightmare bot win streak 3 and SecondShotPassThrough plays 1.
                        case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_106:
                    // Compared with id 80, the handicap pair and the fifth ContentString are gone.
                    // The text id and small background image also differ, while the opponent,
                    // count, modifier and 1009 stay the same.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_106,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            default(ContentString?),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1));

                                }

                         // Completed build for id 106. The null in the fifth display position
                         // comes from default(ContentString?), which is separate from the four
                         // trailing nulls that replace the tracking arguments.
                         return new Challenge(
									  ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_106,
									  ChallengeImage.BackgroundBigRainbow02,
									  ChallengeImage.BackgroundSmallGold05,
									  ChallengeImage.ForegroundTugOfWar,
									  5700,
									  StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
									  new ContentString(StringId.TugOfWar),
									  new ContentString("3"),
									  new ContentString(StringId.RobotNightmarePlural),
									  new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
									  default(ContentString?),
									  ChallengeBucketId.TugOfWarBucket,
									  1009,
									  null,
									  null,
									  null,
									  null);

            // Plain modifier case with NoRepeatedColumns3 and two test pairs, like id 106. The
            // integer after the foreground image is 5725 here rather than 5700. The method passes
            // it straight through and never reads it.
            case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_118:
                // With isCompleted false, StartingValueFromStat and the test both name the
                // Nightmare bot win stat. The test then checks threshold 3 on that stat and
                // threshold 1 on NoRepeatedColumns3 plays, with no third pair.
                if (!isCompleted) {
                    return new Challenge(
                        ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_118,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallPlatinum04,
                        ChallengeImage.ForegroundTugOfWar,
                        5725,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        default(ContentString?),
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            3,
                            StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                            1));
            }

            // Completed build for id 118. Its BackgroundSmallPlatinum04 image and 5725 have to
            // stay aligned with the tracked build above, since nothing shares them between the two
            // calls.
            return new Challenge(
                ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_118,
                ChallengeImage.BackgroundBigRainbow02,
                ChallengeImage.BackgroundSmallPlatinum04,
                ChallengeImage.ForegroundTugOfWar,
                5725,
                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                new ContentString(StringId.TugOfWar),
                new ContentString("3"),
                new ContentString(StringId.RobotNightmarePlural),
                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                default(ContentString?),
                ChallengeBucketId.TugOfWarBucket,
                1109,
                null,
                null,
                null,
                null);

            // Rubber-banding bot case with ColumnFlip and 909. The third test pair, rubber-banding
            // plays with threshold 1, appears in every case whose text id is
            // QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding. Here those are ids
            // 83, 95, 107 and 119.
            case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_95:
                // Tracked build: the Nightmare bot win streak with threshold 3, then ColumnFlip
                // plays with 1, then rubber-banding plays with 1. This is the only bot case here
                // that uses ColumnFlip.
                if (!isCompleted) {
                    return new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_95,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallGold11,
                        ChallengeImage.ForegroundTugOfWar,
                        5725,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        default(ContentString?),
                        ChallengeBucketId.TugOfWarBucket,
                        909,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            3,
                            StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                            1,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                            1));
            }

            // Completed build for id 95. It returns the same BackgroundSmallGold11, 5725 and 909
            // values with the four tracking slots null.
            return new Challenge(
                ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_95,
                ChallengeImage.BackgroundBigRainbow02,
                ChallengeImage.BackgroundSmallGold11,
                ChallengeImage.ForegroundTugOfWar,
                5725,
                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                new ContentString(StringId.TugOfWar),
                new ContentString("3"),
                new ContentString(StringId.RobotNightmarePlural),
                new ContentString(StringId.ConfigurationModifierColumnFlip),
                default(ContentString?),
                ChallengeBucketId.TugOfWarBucket,
                909,
                null,
                null,
                null,
                null);

            // Rubber-banding counterpart of id 106. It has the same opponent, count, modifier and
            // 1009, plus the rubber-banding pair and the rubber-banding text id.
            // BackgroundSmallPlatinum07 and 5725 set it apart in display.
            case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_107:
                // In-progress build for id 107. The test has three pairs in the usual order: the
                // win stat first, the modifier second, the rubber-banding condition last.
                if (!isCompleted) {
                    return new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_107,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallPlatinum07,
                        ChallengeImage.ForegroundTugOfWar,
                        5725,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        default(ContentString?),
                        ChallengeBucketId.TugOfWarBucket,
                        1009,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            3,
                            StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                            1,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                            1));
            }

            // Completed build for id 107. Only the four trailing arguments differ from the tracked
            // build, so each display value here matches the lines above.
            return new Challenge(
                ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_107,
                ChallengeImage.BackgroundBigRainbow02,
                ChallengeImage.BackgroundSmallPlatinum07,
                ChallengeImage.ForegroundTugOfWar,
                5725,
                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                new ContentString(StringId.TugOfWar),
                new ContentString("3"),
                new ContentString(StringId.RobotNightmarePlural),
                new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                default(ContentString?),
                ChallengeBucketId.TugOfWarBucket,
                1009,
                null,
                null,
                null,
                null);

            // Rubber-banding case with NoRepeatedColumns3. It is the only bot case here with 5750
            // after the foreground image, and the only one with BackgroundSmallRainbow02 as its
            // small image.
            case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_119:
                // Tracked build for id 119. The starting value and the first test pair both use
                // the Nightmare bot win stat, with threshold 3, then NoRepeatedColumns3 plays 1
                // and rubber-banding plays 1.
                if (!isCompleted) {
                    return new Challenge(
                        ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_119,
                        ChallengeImage.BackgroundBigRainbow02,
                        ChallengeImage.BackgroundSmallRainbow02,
                        ChallengeImage.ForegroundTugOfWar,
                        5750,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        default(ContentString?),
                        ChallengeBucketId.TugOfWarBucket,
                        1109,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                            3,
                            StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                            1,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                            1));
            }

            // Completed build for id 119, returned whenever isCompleted is true. Its display
            // arguments are unchanged and its tracking slots are null.
            return new Challenge(
                ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_119,
                ChallengeImage.BackgroundBigRainbow02,
                ChallengeImage.BackgroundSmallRainbow02,
                ChallengeImage.ForegroundTugOfWar,
                5750,
                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                new ContentString(StringId.TugOfWar),
                new ContentString("3"),
                new ContentString(StringId.RobotNightmarePlural),
                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                default(ContentString?),
                ChallengeBucketId.TugOfWarBucket,
                1109,
                null,
                null,
                null,
                null);
                        #endregion

                    #region Volcano Rising Update Challenges - HANDICAP 1 - 43 - 44 - 60 - Bucket 473

                    // Human handicap case with a count of 2: ContentString "2" is displayed, and
                    // the any-human win stat is tested with threshold 2. StaggeredBlockLock
                    // appears only in ids 43 and 44, both with 609 after the bucket id.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_43:
                    // In this method, counts of 2 and 3 go with
                    // TestStatAndResetStartingValueWhenQueried and the PlayerHumanPlural text. A
                    // count of 1 switches both, to TestStat and PlayerHuman, as ids 60, 69, 78 and
                    // 87 show.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_43,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            609,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }
                // Completed build for id 43. Its third display argument stays "2", matching the
                // threshold used by the tracked build.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_43,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallGold06,
                    ChallengeImage.ForegroundTugOfWar,
                    5700,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    609,
                    null,
                    null,
                    null,
                    null);

                    // Same as id 43, but the count is 3 in both the display argument and the
                    // threshold, with a platinum small image and 5725. Raising a count here means
                    // editing the "3" and the 3 in the tracked build and the "3" in the completed
                    // build.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_44:
                    // Tracked build for id 44. The any-human win stat with threshold 3,
                    // StaggeredBlockLock plays with 1 and handicap level 3 plays with 1 make up
                    // the test.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_44,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundTugOfWar,
                            5725,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            609,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }

                // Completed build for id 44. It keeps ContentString "3" for both the count and the
                // handicap level, in the third and fifth display positions.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_44,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallPlatinum06,
                    ChallengeImage.ForegroundTugOfWar,
                    5725,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    609,
                    null,
                    null,
                    null,
                    null);

                    // Single-win case: count 1, the singular PlayerHuman text, and TestStat
                    // instead of the resetting helper. Traced: ContentString "1" is shown, and the
                    // first test pair is the any-human win streak with threshold 1, followed by
                    // DoubleShot plays 1 and handicap level 3 plays 1.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_60:
                    // Only the helper name changes between this case and the count-2 and count-3
                    // cases. The argument list has the same three pairs in the same order.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_60,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }
                // Completed build for id 60. It keeps the singular PlayerHuman text and
                // ContentString "1", so the display still reads as one win after completion.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_60,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallGold09,
                    ChallengeImage.ForegroundTugOfWar,
                    5700,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.PlayerHuman),
                    new ContentString(StringId.ConfigurationModifierDoubleShot),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    809,
                    null,
                    null,
                    null,
                    null);
                    #endregion

                    #region Volcano Rising Update Challenges - HANDICAP 1 - 52 - 53 - 61 - Bucket 473

                    // Human handicap case with RowShift and a count of 2. RowShift appears only in
                    // ids 52 and 53, both with 709 after the bucket id.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_52:
                    // Tracked build: the any-human win streak with threshold 2, RowShift plays
                    // with 1 and handicap level 3 plays with 1, matching ContentString "2" and "3"
                    // in the display.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_52,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            709,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingRowShift,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }
                // Completed build for id 52. It has the same thirteen display arguments with
                // BackgroundSmallGold08 and 5700, and no tracking.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_52,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallGold08,
                    ChallengeImage.ForegroundTugOfWar,
                    5700,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierRowShift),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    709,
                    null,
                    null,
                    null,
                    null);

                    // Same as id 52, with the count raised to 3 in both the text and the
                    // threshold. It has a platinum small image and 5725 instead of gold and 5700.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_53:
                    // Tracked build for id 53. The starting value and the first test pair both
                    // read TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, here with threshold
                    // 3.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_53,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundTugOfWar,
                            5725,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            709,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingRowShift,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }

                // Completed build for id 53. The four nulls replace statsHTugOfWarMatchVictories,
                // noEnhancer, the starting value and the test.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_53,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallPlatinum08,
                    ChallengeImage.ForegroundTugOfWar,
                    5725,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierRowShift),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    709,
                    null,
                    null,
                    null,
                    null);

                    // Human handicap case with DoubleShot and a count of 2. DoubleShot appears in
                    // ids 83, 60, 61 and 62, each with 809. Among the human cases, 60, 61 and 62
                    // carry counts 1, 2 and 3 in that order.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_61:
                    // Tracked build for id 61. Because the count is 2, it uses
                    // TestStatAndResetStartingValueWhenQueried and PlayerHumanPlural, unlike id
                    // 60.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_61,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundTugOfWar,
                            5750,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }
                // Completed build for id 61. It returns BackgroundSmallPlatinum10 and 5750 with
                // the tracking slots null.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_61,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallPlatinum10,
                    ChallengeImage.ForegroundTugOfWar,
                    5750,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierDoubleShot),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    809,
                    null,
                    null,
                    null,
                    null);
                    #endregion

                    #region Volcano Rising Update Challenges - HANDICAP 1 - 69 - 70 - 71 - 72 - 73 - 74 - 75 - 76 - 77 - 78 - 79 - 86 - 87 - Bucket 473

                    // Single-win ColumnFlip case. Ids 69, 70 and 71 are the ColumnFlip human
                    // cases, with counts 1, 2 and 3, all with 909. This one uses TestStat and the
                    // singular PlayerHuman because its count is 1.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_69:
                    // Tracked build for id 69. The any-human win stat with threshold 1, ColumnFlip
                    // plays 1 and handicap level 3 plays 1 are passed to TestStat.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_69,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundTugOfWar,
                            5700,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }

                // Completed build for id 69. It keeps ContentString "1" and PlayerHuman, the same
                // as the tracked build.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_69,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallGold10,
                    ChallengeImage.ForegroundTugOfWar,
                    5700,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.PlayerHuman),
                    new ContentString(StringId.ConfigurationModifierColumnFlip),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    909,
                    null,
                    null,
                    null,
                    null);

                    // Handicap case whose fifth display argument is "2", paired with
                    // StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3. Only ids 77 and 86 use
                    // that pairing; every other handicap case shows "3" with HandicapLevel3.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_77:
                    // Tracked build for id 77. The any-human win streak with threshold 3 and
                    // SecondShotPassThrough plays with 1 come before the level 2or3 handicap pair.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_77,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundTugOfWar,
                            5725,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1));
                }

                // Completed build for id 77. It keeps the handicap ContentString "2", so it must
                // be changed together with the tracked build's HandicapLevel2or3 stat.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_77,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallPlatinum02,
                    ChallengeImage.ForegroundTugOfWar,
                    5725,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                    new ContentString("2"),
                    ChallengeBucketId.TugOfWarBucket,
                    1009,
                    null,
                    null,
                    null,
                    null);

                    // Second case with the level 2or3 handicap, this time using NoRepeatedColumns3
                    // and 1109, with count 3 and BackgroundSmallPlatinum03.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_86:
                    // Tracked build for id 86. Its three pairs are the any-human win streak 3,
                    // NoRepeatedColumns3 plays 1 and HandicapLevel2or3 plays 1.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_86,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum03,
                            ChallengeImage.ForegroundTugOfWar,
                            5725,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1));
                }

                // Completed build for id 86. It keeps ContentString "3" for the count and "2" for
                // the handicap, and nulls all tracking.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_86,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallPlatinum03,
                    ChallengeImage.ForegroundTugOfWar,
                    5725,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                    new ContentString("2"),
                    ChallengeBucketId.TugOfWarBucket,
                    1109,
                    null,
                    null,
                    null,
                    null);

                    // ColumnFlip human case with a count of 2. It uses 5750 and
                    // BackgroundSmallPlatinum11, and 909 after the bucket id, as the other
                    // ColumnFlip cases do.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_70:
                    // Tracked build for id 70. Since the count is 2, it uses the resetting helper
                    // and PlayerHumanPlural; the thresholds are 2, 1 and 1.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_70,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundTugOfWar,
                            5750,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }

                // Completed build for id 70. It has the same display values and null tracking
                // arguments.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_70,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallPlatinum11,
                    ChallengeImage.ForegroundTugOfWar,
                    5750,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierColumnFlip),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    909,
                    null,
                    null,
                    null,
                    null);

                    // Single-win SecondShotPassThrough case, with count 1, PlayerHuman and
                    // TestStat. Its small image is BackgroundSmallRainbow01, and 1009 follows the
                    // bucket id as in every SecondShotPassThrough case.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_78:
                    // Tracked build for id 78. The TestStat pairs are the any-human win streak
                    // with threshold 1, SecondShotPassThrough plays 1 and handicap level 3 plays
                    // 1.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_78,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundTugOfWar,
                            5750,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }

                // Completed build for id 78. It returns the singular text and ContentString "1"
                // with the four tracking slots null.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_78,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallRainbow01,
                    ChallengeImage.ForegroundTugOfWar,
                    5750,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.PlayerHuman),
                    new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    1009,
                    null,
                    null,
                    null,
                    null);

                    // Single-win NoRepeatedColumns3 case at handicap level 3, with 1109,
                    // BackgroundSmallRainbow04 and 5750.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_87:
                    // Tracked build for id 87. A count of 1 selects TestStat; the pairs are the
                    // any-human win streak 1, NoRepeatedColumns3 plays 1 and handicap level 3
                    // plays 1.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_87,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundTugOfWar,
                            5750,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1109,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }

                // Completed build for id 87. The display arguments match the tracked build
                // exactly, and only the trailing four are null.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_87,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallRainbow04,
                    ChallengeImage.ForegroundTugOfWar,
                    5750,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.PlayerHuman),
                    new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    1109,
                    null,
                    null,
                    null,
                    null);

                    // DoubleShot human case with a count of 3 and 5775. Only ids 62, 71 and 79 use
                    // 5775, each with a rainbow small image.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_62:
                    // Tracked build for id 62. The thresholds are 3 on the any-human win streak, 1
                    // on DoubleShot plays and 1 on handicap level 3.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_62,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundTugOfWar,
                            5775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            809,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }

                // Completed build for id 62. It keeps BackgroundSmallRainbow05, 5775 and 809
                // unchanged from the tracked build.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_62,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallRainbow05,
                    ChallengeImage.ForegroundTugOfWar,
                    5775,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierDoubleShot),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    809,
                    null,
                    null,
                    null,
                    null);

                    // ColumnFlip human case with a count of 3, the highest count of the three
                    // ColumnFlip human cases. It uses BackgroundSmallRainbow06 and 5775.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_71:
                    // Tracked build for id 71. The test is the any-human win streak 3, ColumnFlip
                    // plays 1 and handicap level 3 plays 1, using the resetting helper.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_71,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundTugOfWar,
                            5775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            909,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }

                // Completed build for id 71. Its display values are identical to those above, and
                // the tracking is null.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_71,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallRainbow06,
                    ChallengeImage.ForegroundTugOfWar,
                    5775,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierColumnFlip),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    909,
                    null,
                    null,
                    null,
                    null);

                    // SecondShotPassThrough human case with a count of 2, BackgroundSmallRainbow08
                    // and 5775.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_79:
                    // Tracked build for id 79. ContentString "2" and threshold 2 agree, and a
                    // count of 2 keeps PlayerHumanPlural and
                    // TestStatAndResetStartingValueWhenQueried.
                    if (!isCompleted) {
                        return new Challenge(
                            ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_79,
                            ChallengeImage.BackgroundBigRainbow02,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundTugOfWar,
                            5775,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("3"),
                            ChallengeBucketId.TugOfWarBucket,
                            1009,
                            statsHTugOfWarMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1));
                }

                // Completed build for id 79, the last constructor call in the method. It has the
                // same display arguments and four nulls.
                return new Challenge(
                    ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_79,
                    ChallengeImage.BackgroundBigRainbow02,
                    ChallengeImage.BackgroundSmallRainbow08,
                    ChallengeImage.ForegroundTugOfWar,
                    5775,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.PlayerHumanPlural),
                    new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                    new ContentString("3"),
                    ChallengeBucketId.TugOfWarBucket,
                    1009,
                    null,
                    null,
                    null,
                    null);

                    // Ids 72 to 76 share one switch section through stacked case labels, and that
                    // section builds nothing. Whatever isCompleted is, these ids end up at return
                    // null, the same as ids the switch does not list.
                    case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_72:
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_73:
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_74:
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_75:
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_76:
                    // C# requires every switch section to end without falling through. This break
                    // leaves the switch so that control reaches the return null after it.
                    break;
            }
            #endregion
            #endregion
            // Reached only by ids 72 to 76 and by ids with no case label. Callers get null instead
            // of a Challenge in those cases and have to check for it.
            return null;
        }
    }
}
