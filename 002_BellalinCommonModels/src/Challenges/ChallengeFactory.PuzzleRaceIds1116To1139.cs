/*
 * Builds PuzzleRace Challenge objects from a challenge-and-medal id through one switch in
 * GetChallenge25b, part of the partial ChallengeFactory class. Each handled id has two
 * constructions that share the same images, numeric values, quest StringId, ContentString
 * arguments and bucket. For an unfinished challenge the call also passes the
 * statsGPuzzleRaceMatchVictories field, an enhancer, a starting value from StartingValueFromStat
 * and a test from TestStat or TestStatAndResetStartingValueWhenQueried; the finished form passes
 * null for those four. In every case StartingValueFromStat gets the same stat as the first one
 * given to the test helper, and unmatched ids yield null.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Resources;
using System.Xml.Serialization;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a newly constructed Challenge for challengeId, or null when no case below
        /// matches it. isCompleted selects between the tracking form and the display-only form.
        /// Both branches of every case end in a return, so control never reaches the next case
        /// label, which C# would reject anyway. Each call builds new objects, including a new
        /// ChallengeGameplayEnhancer in the timer cases, so two calls with the same id never return
        /// the same instance.
        /// </summary>
        private static Challenge GetChallenge25b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every label is a distinct ChallengeAndMedalId constant, which the compiler enforces,
            // so case order has no effect on which branch runs. The nested #region blocks only
            // group the cases for editor folding and play no part in matching.
            switch (challengeId)
            {
                #region PuzzleRacer
                #region 00 Series Challenges
                #region G00 Series 

                // Countdown-timer case: unlike most cases here, which pass noEnhancer, the
                // unfinished form attaches a ChallengeGameplayEnhancer of type CountdownTimer for
                // ModeType.PuzzleRace. The text argument "30" and the enhancer's last argument 30
                // hold the same number, so edit both together to keep them equal.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_0:
                    // false builds the tracked form; true builds a copy whose display arguments
                    // are identical but whose four trailing arguments are null.
                    if (!isCompleted)
                    {
                        // Progress is measured on TotalMatchVictoriesConsecutivePuzzleRace:
                        // StartingValueFromStat takes that stat, and TestStat checks it against 1
                        // together with ConsecutiveMatchPlaysUsingShotBlockers against 1, the same
                        // modifier the ConfigurationModifierShotBlockers text refers to.
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_0,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundPuzzleRace, 5175,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace),
                            new ContentString("30"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 2, 0, 0, false, PlayerType.None, false, 0, 30),
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                            StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));
                    }
                    else {
                        // Finished form: same id, images, 5175, quest text, three ContentStrings
                        // and bucket with 129, then null for the stats array, enhancer, starting
                        // value and test, so no tracking objects are attached.
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_0,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold04,
                            ChallengeImage.ForegroundPuzzleRace, 5175,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace),
                            new ContentString("30"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 129, null, null, null, null);
                    }
                  
                // Second timer case. Compared with the _0 case, it differs in the small
                // background, the 5200 value, the text "35", the integer 209 and the enhancer's
                // fifth argument, which is 4 here instead of 2. Its final enhancer argument is 35,
                // equal to the text value.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_2:
                    // Same split as above: only the unfinished branch supplies stats, enhancer,
                    // starting value and test.
                    if (!isCompleted) {
                        // The test again starts from TotalMatchVictoriesConsecutivePuzzleRace with
                        // a count of 1, paired with a modifier-play stat at 1. The CountdownTimer
                        // enhancer carries -1 as its third argument and true as its fourth, the
                        // same as in the _0 case.
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_2,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundPuzzleRace, 5200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("35"),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 209,
                            statsGPuzzleRaceMatchVictories,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 4, 0, 0, false, PlayerType.None, false, 0, 35),
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                            StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    }
                    else {
                        // Finished form for the _2 timer case; 209 is the last non-null argument
                        // and the enhancer is dropped along with the tracking values.
                        return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_2,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundPuzzleRace, 5200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("35"),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
                    }
                   

                #endregion
                #region G30 Series
                // Bot match with random modifiers. The text arguments are "1", StringId.RobotHard
                // and "11". The test pairs the hard-bot-or-harder consecutive victory stat at 1
                // with ConsecutiveMatchPlaysUsing11RandomModifiers at 1, so the "11" in the text
                // and the 11 in the stat name agree.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_19:
                    if (!isCompleted) {
                        // noEnhancer fills the enhancer slot, so no gameplay change is attached.
                        // The fifth ContentString slot is null and the integer after the bucket is
                        // 1109.
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_19,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 5200,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"), new ContentString(StringId.RobotHard),
                            new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1,
                            StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
                    }
                    else
                    {
                        // Finished form keeps 5200, the three text values and 1109, and nulls the
                        // four tracking arguments.
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_19,
                       ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 5200,
                       StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                       new ContentString(StringId.PuzzleRace),
                       new ContentString("1"), new ContentString(StringId.RobotHard),
                       new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null);
                    }
                      
                // Three hard-bot wins: the text carries "3" and RobotHardPlural, and the test
                // threshold is 3. It is the only case here whose victory stat,
                // TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, has no Consecutive in its
                // name, and it passes -1 as the integer after the bucket.
                case ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_9:
                    if (!isCompleted)
                    {
                        // Uses TestStatAndResetStartingValueWhenQueried instead of TestStat. After
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1,
                        // PuzzleRaceResetsInSession is passed as a trailing stat with no count,
                        // the same trailing form the NoResets cases pass to TestStat.
                        return new Challenge(ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_9, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5250,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 3,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        // Finished form: the display arguments repeat, including the -1, with
                        // nulls in the four tracking slots.
                        return new Challenge(ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_9, ChallengeImage.BackgroundBigGold02,
                           ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5250,
                           StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
                           new ContentString(StringId.PuzzleRace), new ContentString("3"),
                           new ContentString(StringId.RobotHardPlural), null, null,
                           ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
                    }
                   
                // Nightmare-bot handicap case: the text gives "3" and RobotNightmarePlural. The
                // test counts TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace to 3 and
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 to 1.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_8:
                    if (!isCompleted)
                    {
                        // Like the G30Rb case, this passes -1 after the bucket and uses
                        // TestStatAndResetStartingValueWhenQueried. Here it has only two
                        // stat/count pairs and no trailing reset stat.
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_8,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5275,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket,
                            -1, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3,
                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {

                        // Finished form with 5275 and -1 kept, and tracking arguments nulled.
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_8,
                           ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5275,
                           StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                           new ContentString(StringId.PuzzleRace), new ContentString("3"),
                           new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);

                    }
                // No-reset modifier case: only one text argument follows PuzzleRace, the RowShift
                // modifier, and the next three slots are null. TestStat checks victories at 1 and
                // ConsecutiveMatchPlaysUsingRowShift at 1, then takes PuzzleRaceResetsInSession
                // with no count after it.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_12:
                    if (!isCompleted)
                    {
                        // The integer 709 after the bucket is the same value the G030_77 case
                        // uses, which also names ConfigurationModifierRowShift.
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_12,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 5175,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                            StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        // Finished form: RowShift text, three nulls, bucket and 709, then the four
                        // null tracking arguments.
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_12,
                           ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 5175,
                           StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                           new ContentString(StringId.PuzzleRace),
                           new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);

                    }
                   
                // Single nightmare-bot win with StaggeredBlockLock: the text is "1" with the
                // singular RobotNightmare. The test requires 1 on the nightmare consecutive
                // victory stat and 1 on ConsecutiveMatchPlaysUsingStaggeredBlockLock.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_66:
                    if (!isCompleted)
                    {
                        // Plain TestStat with two pairs and no trailing stat; 609 follows the
                        // bucket, the value the G53_16 and G63_17 StaggeredBlockLock cases also
                        // pass.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_66, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 5175,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"), new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket,
                            609, statsGPuzzleRaceMatchVictories,
                            noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                            StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    else
                    {
                        // Finished form for the _66 case; 609 stays, tracking arguments are null.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_66, ChallengeImage.BackgroundBigGold02,
                           ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 5175,
                           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                           new ContentString(StringId.PuzzleRace),
                           new ContentString("1"), new ContentString(StringId.RobotNightmare),
                           new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket,
                           609, null, null, null, null);

                    }
                  
                // DoubleShot counterpart of the _12 no-reset case. It differs in the small
                // background Gold09, the 5200 value, the modifier text and 809 after the bucket.
                // The test still ends with the count-less PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_14:
                    if (!isCompleted)
                    {
                        // The stat pairs are victories at 1 and
                        // ConsecutiveMatchPlaysUsingDoubleShot at 1. 809 also appears in the
                        // G030_89 and G031Rb_31 cases, both naming DoubleShot.
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_14,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 5200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                            1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        // Finished form: DoubleShot text and 809 retained, tracking slots null.
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_14,
                           ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 5200,
                           StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                           new ContentString(StringId.PuzzleRace),
                           new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
                    }

                // Random-modifier no-reset case: the single text value "6" matches
                // ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers in the test. The three
                // remaining text slots are null.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_8:
                    if (!isCompleted)
                    {
                        // TestStat receives victories at 1, the six-or-more random-modifier stat
                        // at 1 and the count-less PuzzleRaceResetsInSession. The background is a
                        // silver small image and the integer after the bucket is 609.
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_8,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 5175,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("6"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers,
                            1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        // Finished form with "6", 5175 and 609, plus four null tracking arguments.
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_8,
                           ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 5175,
                           StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                           new ContentString(StringId.PuzzleRace),
                           new ContentString("6"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
                    }
                    
                // Two hard-bot wins with RowShift: the text is "2" with RobotHardPlural, and
                // TestStatAndResetStartingValueWhenQueried uses threshold 2 on the
                // hard-bot-or-harder consecutive victory stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_77:
                    if (!isCompleted)
                    {
                        // The second pair is ConsecutiveMatchPlaysUsingRowShift at 1, with 709
                        // after the bucket as in the _12 RowShift case. There is no trailing reset
                        // stat.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_77, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 5200,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("2"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket,
                            709, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2,
                            StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    else
                    {
                        // Finished form keeps "2", RobotHardPlural, RowShift and 709.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_77, ChallengeImage.BackgroundBigGold02,
                           ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 5200,
                           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                           new ContentString("2"), new ContentString(StringId.RobotHardPlural),
                           new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket,
                           709, null, null, null, null);
                    }
                   
                // Same shape as the _77 case with DoubleShot in place of RowShift. The small
                // background is Platinum01 and 809 follows the bucket; the threshold is still 2.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_89:
                    if (!isCompleted)
                    {
                        // The test pairs the hard-bot consecutive victories at 2 with
                        // ConsecutiveMatchPlaysUsingDoubleShot at 1, using the reset-on-query
                        // helper.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_89, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 5200,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("2"), new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket,
                            809, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2,
                            StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    else
                    {
                        // Finished form with DoubleShot text and 809; tracking slots null.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_89, ChallengeImage.BackgroundBigGold02,
                           ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 5200,
                           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                           new ContentString("2"), new ContentString(StringId.RobotHardPlural),
                           new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket,
                           809, null, null, null, null);
                    }
                  

                // Single nightmare-bot win using Sprouts. Its 5125 is the lowest value in this
                // numeric slot among these cases, and its small background is Silver10.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_54:
                    if (!isCompleted)
                    {
                        // Plain TestStat: nightmare consecutive victories at 1 and
                        // ConsecutiveMatchPlaysUsingSprouts at 1. 509 after the bucket matches the
                        // G53_13 and G63_14 Sprouts cases.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_54, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 5125,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("1"), new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket,
                            509, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                            StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                    }
                    else
                    {
                        // Finished form for the _54 case; the case ends here and returns in both
                        // branches.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_54, ChallengeImage.BackgroundBigGold02,
                           ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 5125,
                           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                           new ContentString("1"), new ContentString(StringId.RobotNightmare),
                           new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket,
                           509, null, null, null, null);
                    }
                // Two nightmare-bot wins with random modifiers and rubber banding. The text
                // arguments are "2", RobotNightmarePlural and "2", and the fifth slot is null. The
                // test is TestStat with three stat/count pairs: nightmare consecutive victories 2,
                // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers 1 and
                // ConsecutiveMatchPlaysWithRubberBandingEnabled 1.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20:
                    if (!isCompleted)
                    {
                        // Uses TestStat rather than the reset-on-query helper even with a count of
                        // 2. The integer after the bucket is 209.
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20,
                      ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold05,
                      ChallengeImage.ForegroundPuzzleRace, 5200,
                      StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                      new ContentString(StringId.PuzzleRace),
                      new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                      new ContentString("2"), null,
                      ChallengeBucketId.PuzzleRaceBucket,
                      209, statsGPuzzleRaceMatchVictories,
                      noEnhancer,
                      StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                      TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                      StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        // Finished form: the four null tracking arguments are split over two lines
                        // but occupy the same four trailing positions.
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20,
                      ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold05,
                      ChallengeImage.ForegroundPuzzleRace, 5200,
                      StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                      new ContentString(StringId.PuzzleRace),
                      new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                      new ContentString("2"), null,
                      ChallengeBucketId.PuzzleRaceBucket,
                      209, null,
                      null, null, null);
                    }

                // Variant of the _20 case requiring three or more random modifiers. The third text
                // argument is "3", the stat is ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers,
                // the value is 5250, the background is Platinum05 and the integer is 309.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21:
                    if (!isCompleted)
                    {
                        // The victory threshold is still 2 on the nightmare consecutive stat, with
                        // random-modifier and rubber-banding pairs each at 1, checked by TestStat.
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21,
                      ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum05,
                      ChallengeImage.ForegroundPuzzleRace, 5250,
                      StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                      new ContentString(StringId.PuzzleRace),
                      new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                      new ContentString("3"), null,
                      ChallengeBucketId.PuzzleRaceBucket,
                      309, statsGPuzzleRaceMatchVictories,
                      noEnhancer,
                      StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                      TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                      StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        // Finished form keeps "2", RobotNightmarePlural, "3" and 309, with nulls
                        // afterwards.
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21,
                      ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum05,
                      ChallengeImage.ForegroundPuzzleRace, 5250,
                      StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                      new ContentString(StringId.PuzzleRace),
                      new ContentString("2"), new ContentString(StringId.RobotNightmarePlural),
                      new ContentString("3"), null,
                      ChallengeBucketId.PuzzleRaceBucket,
                      309, null,
                      null, null, null);
                    }

                // Single nightmare-bot win with six or more random modifiers. The text is "1",
                // RobotNightmare and "6", and the test pairs nightmare consecutive victories at 1
                // with ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers at 1.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24:

                    if (!isCompleted)
                    {
                        // Plain TestStat with two pairs; 609 after the bucket is the value the
                        // G33Rm_8 six-modifier case also passes.
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5250,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("1"), new ContentString(StringId.RobotNightmare),
                            new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1,
                            StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1));
                    }
                    else
                    {
                        // Finished form with "6" and 609, and nulls in the tracking slots.
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24, ChallengeImage.BackgroundBigGold02,
                           ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5250,
                           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace),
                           new ContentString("1"), new ContentString(StringId.RobotNightmare),
                           new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
                    }
                   
                #endregion
                #region G031 Series Challenges 
                // Three wins over any human with DoubleShot and rubber banding: the text is "3"
                // with PlayerHumanPlural and the DoubleShot modifier.
                // TestStatAndResetStartingValueWhenQueried counts
                // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace to 3.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_31:
                    if (!isCompleted)
                    {
                        // The extra pairs are ConsecutiveMatchPlaysUsingDoubleShot at 1 and
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1. The fifth text slot
                        // is null and 809 follows the bucket.
                        return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_31, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null, ChallengeBucketId.PuzzleRaceBucket, 809,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                            StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        // Finished form for the human DoubleShot case; 5225 and 809 kept, tracking
                        // nulled.
                        return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_31, ChallengeImage.BackgroundBigGold02,
                       ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5225,
                       StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                       new ContentString(StringId.PuzzleRace),
                       new ContentString("3"), new ContentString(StringId.PlayerHumanPlural),
                       new ContentString(StringId.ConfigurationModifierDoubleShot),
                       null, ChallengeBucketId.PuzzleRaceBucket, 809,
                       null, null, null, null);
                    }
                   
                // Three human wins with five or more random modifiers: the text is "3",
                // PlayerHumanPlural and "5". The test uses threshold 3 on the any-human
                // consecutive stat and ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers at 1.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_14:
                    if (!isCompleted)
                    {
                        // Uses the reset-on-query helper with two pairs and no trailing stat; 509
                        // follows the bucket.
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_14, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 5225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("3"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                            StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1));
                    }
                    else
                    {
                        // Finished form with "3", PlayerHumanPlural, "5" and 509.
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_14, ChallengeImage.BackgroundBigGold02,
                           ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 5225,
                           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace),
                           new ContentString("3"), new ContentString(StringId.PlayerHumanPlural),
                           new ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
                    }
                   
                // Three human wins using SecondShotPassThrough. It has the highest numeric value
                // here, 5275, shared with G50_8, and 1009 after the bucket.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_38:
                    if (!isCompleted)
                    {
                        // The test counts any-human consecutive victories to 3 and
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough to 1 via
                        // TestStatAndResetStartingValueWhenQueried.
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_38, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5275,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                            new ContentString("3"), new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket,
                            1009, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                            StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));

                    }
                    else
                    {
                        // Finished form keeps the SecondShotPassThrough text and 1009, with four
                        // nulls.
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_38, ChallengeImage.BackgroundBigGold02,
                         ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5275,
                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace),
                         new ContentString("3"), new ContentString(StringId.PlayerHumanPlural),
                         new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket,
                         1009, null, null, null, null);
                    }


                    #endregion
                #region G53 Series
                // Handicap-with-modifier case: the two text arguments are the Sprouts modifier and
                // "2", followed by two nulls. TestStat pairs victories at 1 with
                // ConsecutiveMatchPlaysUsingSprouts at 1 and
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_13:
                    if (!isCompleted)
                    {
                        // The quest StringId is the plural handicapping form; the integer after
                        // the bucket is 509, as in the other Sprouts cases.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_13,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 5175,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts,
                            1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        // Finished form: Sprouts text, "2" and 509 kept, tracking arguments null.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_13,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 5175,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
                    }
                   
                // StaggeredBlockLock version of the _13 handicap case. It uses 5225, background
                // Platinum03 and 609, and the same HandicapLevel2or3 pair at 1.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_16:
                    if (!isCompleted)
                    {
                        // TestStat takes three pairs (victories, StaggeredBlockLock plays,
                        // handicap plays), each at 1, and no trailing reset stat.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_16, ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 5225,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609,
                            statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
                            1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        // Finished form with StaggeredBlockLock, "2" and 609.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_16, ChallengeImage.BackgroundBigGold02,
                     ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 5225,
                     StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                     new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                     new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609,
                     null, null, null, null);
                    }
                   
                // Adds the no-reset condition to the Sprouts handicap case. The text value becomes
                // "3", the handicap stat is ConsecutiveMatchPlaysUsingHandicapLevel3, and
                // PuzzleRaceResetsInSession trails the three pairs with no count.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_14:
                    if (!isCompleted)
                    {
                        // Stat pairs: victories 1, Sprouts plays 1, HandicapLevel3 plays 1. The
                        // numeric value is 5200 and 509 follows the bucket.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_14,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 5200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts,
                            1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        // Finished form for the Sprouts no-reset handicap case; its arguments span
                        // more lines but are in the same order.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_14, 
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold07,
                            ChallengeImage.ForegroundPuzzleRace, 5200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
                    }

                // StaggeredBlockLock counterpart of the _14 no-reset handicap case. It uses 5250,
                // background Platinum06 and 609, again with HandicapLevel3 and the trailing
                // PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_17:
                    if (!isCompleted)
                    {
                        // TestStat receives victories at 1, StaggeredBlockLock plays at 1,
                        // HandicapLevel3 plays at 1 and then the count-less reset stat.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_17,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 5250,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock,
                            1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        // Finished form with StaggeredBlockLock, "3" and 609, and four null
                        // tracking arguments.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_17,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundPuzzleRace, 5250,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("3"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
                    }
                    
                // Random-modifier handicap case: both text arguments are "2". The first matches
                // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers and the second matches the
                // HandicapLevel2or3 stat, with the same modifier-then-handicap order as the G53
                // modifier cases.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_1:
                    if (!isCompleted)
                    {
                        // TestStat takes three pairs each at 1. The numeric value is 5125 and 209
                        // follows the bucket.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_1,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 5125,
                         StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString("2"), new ContentString("2"), null, null,
                         ChallengeBucketId.PuzzleRaceBucket, 209,
                         statsGPuzzleRaceMatchVictories, noEnhancer,
                         StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                         TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers,
                         1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        // Finished form with "2", "2" and 209, then nulls.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_1,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 5125,
                             StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                            new ContentString("2"), new ContentString("2"), null, null,
                            ChallengeBucketId.PuzzleRaceBucket, 209,
                            null, null, null, null);
                    }
                    
                // Three-or-more random-modifier version of the _1 case: the text values are "3"
                // and "2", the stat is ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, the value
                // is 5200 and the integer is 309.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_4:
                    if (!isCompleted)
                    {
                        // Victories at 1, three-or-more random-modifier plays at 1 and
                        // HandicapLevel2or3 plays at 1, checked by TestStat with no trailing stat.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_4,
                      ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 5200,
                      StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                      new ContentString("3"), new ContentString("2"), null, null,
                      ChallengeBucketId.PuzzleRaceBucket, 309,
                      statsGPuzzleRaceMatchVictories, noEnhancer,
                      StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                      TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers,
                      1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        // Finished form for the last handled id, with "3", "2" and 309 kept.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_4,
                      ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 5200,
                      StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace),
                      new ContentString("3"), new ContentString("2"), null, null,
                      ChallengeBucketId.PuzzleRaceBucket, 309,
                      null, null, null, null);
                    }
                    #endregion
                #endregion
                #endregion
            }
            // Reached only when challengeId matches none of the labels above; the null result
            // means this method has no definition for that id.
            return null;

        }
    }
}
