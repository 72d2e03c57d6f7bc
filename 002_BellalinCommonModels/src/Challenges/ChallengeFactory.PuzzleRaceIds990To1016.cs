/*
 * Builds the Challenge object for each Puzzle Race match-victory challenge id that this part of
 * the partial ChallengeFactory class handles. GetChallenge23a switches on the id, and each case
 * makes one of two constructor calls. The completed form carries only display data: three images,
 * an integer, a quest string id, five content-string slots, the bucket and a trailing integer. The
 * in-progress form repeats that display data and adds the stat group, noEnhancer, a starting value
 * read from a stat, and a test built by TestStat or TestStatAndResetStartingValueWhenQueried. Any
 * id the switch does not list falls through to a null result. The helpers and the shared members
 * statsGPuzzleRaceMatchVictories and noEnhancer come from other parts of ChallengeFactory.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a newly constructed Challenge for a listed id, or null for any other id.
        /// isCompleted only selects which constructor overload is called. The display arguments of
        /// the two branches of a case must therefore be edited together; otherwise the completed
        /// and in-progress objects for one id would carry different values. Every case here uses
        /// BackgroundBigSilver02, ForegroundPuzzleRace, PuzzleRaceBucket and StringId.PuzzleRace as
        /// its first content string. Every in-progress form passes statsGPuzzleRaceMatchVictories
        /// and noEnhancer.
        /// </summary>
        private static Challenge GetChallenge23a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each case returns from both of its branches, so no case falls through into the next
            // one; a new id needs its own case with both returns. In every case in this switch,
            // StartingValueFromStat reads the same stat that is the first argument of the test. A
            // first threshold of 1 always goes with TestStat, and a first threshold of 2 or 3
            // always goes with TestStatAndResetStartingValueWhenQueried.
            switch (challengeId)
            {
                // Win against a hard bot with the staggered block lock modifier. The content slots
                // hold the mode, the count "1", the singular RobotHard string and the modifier
                // string, with the fifth slot null.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_62:
                    {
                        // The completed branch skips the tracking arguments entirely, so a
                        // finished challenge is built without a stat group, starting value or
                        // test.
                        if (isCompleted)
                        {
                            // Display-only form. The integer 4475 after the foreground and the
                            // trailing 609 after the bucket must match the in-progress form below.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_62,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper05,
                                    ChallengeImage.ForegroundPuzzleRace, 4475,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                    new ContentString(StringId.RobotHard),
                                    new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 609);
                        }

                        // The test needs 1 on the hard-bot-or-harder consecutive victory stat and
                        // 1 on consecutive plays using staggered block lock. The displayed "1"
                        // matches the first threshold, and because that threshold is 1 this case
                        // uses plain TestStat.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_62,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper05,
                                ChallengeImage.ForegroundPuzzleRace, 4475,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                new ContentString(StringId.RobotHard),
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null,
                                ChallengeBucketId.PuzzleRaceBucket, 609,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                // Win any match using random modifiers. The quest string id has no opponent, so
                // only the mode and "11" fill the content slots and the last three slots are null.
                case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_9:
                    {
                        if (isCompleted)
                        {
                            // Uses BackgroundSmallCopper06 with 4475 and trailing 1109, all
                            // repeated in the in-progress branch.
                            return
                                new Challenge(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_9,
                                    ChallengeImage.BackgroundBigSilver02,
                                    ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace,
                                    4475,
                                    StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("11"),
                                    null, null,
                                    null, ChallengeBucketId.PuzzleRaceBucket, 1109);
                        }
                        // The first threshold is 1 on the all-opponents consecutive victory stat,
                        // paired with 1 on ConsecutiveMatchPlaysUsing11RandomModifiers. The
                        // displayed "11" therefore corresponds to the second stat's name rather
                        // than to any threshold value passed here.
                        return
                            new Challenge(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_9,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 4475,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("11"),
                                null, null,
                                null, ChallengeBucketId.PuzzleRaceBucket, 1109,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
                    }
                // Win two matches against medium bots with the row shift modifier. The plural
                // RobotMediumPlural string goes with the count "2".
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_73:
                    {
                        if (isCompleted)
                        {
                            // The trailing 709 and the 4475 value are repeated below; only the
                            // small background BackgroundSmallCopper07 tells this case's art apart
                            // from its neighbours.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_73,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper07,
                                    ChallengeImage.ForegroundPuzzleRace, 4475,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                    new ContentString(StringId.RobotMediumPlural),
                                    new ContentString(StringId.ConfigurationModifierRowShift), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 709);
                        }

                        // The threshold of 2 on the medium-bot-or-harder consecutive stat matches
                        // the displayed "2". Because it is above 1,
                        // TestStatAndResetStartingValueWhenQueried is used instead of TestStat.
                        // Row shift must also reach 1 on its consecutive-plays stat.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_73,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 4475,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierRowShift), null,
                                ChallengeBucketId.PuzzleRaceBucket, 709,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2,
                                    StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                // Win two matches against medium bots with the double shot modifier. The integer
                // after the foreground rises to 4500 here.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_85:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallCopper10 and trailing 809.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_85,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper10,
                                    ChallengeImage.ForegroundPuzzleRace, 4500,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                    new ContentString(StringId.RobotMediumPlural),
                                    new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 809);
                        }
                        // Same stat pair shape as the row shift case: 2 on the
                        // medium-bot-or-harder consecutive stat via the reset variant, plus 1 on
                        // ConsecutiveMatchPlaysUsingDoubleShot.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_85,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper10,
                                ChallengeImage.ForegroundPuzzleRace, 4500,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                                ChallengeBucketId.PuzzleRaceBucket, 809,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2,
                                    StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                // Win once against a medium bot with column flip. The singular RobotMedium string
                // goes with the count "1".
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_96:
                    {
                        if (isCompleted)
                        {
                            // The trailing 909 and 4500 must stay equal in both branches.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_96,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper11,
                                    ChallengeImage.ForegroundPuzzleRace, 4500,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                    new ContentString(StringId.RobotMedium),
                                    new ContentString(StringId.ConfigurationModifierColumnFlip), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 909);
                        }
                        // With a first threshold of 1 this case uses TestStat. It reads the
                        // medium-bot-or-harder consecutive stat at 1 and
                        // ConsecutiveMatchPlaysUsingColumnFlip at 1.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_96,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper11,
                                ChallengeImage.ForegroundPuzzleRace, 4500,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                new ContentString(StringId.RobotMedium),
                                new ContentString(StringId.ConfigurationModifierColumnFlip), null,
                                ChallengeBucketId.PuzzleRaceBucket, 909,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                // Win once against a medium bot with the second-shot pass-through modifier. This
                // is the first case in the switch with a silver small background.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_108:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallSilver03, 4500 and trailing
                            // 1009.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_108,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver03,
                                    ChallengeImage.ForegroundPuzzleRace, 4500,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                    new ContentString(StringId.RobotMedium),
                                    new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 1009);
                        }
                        // TestStat with 1 on the medium-bot-or-harder consecutive stat and 1 on
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough. The starting value is
                        // read from the first of these stats.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_108,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver03,
                                ChallengeImage.ForegroundPuzzleRace, 4500,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                new ContentString(StringId.RobotMedium),
                                new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null,
                                ChallengeBucketId.PuzzleRaceBucket, 1009,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                // Win once against a nightmare bot with shot blockers. This case and the next are
                // the only ones here that read the nightmare-bot consecutive victory stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_6:
                    {
                        if (isCompleted)
                        {
                            // 4525 is passed on the same line as the quest string id. The trailing
                            // value is 129, repeated in the in-progress branch.
                            return
                                new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_6,
                                    ChallengeImage.BackgroundBigSilver02,
                                    ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace,
                                    4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                    new ContentString(StringId.RobotNightmare),
                                    new ContentString(StringId.ConfigurationModifierShotBlockers), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 129);
                        }
                        // TestStat needs 1 on
                        // TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace and 1 on
                        // ConsecutiveMatchPlaysUsingShotBlockers. The starting value comes from
                        // the nightmare stat.
                        return
                            new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_6,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace,
                                4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                new ContentString(StringId.RobotNightmare),
                                new ContentString(StringId.ConfigurationModifierShotBlockers), null,
                                ChallengeBucketId.PuzzleRaceBucket, 129,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                    1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));
                    }
                // Win once against a nightmare bot; the displayed modifier string is
                // ConfigurationModifierTogglingBlockers.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_18:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallSilver07, 4525 and trailing
                            // 209.
                            return
                                new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_18,
                                    ChallengeImage.BackgroundBigSilver02,
                                    ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace,
                                    4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                    new ContentString(StringId.RobotNightmare),
                                    new ContentString(StringId.ConfigurationModifierTogglingBlockers), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 209);
                        }
                        // TestStat needs 1 on the nightmare-bot consecutive victory stat and 1 on
                        // ConsecutiveMatchPlaysUsingFloatingBlockers. It has the same shape as the
                        // shot blockers case above.
                        return
                            new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_18,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace,
                                4525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                new ContentString(StringId.RobotNightmare),
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers), null,
                                ChallengeBucketId.PuzzleRaceBucket, 209,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                    1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    }
                // Win two matches against hard bots with wildcards. RobotHardPlural goes with the
                // count "2", and the value after the foreground becomes 4550.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_29:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallSilver09 and trailing 309.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_29,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver09,
                                    ChallengeImage.ForegroundPuzzleRace, 4550,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                    new ContentString(StringId.RobotHardPlural),
                                    new ContentString(StringId.ConfigurationModifierWildcards), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 309);
                        }
                        // The threshold of 2 on the hard-bot-or-harder consecutive stat selects
                        // TestStatAndResetStartingValueWhenQueried.
                        // ConsecutiveMatchPlaysUsingWildcards must reach 1.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_29,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver09,
                                ChallengeImage.ForegroundPuzzleRace, 4550,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierWildcards), null,
                                ChallengeBucketId.PuzzleRaceBucket, 309,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2,
                                    StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                    }
                // Win two matches against hard bots with repeated color lock, at the same 4550
                // value as the wildcards case.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_41:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallSilver10 and trailing 409.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_41,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver10,
                                    ChallengeImage.ForegroundPuzzleRace, 4550,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                    new ContentString(StringId.RobotHardPlural),
                                    new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 409);
                        }
                        // Reset variant with 2 on the hard-bot-or-harder consecutive stat and 1 on
                        // ConsecutiveMatchPlaysUsingRepeatedColorLock.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_41,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver10,
                                ChallengeImage.ForegroundPuzzleRace, 4550,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null,
                                ChallengeBucketId.PuzzleRaceBucket, 409,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2,
                                    StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                    }
                // Win three matches against medium bots with sprouts. This is the first case with
                // a gold small background, and it passes 4575.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_51:
                    {
                        if (isCompleted)
                        {
                            // Display-only form; the trailing 509 is repeated below.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_51,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold01,
                                    ChallengeImage.ForegroundPuzzleRace, 4575,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                    new ContentString(StringId.RobotMediumPlural),
                                    new ContentString(StringId.ConfigurationModifierSprouts), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 509);
                        }
                        // The threshold of 3 on the medium-bot-or-harder consecutive stat matches
                        // the displayed "3" and uses the reset variant.
                        // ConsecutiveMatchPlaysUsingSprouts must reach 1.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_51,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold01,
                                ChallengeImage.ForegroundPuzzleRace, 4575,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierSprouts), null,
                                ChallengeBucketId.PuzzleRaceBucket, 509,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                    }
                // Win a match using a modifier without resets. The modifier string sits in the
                // second content slot and no count is given, so slots three to five are null.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_2:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallCopper03, 4450 and trailing
                            // 209.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_2,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper03,
                                    ChallengeImage.ForegroundPuzzleRace, 4450,
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                    new ContentString(StringId.PuzzleRace),
                                    new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null,
                                    null,
                                    ChallengeBucketId.PuzzleRaceBucket, 209);
                        }
                        // TestStat needs 1 on the all-opponents consecutive victory stat and 1 on
                        // ConsecutiveMatchPlaysUsingFloatingBlockers. PuzzleRaceResetsInSession is
                        // passed last with no threshold; in this switch that stat appears only in
                        // cases whose quest strings mention no resets.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_2,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper03,
                                ChallengeImage.ForegroundPuzzleRace, 4450,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket, 209,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                    StatType.PuzzleRaceResetsInSession));
                    }
                // Win with random modifiers while handicapped. The quest string id is the Singular
                // variant, and the only count shown is "3".
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_3:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallSilver02, 4500 and trailing
                            // 309.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_3,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver02,
                                    ChallengeImage.ForegroundPuzzleRace, 4500,
                                    StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                                    new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null,
                                    null,
                                    ChallengeBucketId.PuzzleRaceBucket, 309);
                        }
                        // The first threshold is 1, so TestStat is used even though "3" is
                        // displayed. The "3" lines up with the name
                        // ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, and a third pair
                        // requires 1 on ConsecutiveMatchPlaysUsingHandicapLevel1or2or3.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_3,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver02,
                                ChallengeImage.ForegroundPuzzleRace, 4500,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                                new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket, 309,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                // Win three matches against hard bots while handicapped. The quest string id is
                // the Singular handicapping variant, and the modifier slot is null because no
                // modifier is required.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_5:
                    {
                        if (isCompleted)
                        {
                            // The trailing integer here is -1 instead of the positive values most
                            // cases pass. It is repeated in the in-progress branch.
                            return
                                new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_5,
                                    ChallengeImage.BackgroundBigSilver02,
                                    ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace,
                                    4500,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                                    new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                    new ContentString(StringId.RobotHardPlural), null, null,
                                    ChallengeBucketId.PuzzleRaceBucket, -1);
                        }

                        // Reset variant with 3 on the hard-bot-or-harder consecutive stat,
                        // matching the displayed "3".
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 must reach 1.
                        return
                            new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_5,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace,
                                4500,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                                new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                new ContentString(StringId.RobotHardPlural), null, null,
                                ChallengeBucketId.PuzzleRaceBucket, -1,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                // Win while handicapped without resets, using the Plural quest string with the
                // count "3". No opponent or modifier slot is filled.
                case ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_2:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallSilver01, 4500 and a trailing
                            // -1, as in the previous case.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_2,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver01,
                                    ChallengeImage.ForegroundPuzzleRace, 4500,
                                    StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsPlural,
                                    new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null,
                                    null,
                                    ChallengeBucketId.PuzzleRaceBucket, -1);
                        }

                        // TestStat needs 1 on the all-opponents consecutive victory stat and 1 on
                        // ConsecutiveMatchPlaysUsingHandicapLevel3, which lines up with the
                        // displayed "3". It ends with PuzzleRaceResetsInSession, which has no
                        // threshold.
                        return
                            new Challenge(ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_2,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver01,
                                ChallengeImage.ForegroundPuzzleRace, 4500,
                                StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket, -1,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                    StatType.PuzzleRaceResetsInSession));
                    }
                // Win with random modifiers while handicapped and without resets. Two "2" counts
                // fill the second and third content slots.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_1:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallSilver04, 4525 and trailing
                            // 209.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_1,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver04,
                                    ChallengeImage.ForegroundPuzzleRace, 4525,
                                    StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                                    new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                    new ContentString("2"), null, null,
                                    ChallengeBucketId.PuzzleRaceBucket, 209);
                        }

                        // The first threshold is 1, so TestStat is used. The two displayed "2"
                        // values line up with the names
                        // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3, each at 1.
                        // PuzzleRaceResetsInSession closes the argument list without a count.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_1,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver04,
                                ChallengeImage.ForegroundPuzzleRace, 4525,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                new ContentString("2"), null, null,
                                ChallengeBucketId.PuzzleRaceBucket, 209,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1,
                                    StatType.PuzzleRaceResetsInSession));
                    }
                // Win two matches against human players with random modifiers. PlayerHumanPlural
                // fills the opponent slot and "6" fills the fourth slot.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_17:
                    {
                        if (isCompleted)
                        {
                            // The value after the foreground is 4600 and the trailing value is
                            // 609; both are repeated below.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_17,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold05,
                                    ChallengeImage.ForegroundPuzzleRace, 4600,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                    new ContentString(StringId.PlayerHumanPlural), new ContentString("6"), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 609);
                        }

                        // Reset variant with 2 on
                        // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, matching the
                        // displayed "2". ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers must
                        // reach 1, which lines up with the "6".
                        return
                            new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_17,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold05,
                                ChallengeImage.ForegroundPuzzleRace, 4600,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                new ContentString(StringId.PlayerHumanPlural), new ContentString("6"), null,
                                ChallengeBucketId.PuzzleRaceBucket, 609,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2,
                                    StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1));
                    }
                // Win three matches against human players with sprouts. The same modifier is used
                // against medium bots in an earlier case, but this case reads the any-human stat.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_18:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallSilver05, 4525 and trailing
                            // 509.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_18,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver05,
                                    ChallengeImage.ForegroundPuzzleRace, 4525,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                    new ContentString(StringId.PlayerHumanPlural),
                                    new ContentString(StringId.ConfigurationModifierSprouts), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 509);
                        }

                        // Reset variant with 3 on the any-human consecutive victory stat and 1 on
                        // ConsecutiveMatchPlaysUsingSprouts.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_18,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver05,
                                ChallengeImage.ForegroundPuzzleRace, 4525,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierSprouts), null,
                                ChallengeBucketId.PuzzleRaceBucket, 509,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                    }
                // Win once against a medium bot using random modifiers. RobotMedium fills the
                // opponent slot and "10" fills the fourth slot.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_8:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallSilver11, 4550 and trailing
                            // 1009.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_8,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver11,
                                    ChallengeImage.ForegroundPuzzleRace, 4550,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                    new ContentString(StringId.RobotMedium), new ContentString("10"), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 1009);
                        }

                        // TestStat needs 1 on the medium-bot-or-harder consecutive stat and 1 on
                        // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers. The displayed "10"
                        // lines up with that second stat's name.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_8,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver11,
                                ChallengeImage.ForegroundPuzzleRace, 4550,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                new ContentString(StringId.RobotMedium), new ContentString("10"), null,
                                ChallengeBucketId.PuzzleRaceBucket, 1009,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1));
                    }
                // Win once against a human player using random modifiers. The singular PlayerHuman
                // string goes with "1", and "9" fills the fourth slot.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_28:
                    {
                        if (isCompleted)
                        {
                            // The value 4425 here is the lowest passed after the foreground in
                            // this switch. The trailing value is 909.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_28,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper01,
                                    ChallengeImage.ForegroundPuzzleRace, 4425,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                    new ContentString(StringId.PlayerHuman), new ContentString("9"), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 909);
                        }

                        // TestStat needs 1 on the any-human consecutive victory stat and 1 on
                        // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_28,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper01,
                                ChallengeImage.ForegroundPuzzleRace, 4425,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                new ContentString(StringId.PlayerHuman), new ContentString("9"), null,
                                ChallengeBucketId.PuzzleRaceBucket, 909,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1));
                    }
                // Win two matches against human players with double shot.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_29:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallCopper02, 4450 and trailing
                            // 809. The trailing value is the same as in the double shot case
                            // against medium bots.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_29,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper02,
                                    ChallengeImage.ForegroundPuzzleRace, 4450,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                    new ContentString(StringId.PlayerHumanPlural),
                                    new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 809);
                        }

                        // Reset variant with 2 on the any-human consecutive victory stat and 1 on
                        // ConsecutiveMatchPlaysUsingDoubleShot.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_29,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper02,
                                ChallengeImage.ForegroundPuzzleRace, 4450,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("2"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                                ChallengeBucketId.PuzzleRaceBucket, 809,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2,
                                    StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                // Win once against a human player with the ConfigurationModifierNoRepeatedColumns3
                // modifier.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_40:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallCopper08, 4475 and trailing
                            // 1109.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_40,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper08,
                                    ChallengeImage.ForegroundPuzzleRace, 4475,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                    new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                    new ContentString(StringId.PlayerHuman),
                                    new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 1109);
                        }

                        // TestStat needs 1 on the any-human consecutive victory stat and 1 on
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_40,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper08,
                                ChallengeImage.ForegroundPuzzleRace, 4475,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace), new ContentString("1"),
                                new ContentString(StringId.PlayerHuman),
                                new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                                ChallengeBucketId.PuzzleRaceBucket, 1109,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                // Win using a modifier while handicapped and without resets, using the Singular
                // quest string. The modifier sits in the second slot and the last three slots are
                // null.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_21:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallCopper04, 4450 and trailing
                            // 809.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_21,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper04,
                                    ChallengeImage.ForegroundPuzzleRace, 4450,
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
                                    new ContentString(StringId.PuzzleRace),
                                    new ContentString(StringId.ConfigurationModifierDoubleShot), null, null,
                                    null,
                                    ChallengeBucketId.PuzzleRaceBucket, 809);
                        }

                        // TestStat needs 1 on the all-opponents consecutive victory stat, 1 on
                        // ConsecutiveMatchPlaysUsingDoubleShot and 1 on
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3.
                        // PuzzleRaceResetsInSession is passed last without a threshold.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_21,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper04,
                                ChallengeImage.ForegroundPuzzleRace, 4450,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString(StringId.ConfigurationModifierDoubleShot), null, null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket, 809,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1,
                                    StatType.PuzzleRaceResetsInSession));
                    }
                // The Plural no-resets handicapping variant. The modifier is in the second slot,
                // and "3" moves to the third slot, after the modifier rather than before it.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_2:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallGold02, 4575 and trailing 129.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_2,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold02,
                                    ChallengeImage.ForegroundPuzzleRace, 4575,
                                    StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                    new ContentString(StringId.PuzzleRace),
                                    new ContentString(StringId.ConfigurationModifierShotBlockers),
                                    new ContentString("3"), null, null,
                                    ChallengeBucketId.PuzzleRaceBucket, 129);
                        }

                        // Despite the Plural string and the "3", the first threshold is 1, so
                        // TestStat is used. The "3" lines up with
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 rather than with a victory
                        // count, and shot blockers and handicap level 3 each need 1 before the
                        // trailing resets stat.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_2,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold02,
                                ChallengeImage.ForegroundPuzzleRace, 4575,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString(StringId.ConfigurationModifierShotBlockers),
                                new ContentString("3"), null, null,
                                ChallengeBucketId.PuzzleRaceBucket, 129,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1,
                                    StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1,
                                    StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,
                                    StatType.PuzzleRaceResetsInSession));
                    }
                // Win three matches against medium bots with shot blockers and rubber banding. The
                // quest string id is the RubberBanding variant, and the text needs no extra slot
                // for it.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_4:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallGold04, 4600 and trailing 129.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_4,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold04,
                                    ChallengeImage.ForegroundPuzzleRace, 4600,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                    new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                    new ContentString(StringId.RobotMediumPlural),
                                    new ContentString(StringId.ConfigurationModifierShotBlockers), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 129);
                        }

                        // Reset variant with 3 on the medium-bot-or-harder consecutive stat. It is
                        // followed by two pairs, 1 on ConsecutiveMatchPlaysUsingShotBlockers and 1
                        // on ConsecutiveMatchPlaysWithRubberBandingEnabled, so the reset variant
                        // takes more than one extra stat pair.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_4,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold04,
                                ChallengeImage.ForegroundPuzzleRace, 4600,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierShotBlockers), null,
                                ChallengeBucketId.PuzzleRaceBucket, 129,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                                    3,
                                    StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1,
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                // Rubber-banding win of three matches against medium bots; the displayed modifier
                // is ConfigurationModifierTogglingBlockers.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_16:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallGold06, 4600 and trailing 209.
                            return
                                new Challenge(
                                    ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_16,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold06,
                                    ChallengeImage.ForegroundPuzzleRace, 4600,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                    new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                    new ContentString(StringId.RobotMediumPlural),
                                    new ContentString(StringId.ConfigurationModifierTogglingBlockers), null,
                                    ChallengeBucketId.PuzzleRaceBucket, 209);
                        }

                        // Reset variant with 3 on the medium-bot-or-harder consecutive stat, 1 on
                        // ConsecutiveMatchPlaysUsingFloatingBlockers and 1 on
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled.
                        return
                            new Challenge(
                                ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_16,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold06,
                                ChallengeImage.ForegroundPuzzleRace, 4600,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers), null,
                                ChallengeBucketId.PuzzleRaceBucket, 209,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3,
                                    StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                                    StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                // Win three matches against hard bots with no modifier. The plain
                // QuestMultiplayerMatchVictoryOverPlayer string uses only three content slots.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_9:
                    {
                        if (isCompleted)
                        {
                            // Display-only form with BackgroundSmallGold03 and 4575. Its trailing
                            // value is -1, like the two handicapping cases above.
                            return
                                new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_9,
                                    ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold03,
                                    ChallengeImage.ForegroundPuzzleRace, 4575,
                                    StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                    new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                    new ContentString(StringId.RobotHardPlural), null, null,
                                    ChallengeBucketId.PuzzleRaceBucket, -1);
                        }

                        // This is the only case here that reads
                        // TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, whose name lacks
                        // "Consecutive", for both the starting value and the test. The reset
                        // variant gets just the one threshold of 3 and no second stat pair.
                        return
                            new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_9,
                                ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold03,
                                ChallengeImage.ForegroundPuzzleRace, 4575,
                                StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                new ContentString(StringId.PuzzleRace), new ContentString("3"),
                                new ContentString(StringId.RobotHardPlural), null, null,
                                ChallengeBucketId.PuzzleRaceBucket, -1,
                                statsGPuzzleRaceMatchVictories, noEnhancer,
                                StartingValueFromStat(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(
                                    StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 3));
                    }
            }

            // Reached only when challengeId matches none of the cases, so callers of this method
            // receive null for every id this part does not list.
            return null;
        }
    }
}
