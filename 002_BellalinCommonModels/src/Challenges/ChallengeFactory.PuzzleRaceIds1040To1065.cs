/*
 * Turns a puzzle-race ChallengeAndMedalId into a newly built Challenge, or null when the id has no
 * case here. GetChallenge24a switches on the id, and each case holds two constructor calls that
 * pass the same display data: three images, an integer, a text StringId, five ContentString slots,
 * the PuzzleRaceBucket and a second integer. isCompleted picks the call. An incomplete challenge
 * also receives statsGPuzzleRaceMatchVictories, noEnhancer, a starting value from
 * StartingValueFromStat, and a test from TestStat or TestStatAndResetStartingValueWhenQueried. A
 * completed one gets null in those four trailing positions.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a new Challenge on every matched id, with fresh ContentString objects each time.
        /// Nothing is cached or shared between calls, so two calls with the same arguments give
        /// separate objects built from identical values. isCompleted has one job: choosing which of
        /// the two constructor calls in the matched case runs.
        /// </summary>
        private static Challenge GetChallenge24a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // No case falls through, because each one ends in a return. C# rejects a repeated case
            // value, so each id can be mapped only once in this switch. The region names group
            // cases for reading only; they change neither matching nor order.
            switch (challengeId)
            {
                #region ChallengeId G53
                // Three stat pairs each carry a count of 1: the consecutive win stat, the
                // DoubleShot play stat and the HandicapLevel1or2or3 play stat. The Singular text
                // id fills only two content slots, PuzzleRace and the modifier, and leaves the
                // last three null.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_21:
                    // C# evaluates constructor arguments only when their return statement runs. So
                    // StartingValueFromStat and the test helper are called only on this incomplete
                    // path; the completed path below never calls them.
                    if (!isCompleted)
                    {
                        // Argument layout, traced here: id, three ChallengeImage values, 4800, the
                        // text StringId, five ContentString slots, the bucket, then 809. After
                        // that come statsGPuzzleRaceMatchVictories, noEnhancer, the starting value
                        // and the test. StartingValueFromStat and the first TestStat pair both
                        // name TotalMatchVictoriesConsecutivePuzzleRace. Every case in this method
                        // pairs them this way, so changing the counted win stat means editing both
                        // calls.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_21, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Matches the call above through 809, then passes null in the last four
                    // positions. A completed Challenge therefore carries no stats list, enhancer,
                    // starting value or test.
                    return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_21, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
                #endregion
                #region ChallengeId G030_G030Rm
                // The win count passed is 3, on
                // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace. The literal "3"
                // content string and the plural RobotHardPlural sit beside it in the text. Because
                // this first count is above 1, the case uses
                // TestStatAndResetStartingValueWhenQueried. Throughout this method, every case
                // whose first count is 2 or 3 uses that helper, and every case whose first count
                // is 1 uses TestStat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_7:
                    if (!isCompleted)
                    {
                        // The numeric content string is a literal, not formatted from the count
                        // argument. Raising the count from 3 to 4 would leave the text showing "3"
                        // unless the ContentString and the RobotHardPlural choice are edited as
                        // well.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_7, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129, null, null, null, null);
                // Has the same shape as _7, with a silver 07 small background and 209 after the
                // bucket. The modifier named in the text and the play stat in the test are
                // separate arguments, so each has to be changed on its own.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_19:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_19, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_19, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
                // Nightmare variant: "1" with the singular RobotNightmare, and a count of 1 on
                // TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, which sends the test
                // to TestStat. Both the starting value and the test read the Nightmare stat
                // instead of the HardBotOrHarder stat used by _7 and _19.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_30:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_30, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_30, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
                // Shares the text id, the Nightmare stat and the count of 1 with _30. It differs
                // in the silver 11 background, 4875, the RepeatedColorLock modifier and its play
                // stat, and 409.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_42:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_42, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 4875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_42, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 4875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
                // A count of 2 on the HardBotOrHarder stat selects
                // TestStatAndResetStartingValueWhenQueried, and "2" with RobotHardPlural sits
                // beside it in the text. The Sprouts play stat keeps a count of 1, and the small
                // background is gold rather than silver.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_53:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_53, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 4875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_53, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 4875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
                // Random-modifier form: the text id switches to the RandomModifier variant, and
                // the fourth content slot holds a number instead of a modifier name. Here "7"
                // pairs with ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, while the win stat
                // stays HardBotOrHarder with a count of 1.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_15:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_15, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_15, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotHard), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);
                // Traced: "1" and RobotNightmare sit beside a count of 1 on the Nightmare stat, so
                // TestStat is used. "2" sits beside
                // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers. Both strings are literals, so
                // the text and the test must be edited together.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
                // Same as _20 apart from "3" with the 3OrMoreRandomModifiers stat, a silver 05
                // small background, 4825 and 309.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 4825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 4825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
                #endregion
                #region ChallengeId G030
                // Medium-bot group: the starting value and the test both read
                // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace. A count of 2,
                // shown as "2" with RobotMediumPlural, selects
                // TestStatAndResetStartingValueWhenQueried. The ColumnFlip play stat is tested
                // with a count of 1.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_97:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_97, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_97, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
                // Same win stat and count of 2 as _97. Only the silver 03 background, 4825, the
                // SecondShotPassThrough modifier and play stat, and 1009 change.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_109:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_109, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 4825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_109, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 4825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
                // A single medium bot: "1", the singular RobotMedium and a count of 1, which moves
                // the test to TestStat. NoRepeatedColumns3 appears both as the displayed modifier
                // and in the play stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_120:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_120, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 4825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_120, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 4825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null);
                #endregion
                #region ChallengeId G031Rb
                // Human opponents with the RubberBanding text id. After the Wildcards pair, the
                // test takes a third pair: ConsecutiveMatchPlaysWithRubberBandingEnabled with 1. A
                // count of 3 on TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, shown as "3"
                // with PlayerHumanPlural, selects the reset-on-query helper.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_11:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_11, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_11, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
                #endregion
                #region ChallengeId G031Rb
                // Mirrors _11 with RepeatedColorLock in place of Wildcards, a copper 09 small
                // background and 409. It has its own region block, which has no effect on the
                // switch.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_15:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_15, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_15, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
                #endregion
                #region ChallengeId G031Rm
                // Humans with random modifiers: "3" and PlayerHumanPlural sit beside a count of 3,
                // and "2" sits beside the 2OrMoreRandomModifiers stat. Unlike the G031Rb cases, no
                // rubber-banding pair is passed, and the text id is the plain RandomModifier one.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("2"), null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
                // A single human win ("1", PlayerHuman, count 1, so TestStat), with "10" beside
                // the ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers stat. Uses a copper 08
                // background and 1009.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_32:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_32, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_32, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
                // Like _32, with "11" and ConsecutiveMatchPlaysUsing11RandomModifiers, a silver 02
                // small background and 1109.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_36:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_36, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_36, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null);
                #endregion
                #region ChallengeId G031
                // Plain modifier challenge against humans: three wins on the AnyHuman consecutive
                // stat with RowShift. There is no rubber-banding pair, which fits the
                // non-RubberBanding text id.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_26:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_26, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_26, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 4850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);
                #endregion
                #region ChallengeId G01Rb
                // Unlike the cases above, the win stat here has no Consecutive in its name: both
                // the starting value and the test read TotalMatchVictoriesOverAnyHumanPuzzleRace.
                // No modifier is shown, so the last two content slots are null. The integer after
                // the bucket is -1, kept in both branches. The test pairs a count of 3 with the
                // rubber-banding stat.
                case ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_2:
                    if (!isCompleted)
                    {
                        // Switches to the BackgroundBigSilver02 and rainbow small image set, as do
                        // G31Rb_1, G63_16 and G63Rm_21. Every other case here uses
                        // BackgroundBigGold01.
                        return new Challenge(ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_2, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    return new Challenge(ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_2, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
                #endregion
                #region ChallengeId G31Rb
                // The test ends with StatType.PuzzleRaceResetsInSession as a lone argument, with
                // no count after it, unlike every stat before it in the call. The NoResets text id
                // accompanies it. Two wins ("2", count 2) on the non-consecutive AnyHuman stat use
                // the reset-on-query helper, and -1 follows the bucket as in G01Rb_2.
                case ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 4750, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace), ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 4750, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, null, null);
                #endregion
                #region ChallengeId G63
                // The content slots run in a different order from the G030 cases: modifier name
                // first, then "2", with the Plural text id. The Singular G63 cases below pass null
                // in that slot. The test keeps a count of 1 on the consecutive win stat and uses
                // HandicapLevel2or3 rather than HandicapLevel1or2or3, followed by the lone
                // PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_16:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_16, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 4750, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_16, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 4750, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
                // Four-part test: consecutive win count 1, ColumnFlip play 1, handicap level
                // 1-to-3 play 1, then the lone PuzzleRaceResetsInSession. The Singular text sets
                // only the PuzzleRace and modifier content slots.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_24:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_24, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_24, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
                // Uses the same test layout as _24 with SecondShotPassThrough. The copper 11
                // background and 4800 differ, and 1009 follows the bucket.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_27:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_27, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_27, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 4800, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
                #endregion
                #region ChallengeId G63Rm
                // Random-modifier counterpart of the G63 cases: "9" in the text and
                // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers in the test, with the handicap
                // 1-to-3 pair and the lone reset stat appended. Uses the silver-and-rainbow image
                // set and 4725.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_21:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_21, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 4725, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("9"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_21, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 4725, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular, new ContentString(StringId.PuzzleRace), new ContentString("9"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
                #endregion
                #region ChallengeId G33
                // No resets and no handicap: the test holds the consecutive win pair, the
                // RepeatedColorLock pair and PuzzleRaceResetsInSession, three entries in all. The
                // text fills two content slots.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_6:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_6, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_6, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, null, null);
                #endregion
                #region ChallengeId G33Rm
                // As G33_6, but with "3" and the 3OrMoreRandomModifiers stat in place of the named
                // modifier. The content slots after "3" stay null, and 309 follows the bucket.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309, ChallengeFactory.statsGPuzzleRaceMatchVictories, ChallengeFactory.noEnhancer, ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), ChallengeFactory.TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_2, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 4775, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("3"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
                #endregion
                // Any id without a case here returns null rather than throwing, whatever the value
                // of isCompleted. A caller that uses the result without a null check will fail on
                // those ids.
                default:
                    return null;
            }
        }
    }
}
