/*
 * Builds the Challenge definitions for a group of PuzzleRace match-victory challenge ids, all
 * placed in PuzzleRaceBucket. Each id combines a named gameplay modifier or a random-modifier
 * count with one or more extra conditions: a bot difficulty, a countdown timer, a handicap level,
 * a rubber-banding stat or a session resets stat. GetChallenge30a switches on the id and returns
 * one of two Challenge objects. While the challenge is incomplete it passes the shared fields
 * statsGPuzzleRaceMatchVictories and noEnhancer (or a timer enhancer), a starting value and a stat
 * test. Once the challenge is completed it passes the same display arguments with a single null in
 * place of those four. Ids the switch does not list yield null, whatever isCompleted holds.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Builds a new Challenge for one id on every call, so no instance is shared between calls
        /// or between the two branches of a case. The two forms of each case must keep identical
        /// display arguments: ids, images, the 5900/5925/5950 value, string id, content strings,
        /// bucket and the value after the bucket. Only the trailing tracking arguments differ. If
        /// one form is edited and the other is not, a challenge changes appearance when it is
        /// completed. For an unlisted id the result is null, and isCompleted is ignored.
        /// </summary>
        private static Challenge GetChallenge30a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each id can appear in only one case label, because C# rejects duplicate enum
            // constants in one switch, so the order of cases has no effect. Every case uses
            // BackgroundBigRainbow02 and ForegroundPuzzleRace, and leaves the text slot just
            // before the bucket null. Each case has its own small background, and no two cases in
            // this switch share one, so a new case should pick an unused image.
            switch (challengeId)
            {
                // Nightmare-bot victory with DoubleShot and no rubber-banding condition. The test
                // receives two stat-and-count pairs: 3 for
                // TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace and 1 for
                // ConsecutiveMatchPlaysUsingDoubleShot. The content string "3" shown to the player
                // matches that first count, so the two must be changed together.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_94:
                {
                    // Only the incomplete branch builds the tracking arguments. A completed
                    // challenge skips them and falls through to the shorter constructor call
                    // below.
                    if (!isCompleted)
                    {
                        // StartingValueFromStat and the test name the same victory stat. Every
                        // case in this switch keeps the starting stat equal to the first stat in
                        // its test. Bot cases call TestStatAndResetStartingValueWhenQueried, while
                        // the timer, random-modifier and handicap cases call TestStat. DoubleShot
                        // passes 809 as the value after the bucket, as it does in the two other
                        // DoubleShot cases.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_94, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierDoubleShot)), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    // Completed form: the first thirteen arguments repeat the line above exactly,
                    // and one null stands in for the stat set, enhancer, starting value and test.
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_94, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierDoubleShot)), null, ChallengeBucketId.PuzzleRaceBucket, 809, null);
                }
                // Bot case with the id part Rb. It switches to the RubberBanding string id and
                // adds a third pair to the test, ConsecutiveMatchPlaysWithRubberBandingEnabled
                // with count 1. Across this switch, every id whose name contains Rb carries both
                // that pair and a RubberBanding string id, and no other id carries either.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_47:
                {
                    if (!isCompleted)
                    {
                        // RepeatedColorLock is the only case that passes 409 after the bucket.
                        // Each named modifier keeps one value throughout this switch: Sprouts 509,
                        // StaggeredBlockLock 609, RowShift 709, DoubleShot 809, ColumnFlip 909,
                        // SecondShotPassThrough 1009 and NoRepeatedColumns3 1109.
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_47, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierRepeatedColorLock)), null, ChallengeBucketId.PuzzleRaceBucket, 409, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Same display arguments as the tracking form, including
                    // BackgroundSmallPlatinum03 and 409, with null in place of the tracking
                    // arguments.
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_47, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierRepeatedColorLock)), null, ChallengeBucketId.PuzzleRaceBucket, 409, null);
                }
                // The only bot case that asks for 2 victories instead of 3. The content string "2"
                // agrees with the count 2 given to the victory stat, while the modifier play count
                // stays at 1. _130 further down uses the same modifier and bot but asks for 3.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_129:
                {
                    if (!isCompleted)
                    {
                        // NoRepeatedColumns3 passes 1109 here, as it does in the four other cases
                        // that name it.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_129, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("2")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    // Completed form for _129, which keeps "2", Gold11 and 5900.
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_129, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("2")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null);
                }
                // Timer cases replace noEnhancer with a ChallengeGameplayEnhancer of type
                // CountdownTimer for ModeType.PuzzleRace. Their test uses
                // TotalMatchVictoriesConsecutivePuzzleRace with count 1 instead of a bot stat. The
                // content string shows the timer length. Here "40" matches the last enhancer
                // argument, 40, and the two must stay equal.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_13:
                {
                    if (!isCompleted)
                    {
                        // The fifth enhancer argument changes with the modifier. Across the timer
                        // cases, RowShift passes 1024, DoubleShot 8, ColumnFlip 128,
                        // SecondShotPassThrough 256 and NoRepeatedColumns3 512. All other enhancer
                        // arguments match in the five timer cases, apart from the final seconds
                        // value.
                        return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_13, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("40")), (new ContentString(StringId.ConfigurationModifierRowShift)), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, (new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 1024, 0, 0, true, PlayerType.None, false, 0, 40)), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // No ChallengeGameplayEnhancer is created for a completed timer challenge,
                    // because the enhancer is built only inside the incomplete branch.
                    return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_13, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("40")), (new ContentString(StringId.ConfigurationModifierRowShift)), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null);
                }
                // 35-second DoubleShot timer case. The string "35" and the final enhancer argument
                // 35 agree, and the fifth enhancer argument is 8. It passes 5925, where _13 passes
                // 5900.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_15:
                {
                    if (!isCompleted)
                    {
                        // As in every timer case, the three test pairs are the victory stat, the
                        // modifier's play stat and the rubber-banding stat, each with count 1.
                        return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_15, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("35")), (new ContentString(StringId.ConfigurationModifierDoubleShot)), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, (new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 8, 0, 0, true, PlayerType.None, false, 0, 35)), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_15, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("35")), (new ContentString(StringId.ConfigurationModifierDoubleShot)), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null);
                }
                // 60-second ColumnFlip timer case, with 128 in the enhancer and 909 after the
                // bucket, the same value the ColumnFlip bot cases use.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_17:
                {
                    if (!isCompleted)
                    {
                        // The "60" content string and the enhancer's final 60 must change
                        // together, as in the other timer cases.
                        return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_17, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("60")), (new ContentString(StringId.ConfigurationModifierColumnFlip)), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, (new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 128, 0, 0, true, PlayerType.None, false, 0, 60)), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_17, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("60")), (new ContentString(StringId.ConfigurationModifierColumnFlip)), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null);
                }
                // 60-second SecondShotPassThrough timer case, with 256 in the enhancer and 1009
                // after the bucket.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_19:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_19, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("60")), (new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, (new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 256, 0, 0, true, PlayerType.None, false, 0, 60)), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_19, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("60")), (new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null);
                }
                // 60-second NoRepeatedColumns3 timer case, with 512 in the enhancer and 1109 after
                // the bucket. Three of the five timer cases use 60 seconds.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_21:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_21, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("60")), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, (new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 512, 0, 0, true, PlayerType.None, false, 0, 60)), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_21, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("60")), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null);
                }
                // The second content string here holds the modifier name instead of a count, so
                // only two text slots are filled and three are null. The test ends with
                // StatType.PuzzleRaceResetsInSession passed alone, without a count, unlike every
                // other stat given to the tests in this switch.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_21:
                {
                    if (!isCompleted)
                    {
                        // PuzzleRaceResetsInSession is appended only by the NoResets cases: this
                        // one, both G33RmRb ids and both G63Rm ids. Each of them calls TestStat,
                        // not the reset-starting-value variant.
                        return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_21, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form, keeping the two-string layout of the tracking form.
                    return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_21, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null);
                }
                // Random-modifier case that names no modifier and shows only the count string
                // "10". That count matches the stat
                // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers in the test. It also carries
                // the rubber-banding pair and the trailing resets stat.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_17:
                {
                    if (!isCompleted)
                    {
                        // Random-modifier counts follow the same value scheme as named modifiers:
                        // 9 passes 909, 10 passes 1009 and 11 passes 1109 in every such case here.
                        return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_17, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("10")), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_17, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("10")), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null);
                }
                // Same layout as _17 but with "11" and
                // ConsecutiveMatchPlaysUsing11RandomModifiers. That stat name lacks the OrMore
                // found in the 9 and 10 stats, and the value after the bucket rises to 1109.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_19:
                {
                    if (!isCompleted)
                    {
                        // The small background Platinum05 and 5925 set this case apart from _17,
                        // which uses Gold09 and 5900.
                        return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_19, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("11")), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_19, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("11")), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null);
                }
                // The only bot case aimed at hard bots. It shows RobotHardPlural and tracks
                // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace in both
                // StartingValueFromStat and the test. Changing the shown difficulty therefore
                // means changing the string id and both stat names.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_128:
                {
                    if (!isCompleted)
                    {
                        // The test still asks for 3 victories, matching the "3" string, with
                        // NoRepeatedColumns3 and rubber banding at 1 each.
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_128, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotHardPlural)), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_128, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotHardPlural)), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null);
                }
                // Handicap cases show two numbers: the random-modifier count "9" and the handicap
                // level "3". These match ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers and
                // ConsecutiveMatchPlaysUsingHandicapLevel3 in the test. They use a Plural string
                // id and carry no rubber-banding pair.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_23:
                {
                    if (!isCompleted)
                    {
                        // The value 909 matches 9 random modifiers, the same value ColumnFlip
                        // passes.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_23, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("9")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_23, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("9")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null);
                }
                // Ten-modifier step of the handicap series, with "10", the 10OrMore stat and 1009.
                // The small background and 5925 differ from _23.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_26:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_26, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("10")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_26, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("10")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null);
                }
                // Eleven-modifier step, with "11", the 11RandomModifiers stat and 1109. The
                // handicap level stays at 3 in all three G53Rm cases.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_29:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_29, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("11")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_29, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("11")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null);
                }
                // Matches G53Rm_26 in every shown number and test pair, but uses the NoResets
                // string id and appends PuzzleRaceResetsInSession. Its small background Gold10 and
                // 5900 differ from that case's Platinum08 and 5925.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_26:
                {
                    if (!isCompleted)
                    {
                        // Test pairs in order: victories 1, ten-or-more random modifiers 1,
                        // handicap level 3 plays 1, then the resets stat with no count.
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_26, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("10")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_26, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("10")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null);
                }
                // Eleven-modifier NoResets handicap case. It mirrors G53Rm_29, adds the resets
                // stat and uses Platinum07 instead of Rainbow01.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_29:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_29, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("11")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_29, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, (new ContentString(StringId.PuzzleRace)), (new ContentString("11")), (new ContentString("3")), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null);
                }
                // Nightmare-bot Sprouts case with rubber banding. 509 is the Sprouts value, and
                // this is the only Sprouts case here.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_59:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_59, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierSprouts)), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_59, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierSprouts)), null, ChallengeBucketId.PuzzleRaceBucket, 509, null);
                }
                // ColumnFlip bot case without rubber banding, so it keeps the plain string id.
                // _107 further down is the matching case that adds the rubber-banding pair and
                // passes 5950.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_106:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_106, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierColumnFlip)), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_106, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierColumnFlip)), null, ChallengeBucketId.PuzzleRaceBucket, 909, null);
                }
                // Nightmare-bot StaggeredBlockLock case with rubber banding. This is the only case
                // using 609.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_71:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_71, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierStaggeredBlockLock)), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_71, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierStaggeredBlockLock)), null, ChallengeBucketId.PuzzleRaceBucket, 609, null);
                }
                // SecondShotPassThrough bot case without rubber banding. _119 is the matching case
                // with the rubber-banding pair and 5950.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_118:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_118, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_118, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null);
                }
                // RowShift bot case with rubber banding. It passes 709, as the RowShift timer case
                // _13 does.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_83:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_83, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierRowShift)), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_83, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierRowShift)), null, ChallengeBucketId.PuzzleRaceBucket, 709, null);
                }
                // NoRepeatedColumns3 bot case asking for 3 victories. It differs from _129, which
                // asks for 2 with Gold11 and 5900.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_130:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_130, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_130, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5925, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3)), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null);
                }
                // DoubleShot bot case with rubber banding. It matches _94 but uses Platinum03's
                // neighbour series image Rainbow08, the RubberBanding string id and 5950.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_95:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_95, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierDoubleShot)), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_95, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierDoubleShot)), null, ChallengeBucketId.PuzzleRaceBucket, 809, null);
                }
                // ColumnFlip bot case with rubber banding, and 909 after the bucket.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_107:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_107, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierColumnFlip)), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_107, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierColumnFlip)), null, ChallengeBucketId.PuzzleRaceBucket, 909, null);
                }
                // SecondShotPassThrough bot case with rubber banding. This is the last of the
                // three 5950 cases, all of them bot cases whose names contain Rb.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_119:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_119, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_119, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, (new ContentString(StringId.PuzzleRace)), (new ContentString("3")), (new ContentString(StringId.RobotNightmarePlural)), (new ContentString(StringId.ConfigurationModifierSecondShotPassThrough)), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null);
                }
                // Any id not listed above leaves the switch without building a Challenge.
                default:
                {
                    break;
                }
            }

            // Reached only from the default case, since both branches of every listed case return.
            // Callers must therefore be ready for null.
            return null;
        }
    }
}
