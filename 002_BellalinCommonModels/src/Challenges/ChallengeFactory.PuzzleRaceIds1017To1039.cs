/*
 * Builds a Challenge for each of 23 puzzle-race challenge ids, each from a fixed set of literal
 * constructor arguments. GetChallenge23b switches on the id, and the isCompleted flag picks one of
 * two constructor forms. When the challenge is not completed, the Challenge also gets
 * progress-tracking data. That data comes from the statsGPuzzleRaceMatchVictories and noEnhancer
 * members of the enclosing ChallengeFactory class and from its StartingValueFromStat, TestStat and
 * TestStatAndResetStartingValueWhenQueried helpers. When it is completed, the Challenge gets only
 * display and bucket data. Ids not listed here yield null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Maps one id to its Challenge. When isCompleted is false it uses the long form, which
        /// adds four arguments: the match-victory stats group, noEnhancer, a starting value built
        /// from a stat, and a test built from stats and targets. When isCompleted is true it uses a
        /// 13-argument form that stops at the trailing number after the bucket. Within a case both
        /// forms pass the same first 13 arguments, so an edit to an image, the number after the
        /// foreground image, the quest text, a content string or the trailing number must be made
        /// in both returns.
        /// </summary>
        private static Challenge GetChallenge23b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both branches of its if/else, so nothing falls through and
            // the order of the labels does not change any result. A new case needs a return on
            // each path, or C# will not compile it.
            switch (challengeId)
            {            
                // Three consecutive wins over a medium or harder bot with staggered block lock.
                // The "3" in the text and the 3 passed to the test are separate literals, so
                // changing one does not change the other. In this method every test with a target
                // above 1 uses TestStatAndResetStartingValueWhenQueried, and every test with a
                // target of 1 uses TestStat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_63:
                    if (!isCompleted)
                    {
                        // The first argument of the test is the victory stat with its target,
                        // followed by the modifier stat with a target of 1. StartingValueFromStat
                        // receives the same victory stat, and the same pairing holds in every case
                        // of this switch.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_63, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    else
                    {
                        // The completed form repeats the display arguments and the trailing 609.
                        // It passes no stats group, enhancer, starting value or test, so no
                        // progress data is attached.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_63, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609);
                    }
                // Same shape as the bot case above. The opponent text is PlayerHumanPlural, both
                // the starting value and the test read the any-human victory stat, and the small
                // background is BackgroundSmallGold08.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_22:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_22, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_22, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609);
                    }
                // One win over a hard or harder bot with row shift. The count text is "1" and the
                // opponent is the singular RobotHard. Because the target is 1, plain TestStat is
                // used instead of the reset-on-query variant.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_74:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_74, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    else
                    {
                        // The completed form keeps the RowShift modifier string and the trailing
                        // 709 from the branch above.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_74, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709);
                    }
                // The fourth text argument is the literal "11", which lines up with the
                // ConsecutiveMatchPlaysUsing11RandomModifiers stat, instead of a modifier
                // StringId. This case also uses the RandomModifier quest string and 4625 in place
                // of the 4600 used by the fixed-modifier cases above.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_9:
                    if (!isCompleted)
                    {
                        // The trailing 1109 differs from the 609 and 709 of the earlier cases; it
                        // is repeated in the completed form below.
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_9, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_9, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109);
                    }
                // Same random-modifier shape against a hard bot. The fourth text argument is "6"
                // and the stat is ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, so the
                // modifier count appears both in the text and in the stat name. The small
                // background moves to BackgroundSmallPlatinum01.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_14:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_14, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_14, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609);
                    }
                // No-resets challenge: one win over a nightmare bot. The fourth and fifth text
                // arguments are null because this quest string takes no modifier, and the trailing
                // number is -1.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_8:
                    if (!isCompleted)
                    {
                        // TestStat gets only three arguments: the nightmare victory stat, target
                        // 1, and PuzzleRaceResetsInSession with no target after it. Every
                        // no-resets case in this method ends its test with that bare reset stat.
                        return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_8, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        // The -1 trailing value is carried into the completed form as well, so
                        // both forms of this case agree.
                        return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_8, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);
                    }
                // Handicap challenge: three consecutive wins over medium or harder bots. The
                // second text argument "3" is the win count. The fourth text argument, also "3",
                // matches ConsecutiveMatchPlaysUsingHandicapLevel3. The target of 3 selects the
                // reset-on-query test.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_6:
                    if (!isCompleted)
                    {
                        // The plural handicap quest string takes a level in its fourth slot, where
                        // the modifier cases above put a modifier StringId.
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_6, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_6, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1);
                    }
                // Two wins over humans with column flip. The text "2" matches the target 2, and a
                // target above 1 again selects TestStatAndResetStartingValueWhenQueried.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_33:
                    if (!isCompleted)
                    {
                        // The starting value and the test both use
                        // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, so the count is of
                        // wins against humans only.
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_33, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_33, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909);
                    }
                // Any win with wildcards and no resets. This quest string takes the modifier
                // StringId as its second text argument instead of a count, so the last three text
                // slots are null. The stat is the general
                // TotalMatchVictoriesConsecutivePuzzleRace, with no opponent filter.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_4:
                    if (!isCompleted)
                    {
                        // The test has three parts: victories with target 1, wildcard plays with
                        // target 1, then the bare PuzzleRaceResetsInSession stat.
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 4675, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 4675, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309);
                    }
                // Human counterpart of the bot handicap case. It has the same "3" win count, the
                // same level-3 handicap text and stat, and the same -1 trailing number, but the
                // opponent is PlayerHumanPlural and it uses the any-human victory stat.
                case ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_2, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_2, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1);
                    }
                // Modifier plus handicap. The second text argument is the shot-blockers StringId
                // and the third is "2", which pairs with
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3. After the victory pair, TestStat
                // takes two stat/target pairs and no reset stat.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_1:
                    if (!isCompleted)
                    {
                        // The trailing 129 is the smallest positive trailing value in this switch;
                        // it is kept identical in the completed form.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_1, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 129,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_1, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierShotBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 129);
                    }
                // One win over a hard bot with double shot. It follows the row-shift hard-bot case
                // but has its own background, 4700 in place of 4600, the double-shot string and
                // stat, and a trailing number of 809.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_86:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_86, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_86, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809);
                    }
                // Modifier plus level 2-or-3 handicap, with the same argument layout as the
                // shot-blockers case. It uses the first rainbow small background and a trailing
                // number of 209.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209);
                    }
                // Random modifiers with no resets. Only two text arguments are given, and "2"
                // matches ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_0:
                    if (!isCompleted)
                    {
                        // The test chains the general victory stat with target 1, the two-or-more
                        // modifier stat with target 1, and then the bare reset stat.
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_0, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_0, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209);
                    }
                // Two wins over humans with second-shot pass-through. Target 2 again uses the
                // reset-on-query test, and the trailing number is 1009.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_37:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_37, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_37, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009);
                    }
                // Singular handicap form: no level text is passed, and the test uses
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. In this method every singular
                // handicap string pairs with that 1or2or3 stat. Every plural one passes a level
                // text of "3" or "2" that matches a Level3 or Level2or3 stat.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_18:
                    if (!isCompleted)
                    {
                        // The second text argument is the row-shift StringId; the remaining text
                        // slots are null because the singular string takes no level.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_18, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_18, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709);
                    }
                // Two wins over humans with at least seven random modifiers. "7" fills the
                // modifier slot and matches ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, and
                // target 2 selects the reset-on-query test.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_21:
                    if (!isCompleted)
                    {
                        // This is the only case here with 4725 after the foreground image.
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_21, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_21, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709);
                    }
                // Random modifiers with the singular handicap form. "4" is the modifier count,
                // there is no level text, and the handicap stat is the 1or2or3 one. It uses
                // BackgroundSmallPlatinum02 and 4625.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_6:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_6, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_6, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 4625, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString("4"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409);
                    }
                // Same as the previous case, except for "5" with
                // ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, BackgroundSmallPlatinum05,
                // 4650, and a trailing number of 509.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_9:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_9, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_9, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString("5"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 509);
                    }
                // Modifier, level-3 handicap and no resets together. The plural no-resets string
                // takes the toggling-blockers StringId and "3".
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_5:
                    if (!isCompleted)
                    {
                        // TestStat receives seven arguments: three stat/target pairs (victories,
                        // modifier plays, handicap-level-3 plays), then the bare reset stat.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_5, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_5, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 4650, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 209);
                    }
                // Same seven-argument test as the case above, but with sprouts and a level 2-or-3
                // handicap, so the level text is "2" instead of "3".
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_13:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_13, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_13, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSprouts), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 509);
                    }
                // Random-modifier, handicap and no-resets case. "3" is the modifier count and "2"
                // is the handicap level, in that order, matching the 3OrMore modifier stat and the
                // Level2or3 handicap stat.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_4:
                    if (!isCompleted)
                    {
                        // It uses BackgroundSmallGold09 and 4600, values otherwise seen only in
                        // the early fixed-modifier cases.
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_4, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPuzzleRace, 4600, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 309);
                    }
                // Singular no-resets form. Only the modifier count "8" is passed, with no level
                // text. The test pairs the 8OrMore modifier stat with the 1or2or3 handicap stat
                // and ends with the bare reset stat.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_18:
                    if (!isCompleted)
                    {
                        // The trailing 809 and BackgroundSmallRainbow04 are repeated unchanged in
                        // the completed form below.
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_18, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString("8"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809,
                            statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_18, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 4700, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
                            new ContentString(StringId.PuzzleRace), new ContentString("8"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809);
                    }
            }
            // Reached only when the id matches none of the 23 cases above. The caller gets null
            // rather than an exception, so the result needs a null check before use.
            return null;
        }
    }
}
