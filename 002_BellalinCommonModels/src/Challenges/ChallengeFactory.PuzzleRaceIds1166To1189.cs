/*
 * Builds one puzzle-race Challenge for each of twenty-four ids and returns null for any other id.
 * Each case makes the same thirteen leading constructor arguments twice. When isCompleted is false
 * it adds four tracking arguments: statsGPuzzleRaceMatchVictories, an enhancer, a
 * StartingValueFromStat result and a test call. The stat given to StartingValueFromStat is also
 * the first stat the test checks. Cases whose first threshold is above 1 use
 * TestStatAndResetStartingValueWhenQueried, and cases with threshold 1 use TestStat. Nothing is
 * cached or shared between calls, so each call allocates a new Challenge.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        #region get challenge

        // this function to get the challenge is split up for Quest26b challenges to reduce the size of one monster function that contains them all

        private static Challenge GetChallenge26b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Both branches of every case return, so no case falls through to the next. Only ids
            // that are not listed reach default and the null return after the switch.
            switch (challengeId)
            {
                // In this id the Rb part goes with the RubberBanding string id and an extra
                // ConsecutiveMatchPlaysWithRubberBandingEnabled pair in the test. Every Rb case
                // below keeps that same pairing.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_8:
                    // isCompleted is the only input besides the id. It decides whether the
                    // tracking arguments are attached. It never changes the shared display values.
                    if (!isCompleted)
                    {
                        // The displayed "3" and the threshold 3 passed to
                        // TestStatAndResetStartingValueWhenQueried must be changed together. The
                        // HardBotOrHarder counter is used both for the starting value and as the
                        // first tested stat. After it come ConsecutiveMatchPlaysUsingShotBlockers
                        // at 1 and the rubber-banding pair at 1, making three stat-count pairs in
                        // all.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_8,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }
                    // The completed form repeats the id, the three images, 5425, the string id,
                    // the five content slots, the bucket and 129, but it passes no tracking
                    // arguments. Any edit to a shared value has to be made in both constructions,
                    // or the completed challenge will show differently from the active one.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_8,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver10,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129
                    );

                // This is the Nightmare counterpart of _8 with the same ShotBlockers modifier and
                // the same 129. It has no Rb part, so its string id has no RubberBanding suffix
                // and its test has no rubber-banding pair.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_9:
                    // A true isCompleted skips this block and builds the shorter form below.
                    if (!isCompleted)
                    {
                        // Threshold 2 is above 1, so the resetting test variant is used, and the
                        // "2" content string is its displayed twin. The Nightmare consecutive
                        // counter is both the starting value and the first tested stat.
                        // ShotBlockers at 1 is the only extra condition.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_9,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1)
                        );
                    }
                    // The completed copy must keep BackgroundSmallSilver11, 5425 and 129 equal to
                    // the incomplete form above.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_9,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129
                    );

                // This has the same shape as _9 (Nightmare bots, count 2, no rubber banding), but
                // the modifier is TogglingBlockers and the trailing number is 209 instead of 129.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_21:
                    // The check is the same as in every other case: only the incomplete branch
                    // receives stats, enhancer, starting value and test.
                    if (!isCompleted)
                    {
                        // The displayed modifier is ConfigurationModifierTogglingBlockers, while
                        // the tested stat is ConsecutiveMatchPlaysUsingFloatingBlockers. The same
                        // pairing appears in _20 and G53_5, so changing it here means checking
                        // those cases too. The threshold 2 on the Nightmare counter again matches
                        // the displayed "2".
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_21,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                        );
                    }
                    // The completed copy shares BackgroundSmallGold01, 5425 and 209 with the
                    // incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_21,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold01,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209
                    );

                // This is a Hard-bot case with the Sprouts modifier. The value after the
                // foreground image rises to 5450 here, and the trailing number is 509.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_55:
                    // When the challenge is already completed, this case skips straight to the
                    // thirteen-argument construction.
                    if (!isCompleted)
                    {
                        // The threshold is 3 on the HardBotOrHarder counter, which is read once
                        // for the starting value and tested first.
                        // ConsecutiveMatchPlaysUsingSprouts at 1 follows. There is no
                        // rubber-banding pair, which matches the plain string id. Because 3 is
                        // above 1, the resetting test variant is chosen.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_55,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundPuzzleRace,
                            5450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                        );
                    }
                    // The completed copy keeps 5450, BackgroundSmallGold04 and 509 identical to
                    // the incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_55,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold04,
                        ChallengeImage.ForegroundPuzzleRace,
                        5450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509
                    );

                // This is a Hard-bot case with StaggeredBlockLock, using 5450 and trailing number
                // 609.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_67:
                    // The incomplete branch is the only one that carries the four tracking
                    // arguments.
                    if (!isCompleted)
                    {
                        // Apart from the modifier, this matches _55. The HardBotOrHarder counter
                        // is at 3 and ConsecutiveMatchPlaysUsingStaggeredBlockLock is at 1. The
                        // displayed "3" and the threshold 3 have to stay equal.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_67,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5450,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1)
                        );
                    }
                    // The completed copy shares BackgroundSmallGold05, 5450 and 609 with the
                    // incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_67,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        609
                    );

                // This Rb case uses TogglingBlockers against Hard bots, with the value 5475 and
                // the trailing number 209 that _21 also uses.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_20:
                    // A completed challenge gets no stat source, enhancer, starting value or test.
                    if (!isCompleted)
                    {
                        // The test has three stat-count pairs: the HardBotOrHarder counter at 3,
                        // ConsecutiveMatchPlaysUsingFloatingBlockers at 1 and rubber banding at 1.
                        // Compared with _21, which uses the same modifier, the opponent is Hard
                        // instead of Nightmare and the count is 3 instead of 2, and rubber banding
                        // is added.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_20,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundPuzzleRace,
                            5475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }
                    // The completed copy keeps the RubberBanding string id, BackgroundSmallGold06,
                    // 5475 and 209.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_20,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold06,
                        ChallengeImage.ForegroundPuzzleRace,
                        5475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209
                    );

                // This Rb case runs against Medium bots with RowShift, using 5475 and trailing
                // number 709. The MediumBotOrHarder counter appears here and in _88 only.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_76:
                    // Only when isCompleted is false does the returned Challenge get its tracking
                    // arguments.
                    if (!isCompleted)
                    {
                        // The MediumBotOrHarder counter is at 3 and is both the starting value and
                        // the first tested stat. ConsecutiveMatchPlaysUsingRowShift at 1 and the
                        // rubber-banding pair at 1 follow it. RobotMediumPlural fills the opponent
                        // slot, and "3" is the displayed count.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_76,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundPuzzleRace,
                            5475,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }
                    // The completed copy shares BackgroundSmallGold08, 5475 and 709 with the
                    // incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_76,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold08,
                        ChallengeImage.ForegroundPuzzleRace,
                        5475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709
                    );

                // This is a single-win Nightmare case with RowShift. It shares the trailing 709
                // with _76, and the value after the images rises to 5500.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_78:
                    // This is the same branch on isCompleted as every other case.
                    if (!isCompleted)
                    {
                        // Because the threshold is 1, plain TestStat is used instead of the
                        // resetting variant. The opponent slot holds the singular RobotNightmare,
                        // not a plural. ConsecutiveMatchPlaysUsingRowShift at 1 is the only extra
                        // condition.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_78,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingRowShift, 1)
                        );
                    }
                    // The completed copy shows "1" and the singular RobotNightmare, the same as
                    // the incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_78,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709
                    );

                // This is the first of two countdown-timer cases. It has no opponent type, so the
                // general consecutive-victory counter is used, together with the Wildcards
                // modifier and trailing number 309.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_4:
                    // The enhancer is created only inside this branch. The completed form below
                    // never builds one.
                    if (!isCompleted)
                    {
                        // This case and Timer_6 are the only two that pass a
                        // ChallengeGameplayEnhancer instead of noEnhancer. The enhancer is of type
                        // CountdownTimer and tied to ModeType.PuzzleRace, and its last argument,
                        // 35, matches the displayed "35". Changing the time therefore means
                        // editing both values. The test is TestStat at 1 with
                        // ConsecutiveMatchPlaysUsingWildcards at 1.
                        return new Challenge(
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_4,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("35"),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                                          ModeType.PuzzleRace,
                                                          -1, true, 1, 0, 0, false, PlayerType.None, false, 0, 35),
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                        );
                    }
                    // The completed form leaves out the enhancer along with the other tracking
                    // arguments. Only the displayed "35" remains.
                    return new Challenge(
                        ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_4,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold10,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("35"),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309
                    );

                // This is the second countdown-timer case, with RepeatedColorLock, a 30-unit timer
                // and trailing number 409.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_6:
                    // As in Timer_4, the isCompleted flag alone decides whether the enhancer is
                    // attached.
                    if (!isCompleted)
                    {
                        // The enhancer arguments match Timer_4 except for two: the fifth is 16
                        // instead of 1 and the last is 30 instead of 35. The "30" content string
                        // has to follow that last value. The test pairs the general consecutive
                        // counter at 1 with ConsecutiveMatchPlaysUsingRepeatedColorLock at 1.
                        return new Challenge(
                            ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_6,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("30"),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,
                                                          ModeType.PuzzleRace,
                                                          -1, true, 16, 0, 0, false, PlayerType.None, false, 0, 30),
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                        );
                    }
                    // The completed copy keeps BackgroundSmallPlatinum02, 5500, the "30" and 409.
                    return new Challenge(
                        ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_6,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum02,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierTimer,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("30"),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        409
                    );

                // This Rb case runs against Medium bots with DoubleShot, using 5500 and trailing
                // number 809.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_88:
                    // The tracking arguments are attached only when the challenge is not yet
                    // completed.
                    if (!isCompleted)
                    {
                        // The structure is the same as _76, but the modifier stat is
                        // ConsecutiveMatchPlaysUsingDoubleShot. The MediumBotOrHarder counter is
                        // at 3, and the modifier and rubber-banding pairs are each at 1. Since 3
                        // is above 1, the resetting test variant is used.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_88,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }
                    // The completed copy shares BackgroundSmallPlatinum06, 5500 and 809 with the
                    // incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_88,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum06,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809
                    );

                // This is the only case here whose opponent is human rather than a bot. It uses
                // ColumnFlip with rubber banding, the value 5525 and trailing number 909.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_35:
                    // Skipping this block for completed challenges leaves only the display
                    // arguments.
                    if (!isCompleted)
                    {
                        // The AnyHuman consecutive counter is at 3 and is also the starting value.
                        // ConsecutiveMatchPlaysUsingColumnFlip at 1 and the rubber-banding pair at
                        // 1 follow it. The string id is the same OverPlayer…RubberBanding one the
                        // bot cases use, with PlayerHumanPlural in the opponent slot.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_35,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }
                    // The completed copy keeps PlayerHumanPlural, BackgroundSmallPlatinum07, 5525
                    // and 909.
                    return new Challenge(
                        ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_35,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909
                    );

                // This is a random-modifier case against one Nightmare bot. The modifier slot
                // holds a literal "8" instead of a modifier name, and the value drops to 5400.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26:
                    // The incomplete branch adds the stat source, noEnhancer, starting value and
                    // test.
                    if (!isCompleted)
                    {
                        // The threshold 1 on the Nightmare counter selects TestStat.
                        // ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers at 1 is the stat behind
                        // the literal "8", so the two must change together.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundPuzzleRace,
                            5400,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString("8"), // 8 or more RMs
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1)
                        );
                    }
                    // The completed copy keeps the "8", BackgroundSmallSilver06, 5400 and 809.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver06,
                        ChallengeImage.ForegroundPuzzleRace,
                        5400,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString("8"), // 8 or more RMs
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809
                    );

                // This has the same shape as Rm_26, but with a 9-modifier requirement, 5500,
                // BackgroundSmallPlatinum01 and trailing number 909.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27:
                    // As in the other cases, isCompleted alone picks which construction runs.
                    if (!isCompleted)
                    {
                        // The Nightmare counter at 1 is paired with
                        // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers at 1, and TestStat is
                        // used because the threshold is 1. The displayed "9" has to match the 9 in
                        // that stat's name.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare), // 1 Nightmare Bot
                            new ContentString("9"), // 9 or more RMs
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1)
                        );
                    }
                    // The completed copy shares every display argument with the incomplete form,
                    // including the "9" and 909.
                    return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare), // 1 Nightmare Bot
                            new ContentString("9"), // 9 or more RMs
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909
                        );

                // This is the first no-resets case. It combines ShotBlockers and rubber banding
                // with the general consecutive-victory counter, the value 5400 and trailing number
                // 129.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_1:
                    // A completed challenge does not get the reset-tracking test.
                    if (!isCompleted)
                    {
                        // Only one content value follows PuzzleRace, the ShotBlockers name, and
                        // the rest are null. The test ends with StatType.PuzzleRaceResetsInSession
                        // on its own, without the count that every other stat in these calls
                        // carries. Each NoResets case here (G33Rb_1, G33Rm_12, G63_23, G63Rm_19,
                        // G63Rm_22) ends its test this way.
                        return new Challenge(
                            ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_1,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5400,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1,
                                StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // The completed copy keeps the three null content slots and 129, the same as
                    // the incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_1,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5400,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129
                        );

                // This is a no-resets random-modifier case with no opponent type. It uses an
                // 8-modifier requirement, 5500 and trailing number 809.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_12:
                    // The trailing reset stat is part of the test, so it appears only in the
                    // incomplete form.
                    if (!isCompleted)
                    {
                        // The general consecutive counter at 1 and
                        // ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers at 1 come before the
                        // unpaired PuzzleRaceResetsInSession. The literal "8" is the only content
                        // value after PuzzleRace.
                        return new Challenge(
                            ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_12,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("8"), // 8 or more RMs
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // The completed copy shares BackgroundSmallPlatinum05, 5500 and 809 with the
                    // incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_12,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("8"), // 8 or more RMs
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809
                    );

                // This is a handicapping case with random modifiers. It uses the Plural string id,
                // two literal content values, 5400 and trailing number 409.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_7:
                    // A completed challenge keeps only the displayed values.
                    if (!isCompleted)
                    {
                        // The literal "4" matches ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers
                        // at 1, and the literal "2" matches
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1. The general
                        // consecutive counter at 1 selects TestStat. Changing either displayed
                        // number without changing its stat would make the text and the test
                        // disagree.
                        return new Challenge(
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_7,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5400,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("4"),
                            new ContentString("2"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            409,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                        );
                    }
                    // The completed copy keeps both "4" and "2", BackgroundSmallSilver07 and 409.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_7,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5400,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("4"),
                        new ContentString("2"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        409
                    );

                // This is a handicapping case with a named modifier (ShotBlockers) instead of a
                // random-modifier count. It uses 5425 and trailing number 129.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_2:
                    // As elsewhere, only the incomplete branch carries the test.
                    if (!isCompleted)
                    {
                        // The modifier name sits in the first slot after PuzzleRace and the
                        // literal "3" in the second. The "3" pairs with
                        // ConsecutiveMatchPlaysUsingHandicapLevel3, whereas a displayed "2" pairs
                        // with HandicapLevel2or3. ShotBlockers at 1 and the general consecutive
                        // counter at 1 complete the test.
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_2,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierShotBlockers),
                            new ContentString("3"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            129,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        );
                    }
                    // The completed copy shares BackgroundSmallSilver08, 5425 and 129 with the
                    // incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_2,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver08,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierShotBlockers),
                        new ContentString("3"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        129
                    );

                // This is a handicapping no-resets case with DoubleShot, a displayed "3", 5425 and
                // trailing number 809.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_23:
                    // The unpaired reset stat and the other conditions exist only in the
                    // incomplete form.
                    if (!isCompleted)
                    {
                        // The test has the general consecutive counter at 1,
                        // ConsecutiveMatchPlaysUsingDoubleShot at 1 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 at 1, ending with the unpaired
                        // PuzzleRaceResetsInSession. The "3" again corresponds to the Level3 stat.
                        return new Challenge(
                            ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_23,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver09,
                            ChallengeImage.ForegroundPuzzleRace,
                            5425,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("3"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // The completed copy keeps the NoResetsPlural string id,
                    // BackgroundSmallSilver09 and 809.
                    return new Challenge(
                        ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_23,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallSilver09,
                        ChallengeImage.ForegroundPuzzleRace,
                        5425,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        new ContentString("3"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809
                    );

                // This is a random-modifier handicapping case with a 5-modifier requirement and
                // handicap "2". It uses 5450 and trailing number 509.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_10:
                    // When isCompleted is true, the branch below returns the plain
                    // thirteen-argument form.
                    if (!isCompleted)
                    {
                        // This has the same structure as G53Rm_7, with "5" instead of "4". The "5"
                        // pairs with ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers at 1, and
                        // the "2" pairs with the HandicapLevel2or3 stat at 1.
                        return new Challenge(
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_10,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundPuzzleRace,
                            5450,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("5"),
                            new ContentString("2"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                        );
                    }
                    // The completed copy shares BackgroundSmallGold02, 5450 and 509 with the
                    // incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_10,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold02,
                        ChallengeImage.ForegroundPuzzleRace,
                        5450,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("5"),
                        new ContentString("2"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509
                    );

                // This is a handicapping case with TogglingBlockers and handicap "3". It uses 5450
                // and the trailing 209 that the other TogglingBlockers cases also use.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_5:
                    // Only an incomplete challenge is given the modifier and handicap test.
                    if (!isCompleted)
                    {
                        // As in _21 and _20, the TogglingBlockers name is shown while
                        // ConsecutiveMatchPlaysUsingFloatingBlockers is tested at 1.
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 at 1 goes with the displayed
                        // "3".
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_5,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundPuzzleRace,
                            5450,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            new ContentString("3"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        );
                    }
                    // The completed copy keeps BackgroundSmallGold03, 5450 and 209.
                    return new Challenge(
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_5,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold03,
                        ChallengeImage.ForegroundPuzzleRace,
                        5450,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        new ContentString("3"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209
                    );

                // This is the only handicapping case that uses the Singular string id. It has a
                // 10-modifier requirement, 5475 and trailing number 1009.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_24:
                    // The incomplete branch attaches the same stat source and noEnhancer as the
                    // other non-timer cases.
                    if (!isCompleted)
                    {
                        // Only the literal "10" follows PuzzleRace, with no displayed handicap
                        // level. The test accepts ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                        // the widest handicap stat in this switch. The "10" pairs with
                        // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers at 1, and the general
                        // consecutive counter at 1 selects TestStat.
                        return new Challenge(
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_24,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5475,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("10"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                        );
                    }
                    // The completed copy keeps the Singular string id, the single "10" and 1009.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_24,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5475,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("10"),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009
                        );

                // This is a no-resets random-modifier handicapping case with an 8-modifier
                // requirement and handicap "2". It uses 5500 and trailing number 809.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_19:
                    // The flag picks between the tracked and untracked constructions.
                    if (!isCompleted)
                    {
                        // The test combines three conditions at 1: the general consecutive
                        // counter, ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3. It then ends with the
                        // unpaired PuzzleRaceResetsInSession. The "8" and "2" content values track
                        // the first two of those stats.
                        return new Challenge(
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_19,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("8"), // 8 or more RMs
                            new ContentString("2"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
                                StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // The completed copy shares BackgroundSmallGold09, 5500 and 809 with the
                    // incomplete form.
                    return new Challenge(
                        ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_19,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallGold09,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("8"), // 8 or more RMs
                        new ContentString("2"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809
                    );

                // This has the same shape as G63Rm_19, but with a 9-modifier requirement,
                // BackgroundSmallPlatinum03 and trailing number 909.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_22:
                    // This is the last isCompleted branch. It follows the same rule as all the
                    // others.
                    if (!isCompleted)
                    {
                        // It differs from G63Rm_19 only in
                        // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers and the matching "9".
                        // The handicap pair at 1 and the closing unpaired
                        // PuzzleRaceResetsInSession are unchanged.
                        return new Challenge(
                            ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_22,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum03,
                            ChallengeImage.ForegroundPuzzleRace,
                            5500,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("9"), // 9 or more RMs
                            new ContentString("2"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
                                StatType.PuzzleRaceResetsInSession)
                        );
                    }
                    // The completed copy keeps the "9", the "2", BackgroundSmallPlatinum03 and
                    // 909.
                    return new Challenge(
                        ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_22,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum03,
                        ChallengeImage.ForegroundPuzzleRace,
                        5500,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("9"), // 9 or more RMs
                        new ContentString("2"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909
                    );

                // Any id that is not one of the twenty-four cases above ends up here, whatever
                // isCompleted is.
                default:
                    break;
            }

            // Reached only through default, so null means this method builds no challenge for the
            // id. Callers of this method get null rather than an exception for such ids.
            return null;
        }

        #endregion
    }
}
