/*
 * Builds the Challenge object for each puzzle-race challenge id in a fixed set, and returns null
 * for any id not listed. Each case has two constructor calls that share the same display data. The
 * completed form passes null for all four tracking arguments. The active form adds the shared
 * statsGPuzzleRaceMatchVictories value, an enhancer, a starting value read from a stat, and a stat
 * test built with TestStat or TestStatAndResetStartingValueWhenQueried. In every active form, the
 * stat given to StartingValueFromStat is also the first stat of the test, so the two must be
 * edited together. Four cases build a countdown enhancer on each call; the rest share noEnhancer.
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
        /// Returns a newly built Challenge for challengeId; isCompleted only decides which of the
        /// case's two constructor calls runs. Both calls share the first thirteen arguments, so a
        /// finished challenge keeps its id, images, text parts, bucket and numeric fields. Only the
        /// last four arguments differ: stats, enhancer, starting value and test, which are null
        /// when completed. Every case returns on both branches, so control never falls from one
        /// case into the next. Any id without a case reaches the final return null.
        /// </summary>
        private static Challenge GetChallenge28a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Naming patterns hold for every case here. Each id containing Rb adds
            // ConsecutiveMatchPlaysWithRubberBandingEnabled with target 1 to its test and uses a
            // text id ending in RubberBanding. Each id containing NoResets ends its test with
            // StatType.PuzzleRaceResetsInSession, passed with no number after it, unlike the stats
            // before it, which each come with a target. A new case should copy both constructor
            // calls together so the display arguments stay identical.
            switch (challengeId)
            {
                // The braces around this section scope countdownTimerEnhancer to it. All sections
                // of a C# switch share one declaration space, so without the braces the name would
                // remain in scope for the later sections. The "30" shown in the text equals the
                // enhancer's final argument. The tracked stat, TotalMatchVictoriesPuzzleRace, is
                // not one of the Consecutive stats that most cases here use.
                case ChallengeAndMedalId.G2Rb_PuzzleRaceMatchVictoryTimer_2:
                    {
                        // Built before isCompleted is checked, so the enhancer is also created
                        // when the completed form, which ignores it, is returned. Across the four
                        // enhancers in this method, only three arguments vary: the fifth (0 here;
                        // 2, 4 and 1024 elsewhere), the eighth (false only in the 1024 one) and
                        // the last (30, 30, 35, 40). In each case, the last argument equals the
                        // second text part of that case's challenge.
                        var countdownTimerEnhancer = new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 0, 0, 0, true, PlayerType.None, false, 0, 30);
                        if (isCompleted)
                        {
                            // The completed form keeps the countdown value "30" in its text but
                            // passes no enhancer, so nothing from the timer is attached once the
                            // challenge is done.
                            return new Challenge(ChallengeAndMedalId.G2Rb_PuzzleRaceMatchVictoryTimer_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5725, StringId.QuestMultiplayerMatchVictoryTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("30"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
                        }
                        // TestStat receives two stat and target pairs here: the total puzzle-race
                        // victories with 1, and the rubber-banding play count with 1. No reset
                        // stat follows, because this id does not contain NoResets.
                        return new Challenge(ChallengeAndMedalId.G2Rb_PuzzleRaceMatchVictoryTimer_2, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5725, StringId.QuestMultiplayerMatchVictoryTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("30"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, countdownTimerEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace), TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }

                // In this case, the "3" in the text equals the target 3 passed to
                // TestStatAndResetStartingValueWhenQueried for the medium-bot-or-harder
                // consecutive victory stat. The third and fourth text parts name the opponent
                // (RobotMediumPlural) and the modifier (ColumnFlip), and the test checks
                // ConsecutiveMatchPlaysUsingColumnFlip to match. When editing, change the shown
                // modifier and the tested modifier stat together.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_100:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_100, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
                    }
                    // The test has three pairs: victories with 3, the modifier play count with 1,
                    // and the rubber-banding play count with 1. The starting value is read from
                    // the same victory stat that the test checks first.
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_100, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 5725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // Here the "3" is not a victory count. The victory target is 1, and "3" matches
                // the 3OrMore in ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers. The test lists
                // four stats: three with target 1, then PuzzleRaceResetsInSession last with no
                // target of its own.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_3:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5725, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
                    }
                    // TestStat is used rather than the reset-on-query variant. The same pattern
                    // holds for the other cases whose first target is 1, which are the cases
                    // without an opponent in the text.
                    return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5725, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));

                // The opponent here is human. The text uses PlayerHumanPlural, and the test uses
                // the AnyHuman consecutive victory stat with target 3, matching the "3". The
                // modifier NoRepeatedColumns3 appears both as the fourth text part and as
                // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 in the test.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_43:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_43, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_43, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // Without Rb in the id, this case's test has no rubber-banding pair, and its text
                // id has no RubberBanding suffix. The "11" matches
                // ConsecutiveMatchPlaysUsing11RandomModifiers, whose name carries no OrMore,
                // unlike the other random-modifier stats here. The id contains NoResets, so
                // PuzzleRaceResetsInSession closes the test.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_18:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_18, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("11"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_18, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("11"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.PuzzleRaceResetsInSession));

                // Same shape as the _100 case above: a medium-bot-or-harder victory target of 3
                // plus rubber banding. Only the images, the numeric arguments and the modifier
                // differ; here the modifier is SecondShotPassThrough, tested through
                // ConsecutiveMatchPlaysUsingSecondShotPassThrough.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_112:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_112, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_112, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // Without the rubber-banding suffix, this bot-and-modifier case's test holds only
                // two pairs: nightmare-bot consecutive victories with 3, and ShotBlockers plays
                // with 1. Its text id is QuestMultiplayerMatchVictoryOverPlayerUsingModifier, with
                // no RubberBanding ending.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_10:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_10, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_10, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));

                // The fourth text part is the literal "10" rather than a modifier StringId,
                // because the requirement is a count of random modifiers. It matches
                // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, while the human victory
                // target 3 matches the "3".
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_34:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_34, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_34, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1));

                // This section's braces also scope a local enhancer. shotBlockersEnhancer holds a
                // CountdownTimer enhancer, like the other three built here. The third text part
                // names ShotBlockers, and the test checks ConsecutiveMatchPlaysUsingShotBlockers
                // with target 1 next to the victory and rubber-banding pairs.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_1:
                    {
                        // This enhancer differs from the one in the G2Rb case only in its fifth
                        // argument, 2 instead of 0. Its last argument, 30, equals the "30" in this
                        // case's text.
                        var shotBlockersEnhancer = new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 2, 0, 0, true, PlayerType.None, false, 0, 30);
                        if (isCompleted)
                        {
                            return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_1, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("30"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 129, null, null, null, null);
                        }
                        // The local enhancer takes the slot where the cases without a timer pass
                        // noEnhancer. The victory target is 1 on the general consecutive stat
                        // rather than a count against a named opponent.
                        return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_1, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("30"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, shotBlockersEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }

                // Bot case against nightmare bots with a target of 3, and no rubber banding, so
                // the test has just the victory pair and
                // ConsecutiveMatchPlaysUsingFloatingBlockers with 1. The reset-on-query variant is
                // used, as in the other cases with an opponent and target 3.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_22:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_22, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_22, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));

                // Hard-bot counterpart of the medium-bot cases. The text shows RobotHardPlural,
                // and the test uses TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace
                // with target 3, plus Sprouts and rubber-banding pairs with 1.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_56:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_56, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_56, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // The braces scope challengeEnhancer to this section, just as the other enhancer
                // sections are scoped.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_3:
                    {
                        // The fifth argument is 4 here. The last argument, 35, differs from the 30
                        // in the earlier timer cases and equals the "35" in the text below.
                        var challengeEnhancer = new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 4, 0, 0, true, PlayerType.None, false, 0, 35);
                        if (isCompleted)
                        {
                            return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("35"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
                        }
                        // As in the other timer cases, the test needs a victory count of 1 on the
                        // general consecutive stat, plus the modifier play count and the
                        // rubber-banding play count.
                        return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_3, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("35"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, challengeEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }

                // This case has no modifier, so its test holds only the victory pair (target 3)
                // and PuzzleRaceResetsInSession. Its victory stat,
                // TotalMatchVictoriesOverNightmareBotPuzzleRace, is not a Consecutive one. Its
                // bucket-following argument is -1, a value shared here only with the G2Rb_2 case.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_11:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_11, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_11, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 3, StatType.PuzzleRaceResetsInSession));

                // This is the only TestStatAndResetStartingValueWhenQueried call here with target
                // 2, and the text shows "2" to match. Nightmare bots and Sprouts appear in both
                // the text and the test, and there is no rubber-banding pair.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_57:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_57, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_57, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));

                // The fourth text part "8" matches
                // ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers. The victory target 3 on the
                // AnyHuman consecutive stat matches the "3". The Rb in the id brings the
                // rubber-banding pair and the RubberBanding text id.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_27:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_27, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("8"), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_27, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("8"), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // The id says rubber banding, the test checks it, and the description text id
                // has the RubberBanding suffix. The "2" shown matches the stat test's
                // target, which is 2 on the consecutive nightmare-bot victory stat. This case uses
                // TestStat, not the reset-on-query variant.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("8"), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
                    }
                    // This case uses the same "8" random-modifier stat as the _27 case above. Its
                    // opponent is nightmare bots instead of humans, and its victory target is 2
                    // instead of 3.
                    return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("8"), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // Hard-bot rubber-banding case with the StaggeredBlockLock modifier. The tested
                // stat ConsecutiveMatchPlaysUsingStaggeredBlockLock has target 1, and the
                // hard-bot-or-harder victory stat has target 3, matching the "3".
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_68:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_68, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_68, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));

                // In the handicapping cases, two numbers are shown. The first text number follows
                // the random-modifier count and the second follows the handicap level. Here "2"
                // pairs with ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, and "3" pairs with
                // ConsecutiveMatchPlaysUsingHandicapLevel3. The Plural text id is used with both
                // numbers as separate parts.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_2:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_2, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_2, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // Same shape as the _3 case with Rb and NoResets. The "4" matches
                // ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers. The test ends with the
                // rubber-banding pair, then PuzzleRaceResetsInSession without a target.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_5:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_5, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_5, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));

                // This combines handicapping with NoResets, so the test has three pairs followed
                // by the reset stat. "4" maps to the 4OrMore random-modifier stat, and "3" maps to
                // HandicapLevel3.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_8:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_8, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("4"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_8, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("4"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));

                // Both text numbers are "3" here. The first maps to
                // ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers and the second to
                // ConsecutiveMatchPlaysUsingHandicapLevel3, so identical shown numbers still
                // select different stats.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_5:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_5, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_5, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));

                // A handicap number of "2" pairs with ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                // whereas "3" pairs with HandicapLevel3 in the _2, _5, _8 and _29 cases. The "7"
                // maps to the 7OrMore random-modifier stat.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_16:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_16, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("7"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_16, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5775, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("7"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));

                // "10" maps to the 10OrMore random-modifier stat and "2" to HandicapLevel2or3.
                // Because the id contains NoResets, PuzzleRaceResetsInSession closes the test.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_25:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_25, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 5725, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("10"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_25, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 5725, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("10"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));

                // "11" maps to ConsecutiveMatchPlaysUsing11RandomModifiers, the same stat as the
                // _18 case, and "2" maps to HandicapLevel2or3, with the reset stat last.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_28:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_28, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("11"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_28, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("11"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));

                // Without Rm in the id, the second text part is a modifier StringId
                // (SecondShotPassThrough) instead of a number, and the test checks that modifier's
                // play count rather than a random-modifier count. The "3" pairs with
                // HandicapLevel3.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_29:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_29, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_29, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5750, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));

                // The braces scope longEnhancer to this section. The id has no Rb, so the text id
                // lacks the RubberBanding suffix and the test has no rubber-banding pair. It
                // checks only victories with 1 and RowShift plays with 1.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_12:
                    {
                        // This is the only enhancer here with false as the eighth argument and
                        // 1024 as the fifth. Its last argument, 40, equals the "40" shown in the
                        // text.
                        var longEnhancer = new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 1024, 0, 0, false, PlayerType.None, false, 0, 40);
                        if (isCompleted)
                        {
                            return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_12, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("40"), new ContentString(StringId.ConfigurationModifierRowShift), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);
                        }
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_12, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5800, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("40"), new ContentString(StringId.ConfigurationModifierRowShift), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, longEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
            }

            // Reached for any challengeId without a case above, whatever isCompleted is. Callers
            // get null rather than an exception and must check for it.
            return null;
        }
    }
}
