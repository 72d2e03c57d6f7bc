/*
 * Maps one group of challenge-and-medal ids to newly built Challenge objects: twelve puzzle race
 * ids, then eleven elimination and freeplay battle ids. Any other id returns null. Each case calls
 * one of two Challenge constructor forms, chosen by isCompleted. The incomplete form adds a
 * victory stats list, a gameplay enhancer, a starting value and a stat test. The completed form
 * stops after the bucket and the integer that follows it. Within a case both forms pass identical
 * leading arguments, and any count among the text arguments matches the target given to the stat
 * test.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;


namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// An unknown id never throws; the default case returns null, so callers must check the
        /// result. isCompleted only decides which constructor overload runs. It never changes the
        /// id, images, numeric value, text arguments or bucket. Editing one form of a case without
        /// the other would make the completed and in-progress versions of the same id disagree.
        /// </summary>
        private static Challenge GetChallenge19b(
            ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every puzzle race case uses BackgroundBigCopper01, ForegroundPuzzleRace and
            // PuzzleRaceBucket, and its fifth argument rises case by case from 450 to 1400. Every
            // battle case uses BackgroundBigRainbow02, ForegroundBattle and BattleBucket, with
            // values between 4350 and 4425.
            switch (challengeId) {

                // Plain puzzle race win: the only text argument is the mode name. The test asks
                // for 1 on TotalMatchVictoriesPuzzleRace, the same stat that seeds the starting
                // value.
                case ChallengeAndMedalId.G0_PuzzleRaceMatchVictory_0:
                    // Not completed: build the form that carries the progress arguments.
                    if (!isCompleted) {
                        // The last four arguments are the puzzle race victory stats list,
                        // noEnhancer, a starting value read from the victory stat, and a target of
                        // 1 on that same stat. TestStat appears in every case whose target is 1;
                        // the reset variant appears only with targets of 2 or 3.
                        return new Challenge(
                            ChallengeAndMedalId.G0_PuzzleRaceMatchVictory_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPuzzleRace,
                            450,
                            StringId.QuestMultiplayerMatchVictory,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1)
                        );
                    } else {
                        // Completed: same id, images, 450, text and bucket, ending at -1 with no
                        // stats list, enhancer, starting value or test.
                        return new Challenge(
                            ChallengeAndMedalId.G0_PuzzleRaceMatchVictory_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPuzzleRace,
                            450,
                            StringId.QuestMultiplayerMatchVictory,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // Rubber-banding variant with value 650 and small image Copper02. Its test pairs
                // TotalMatchVictoriesConsecutivePuzzleRace at 1 with
                // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1. The starting value reads the
                // consecutive victory stat, not the plain total.
                case ChallengeAndMedalId.G0Rb_PuzzleRaceMatchVictoryRubberBanding_0:
                    if (!isCompleted) {
                        // The stats list stays statsGPuzzleRaceMatchVictories even though the
                        // tested stat differs from the plain win case. The list and the tested
                        // stat are separate arguments, so changing one leaves the other as it is.
                        return new Challenge(
                            ChallengeAndMedalId.G0Rb_PuzzleRaceMatchVictoryRubberBanding_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundPuzzleRace,
                            650,
                            StringId.QuestMultiplayerMatchVictoryRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    } else {
                        // The completed form drops the four progress arguments; 650 and Copper02
                        // must match the branch above.
                        return new Challenge(
                            ChallengeAndMedalId.G0Rb_PuzzleRaceMatchVictoryRubberBanding_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundPuzzleRace,
                            650,
                            StringId.QuestMultiplayerMatchVictoryRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }
                    
                // First bot case: the text id is QuestMultiplayerMatchVictoryOverPlayer, filled
                // with the mode, the count "1" and RobotEasy. The tested stat is
                // TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace with target 1.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_0:
                    if (!isCompleted) {
                        // Three text arguments are set here, leaving two null slots. The count
                        // text "1" equals the TestStat target of 1, and the starting value reads
                        // the same easy-or-harder stat.
                        return new Challenge(
                            ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPuzzleRace,
                            750,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotEasy),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 1)
                        );
                    } else {
                        // Completed copy with 750, Copper03 and the same three text arguments, "1"
                        // included.
                        return new Challenge(
                            ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPuzzleRace,
                            750,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotEasy),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // Two easy-bot wins: the count text becomes "2", the bot text switches to
                // RobotEasyPlural, and the target on the same easy-or-harder stat becomes 2.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_1:
                    if (!isCompleted) {
                        // With a target of 2 the test uses
                        // TestStatAndResetStartingValueWhenQueried instead of TestStat. The
                        // starting value still comes from StartingValueFromStat on the same stat.
                        return new Challenge(
                            ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundPuzzleRace,
                            850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 2)
                        );
                    } else {
                        // Completed copy: 850, Copper04, "2" and RobotEasyPlural, with no progress
                        // arguments.
                        return new Challenge(
                            ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundPuzzleRace,
                            850,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // No-resets win: the test targets 1 on TotalMatchVictoriesPuzzleRace and adds
                // PuzzleRaceResetsInSession as a third argument with no count. That is a different
                // overload from the four-argument form used for consecutive-play conditions.
                case ChallengeAndMedalId.G3_PuzzleRaceMatchVictoryNoResets_0:
                    if (!isCompleted) {
                        // The starting value and stats list match the plain win case. Only the
                        // text id, value 950, small image Copper05 and the extra reset stat in the
                        // test differ.
                        return new Challenge(
                            ChallengeAndMedalId.G3_PuzzleRaceMatchVictoryNoResets_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundPuzzleRace,
                            950,
                            StringId.QuestMultiplayerMatchVictoryNoResets,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    } else {
                        // Completed copy with 950 and Copper05; the reset stat appears only in the
                        // tracked form.
                        return new Challenge(
                            ChallengeAndMedalId.G3_PuzzleRaceMatchVictoryNoResets_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundPuzzleRace,
                            950,
                            StringId.QuestMultiplayerMatchVictoryNoResets,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // Handicap win: the test pairs the consecutive victory stat at 1 with
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1. The text id is the Singular
                // handicapping one with only the mode filled in.
                case ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_0:
                    if (!isCompleted) {
                        // This is the only case in the method that passes null for the starting
                        // value instead of calling StartingValueFromStat. Every other incomplete
                        // form seeds it from the same stat its test reads.
                        return new Challenge(
                            ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundPuzzleRace,
                            1000,
                            StringId.QuestMultiplayerMatchVictoryHandicappingSingular,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            null,
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                        );
                    } else {
                        // Completed copy with 1000, Copper06 and the Singular handicapping text
                        // id.
                        return new Challenge(
                            ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundPuzzleRace,
                            1000,
                            StringId.QuestMultiplayerMatchVictoryHandicappingSingular,
                            new ContentString(StringId.PuzzleRace),
                            null, null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // Easy-bot win combined with the no-resets rule: the easy-or-harder stat, target
                // 1, and PuzzleRaceResetsInSession as the extra test argument.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_0:
                    if (!isCompleted) {
                        // The text uses QuestMultiplayerMatchVictoryOverPlayerNoResets with the
                        // mode, "1" and RobotEasy, at value 1075 and Copper07. Target 1 keeps
                        // TestStat rather than the reset variant.
                        return new Challenge(
                            ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundPuzzleRace,
                            1075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotEasy),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    } else {
                        // Completed copy with 1075, Copper07, "1" and RobotEasy.
                        return new Challenge(
                            ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundPuzzleRace,
                            1075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotEasy),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // Modifier win with ShotBlockers text: the integer after the bucket is 129 instead
                // of -1, and the completed form passes the same 129.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_0:
                    if (!isCompleted) {
                        // The test pairs the consecutive victory stat at 1 with
                        // ConsecutiveMatchPlaysUsingShotBlockers at 1. Only two text arguments are
                        // set, the mode and the modifier name, leaving three null.
                        return new Challenge(
                            ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundPuzzleRace,
                            1150,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 129,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1)
                        );
                    } else {
                        // The completed form also ends at 129, not -1. Any other value here would
                        // give the two forms of this id different values.
                        return new Challenge(
                            ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundPuzzleRace,
                            1150,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 129
                        );
                    }

                // Medium-bot win: the bot text is RobotMedium. Both the starting value and the
                // test read TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, with target 1.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_2:
                    if (!isCompleted) {
                        // Count text "1" and target 1 agree, so TestStat is used, at value 1225
                        // with small image Copper09.
                        return new Challenge(
                            ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_2,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundPuzzleRace,
                            1225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 1)
                        );
                    } else {
                        // Completed copy with 1225, Copper09, "1" and RobotMedium.
                        return new Challenge(
                            ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_2,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundPuzzleRace,
                            1225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotMedium),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // Second modifier case: the integer after the bucket is 209 and the text argument
                // is ConfigurationModifierTogglingBlockers. The test's second stat is
                // ConsecutiveMatchPlaysUsingFloatingBlockers at 1.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_1:
                    if (!isCompleted) {
                        // The consecutive victory stat supplies both the starting value and the
                        // first test stat, at value 1300 with Copper10.
                        return new Challenge(
                            ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10,
                            ChallengeImage.ForegroundPuzzleRace,
                            1300,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 209,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                        );
                    } else {
                        // The completed form also ends at 209 and keeps the TogglingBlockers text
                        // argument.
                        return new Challenge(
                            ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10,
                            ChallengeImage.ForegroundPuzzleRace,
                            1300,
                            StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null, null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 209
                        );
                    }

                // Two easy-bot wins without resets: count "2", RobotEasyPlural, target 2, and
                // PuzzleRaceResetsInSession as the extra stat.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_1:
                    if (!isCompleted) {
                        // Target 2 selects the reset variant of the test, here in its
                        // three-argument form with the reset stat, at value 1325 with Copper11.
                        return new Challenge(
                            ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11,
                            ChallengeImage.ForegroundPuzzleRace,
                            1325,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 2, StatType.PuzzleRaceResetsInSession)
                        );
                    } else {
                        // Completed copy with 1325, Copper11, "2" and RobotEasyPlural.
                        return new Challenge(
                            ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_1,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11,
                            ChallengeImage.ForegroundPuzzleRace,
                            1325,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

                // Last puzzle race case: three easy-or-harder bot wins counted on
                // TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace. They are paired
                // with ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_0:
                    if (!isCompleted) {
                        // The count text "3", RobotEasyPlural and a reset-variant test with target
                        // 3 all line up. The small image moves from the copper series to
                        // BackgroundSmallSilver01, and the value rises to 1400.
                        return new Challenge(
                            ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01,
                            ChallengeImage.ForegroundPuzzleRace,
                            1400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                        );
                    } else {
                        // Completed copy with 1400, Silver01, "3" and the Singular over-player
                        // handicapping text id.
                        return new Challenge(
                            ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_0,
                            ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01,
                            ChallengeImage.ForegroundPuzzleRace,
                            1400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotEasyPlural),
                            null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1);
                    }

/// ELIMINATION BATTLE
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_9:
                    // First battle case: the mode text is Elimination and the stats list is
                    // statsIEliminationMatchVictories. The test asks for three hard-or-harder bot
                    // wins with MismatchesInSession as the extra stat, the same three-argument
                    // shape as the puzzle race no-resets tests.
                    if (!isCompleted) {
                        // Hard bots are named with RobotHardPlural and read from
                        // TotalMatchVictoriesOverHardBotOrHarderElimination, at value 4375 with
                        // small image Gold09.
                        return new Challenge(
                            ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_9,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09,
                           ChallengeImage.ForegroundBattle,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIEliminationMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderElimination, 3, StatType.MismatchesInSession)
                        );
                    } else {
                        // Completed copy keeps the battle images, 4375, "3" and RobotHardPlural,
                        // ending at BattleBucket and -1.
                        return new Challenge(
                            ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_9,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09,
                           ChallengeImage.ForegroundBattle,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // Timer case on Elimination. This and the other two timer cases are the only ones
                // that build a ChallengeGameplayEnhancer instead of passing noEnhancer.
                case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_7:
                    if (!isCompleted) {
                        // The timer text id gets four text arguments: the mode, "120", "3" and
                        // RobotNightmarePlural. The enhancer repeats them as CountdownTimer,
                        // ModeType.Elimination, PlayerType.RobotNightmare, and 3 and 120 as its
                        // last two arguments. Changing the seconds or the bot count therefore
                        // means editing the text and the enhancer, plus the test target of 3 for
                        // the count.
                        return new Challenge(
                            ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_7,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver10,
                           ChallengeImage.ForegroundBattle,
                            4350,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Elimination),
                            new ContentString("120"),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIEliminationMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 120),
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3)
                        );
                    } else {
                        // The completed form keeps all four text arguments, "120" and "3"
                        // included, but passes no enhancer.
                        return new Challenge(
                            ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_7,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver10,
                           ChallengeImage.ForegroundBattle,
                            4350,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Elimination),
                            new ContentString("120"),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // Freeplay timer case: same shape as the Elimination timer but with
                // ModeType.Freeplay, the freeplay stats list and stat, and 45 in place of 120.
                case ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_7:
                    if (!isCompleted) {
                        // The text values "45" and "3" match the enhancer's final 3 and 45 and the
                        // test target of 3 on TotalMatchVictoriesOverNightmareBotFreeplay, at
                        // value 4375 with small image Platinum02.
                        return new Challenge(
                            ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_7,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02,
                           ChallengeImage.ForegroundBattle,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Freeplay),
                            new ContentString("45"),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIFreeplayMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Freeplay, -1, true, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 45),
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3)
                        );
                    } else {
                        // Completed copy with "45", "3" and RobotNightmarePlural in the text and
                        // no enhancer.
                        return new Challenge(
                            ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_7,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02,
                           ChallengeImage.ForegroundBattle,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Freeplay),
                            new ContentString("45"),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // Freeplay rubber-banding case: three nightmare-bot wins, with the test pairing
                // TotalMatchVictoriesOverNightmareBotFreeplay at 3 and
                // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1.
                case ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_11:
                    if (!isCompleted) {
                        // Uses the reset variant's four-argument form. The text id is the
                        // OverPlayerRubberBanding one, filled with the mode, "3" and
                        // RobotNightmarePlural, at value 4375 with Gold06.
                        return new Challenge(
                            ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold06,
                           ChallengeImage.ForegroundBattle,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Freeplay),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIFreeplayMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    } else {
                        // Completed copy with Gold06, 4375 and the three rubber-banding text
                        // arguments.
                        return new Challenge(
                            ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold06,
                           ChallengeImage.ForegroundBattle,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Freeplay),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // Elimination counterpart of the freeplay rubber-banding case: same target of 3
                // and same rubber-banding stat at 1. It reads
                // TotalMatchVictoriesOverNightmareBotElimination and uses the elimination stats
                // list.
                case ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_11:
                    if (!isCompleted) {
                        // Value 4375 and small image Platinum05. The starting value reads the same
                        // nightmare elimination stat as the test.
                        return new Challenge(
                            ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum05,
                           ChallengeImage.ForegroundBattle,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Elimination),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIEliminationMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    } else {
                        // Completed copy with Platinum05 and the Elimination mode text.
                        return new Challenge(
                            ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum05,
                           ChallengeImage.ForegroundBattle,
                            4375,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.Elimination),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // No-mismatch Elimination case with two nightmare bots: count "2", target 2, and
                // MismatchesInSession as the extra stat.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_10:
                    if (!isCompleted) {
                        // Unlike I5_9, which uses hard bots and target 3, this case reads the
                        // nightmare elimination stat, at value 4400 with Platinum09.
                        return new Challenge(
                            ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_10,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum09,
                           ChallengeImage.ForegroundBattle,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIEliminationMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 2, StatType.MismatchesInSession)
                        );
                    } else {
                        // Completed copy with "2", RobotNightmarePlural, 4400 and Platinum09.
                        return new Challenge(
                            ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_10,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum09,
                           ChallengeImage.ForegroundBattle,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // Three nightmare bots without mismatches in Elimination: the same stats as the
                // two-bot case, with count and target raised to 3 and small image Rainbow05.
                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_11:
                    if (!isCompleted) {
                        // The value stays at 4400 even though the target rose from 2 to 3. The
                        // value here is not derived from the target; each case fixes its own.
                        return new Challenge(
                            ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundBattle,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIEliminationMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3, StatType.MismatchesInSession)
                        );
                    } else {
                        // Completed copy with "3", 4400 and Rainbow05.
                        return new Challenge(
                            ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundBattle,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Elimination),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // Second Elimination timer case: 90 seconds instead of 120 and three nightmare
                // bots, at value 4425, the highest in this method.
                case ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_8:
                    if (!isCompleted) {
                        // The seconds appear twice, as the text "90" and as the enhancer's last
                        // argument 90. The count 3 appears three times: in the text, in the
                        // enhancer and as the test target.
                        return new Challenge(
                            ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_8,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11,
                           ChallengeImage.ForegroundBattle,
                            4425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Elimination),
                            new ContentString("90"),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIEliminationMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Elimination, -1, true, 0, 0, 0, false, PlayerType.RobotNightmare, false, 3, 90),
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotElimination),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotElimination, 3)
                        );
                    } else {
                        // Completed copy with "90", "3", 4425 and Rainbow11, without the enhancer.
                        return new Challenge(
                            ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_8,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11,
                           ChallengeImage.ForegroundBattle,
                            4425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerTimer,
                            new ContentString(StringId.Elimination),
                            new ContentString("90"),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // First Freeplay no-mismatch case: three hard-or-harder bot wins on
                // TotalMatchVictoriesOverHardBotOrHarderFreeplay with MismatchesInSession. It
                // mirrors I5_9 for Elimination but with value 4350 and Gold03.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_9:
                    if (!isCompleted) {
                        // The stats list switches to statsIFreeplayMatchVictories to match the
                        // Freeplay mode text and the freeplay stat.
                        return new Challenge(
                            ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_9,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03,
                           ChallengeImage.ForegroundBattle,
                            4350,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIFreeplayMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderFreeplay, 3, StatType.MismatchesInSession)
                        );
                    } else {
                        // Completed copy with "3", RobotHardPlural, 4350 and Gold03.
                        return new Challenge(
                            ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_9,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03,
                           ChallengeImage.ForegroundBattle,
                            4350,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // Two nightmare bots without mismatches in Freeplay: count "2" and target 2 on
                // TotalMatchVictoriesOverNightmareBotFreeplay, at value 4400 with Rainbow01.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_10:
                    if (!isCompleted) {
                        // Mirrors I5_10 with the freeplay stats list and stat swapped in.
                        return new Challenge(
                            ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_10,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01,
                           ChallengeImage.ForegroundBattle,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIFreeplayMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 2, StatType.MismatchesInSession)
                        );
                    } else {
                        // Completed copy with "2", 4400 and Rainbow01.
                        return new Challenge(
                            ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_10,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01,
                           ChallengeImage.ForegroundBattle,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // Three nightmare bots without mismatches in Freeplay, the freeplay counterpart of
                // I5_11, with small image Rainbow08.
                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_11:
                    if (!isCompleted) {
                        // Count "3", reset-variant target 3 and MismatchesInSession line up, at
                        // value 4400.
                        return new Challenge(
                            ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08,
                           ChallengeImage.ForegroundBattle,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1,
                            statsIFreeplayMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotFreeplay),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotFreeplay, 3, StatType.MismatchesInSession)
                        );
                    } else {
                        // Completed copy with "3", 4400 and Rainbow08.
                        return new Challenge(
                            ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_11,
                            ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08,
                           ChallengeImage.ForegroundBattle,
                            4400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches,
                            new ContentString(StringId.Freeplay),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null,
                            ChallengeBucketId.BattleBucket, -1);
                    }

                // Any id not matched above yields null for either value of isCompleted.
                default:
                    return null;
            }
        }
    }
}
