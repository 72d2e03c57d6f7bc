/*
 * Builds one Challenge object for each of a fixed set of puzzle-race challenge ids, with a
 * separate construction for ids whose challenge is already completed. When isCompleted is false
 * the constructor gets thirteen display arguments followed by four more: the shared
 * statsGPuzzleRaceMatchVictories, noEnhancer, a starting value read from one StatType, and a test
 * over that same StatType plus any extra stat conditions. When isCompleted is true only the
 * thirteen display arguments are passed. Checked case by case, every threshold of 1 goes through
 * TestStat and every larger threshold through TestStatAndResetStartingValueWhenQueried. An id with
 * no matching case yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
        /// <summary>
        /// Creates a new Challenge on every call; nothing is cached or shared between calls apart
        /// from the static statsGPuzzleRaceMatchVictories and noEnhancer values passed into open
        /// challenges. In every case the two branches pass identical values for id, the three
        /// images, the number after them, the string id, the four content slots, the null, the
        /// bucket and the trailing number. An edit to one branch must be copied to its twin, or the
        /// same challenge would be built with different values depending only on whether it is
        /// completed.
        /// </summary>
        private static Challenge GetChallenge22b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each case body sits in its own braces, so each branch has its own scope and the
            // local named challenge can be declared again in every case without a name clash.
            // Every branch ends in a return, so no case falls through, and control only leaves the
            // switch for ids that match none of the labels. Values shared by all twenty-four cases
            // are BackgroundBigSilver01, ForegroundPuzzleRace, StringId.PuzzleRace as the first
            // content string and ChallengeBucketId.PuzzleRaceBucket.
            switch (challengeId)
            {
                // Two wins against RobotHardPlural opponents with
                // ConfigurationModifierTogglingBlockers. The content string "2" and the threshold
                // 2 in the test are kept equal here, as in every case that shows a count of
                // opponents. Changing the count means editing the string in both branches and the
                // number inside the test.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_17:
                    {
                        // Only this branch supplies the stats source, enhancer, starting value and
                        // test; the else branch builds the same challenge without those four
                        // arguments.
                        if (!isCompleted)
                        {
                            // The starting value is read from
                            // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, the
                            // same StatType the test checks first. Because the threshold is 2
                            // rather than 1, the reset variant of the test is used. The second
                            // stat/threshold pair is ConsecutiveMatchPlaysUsingFloatingBlockers
                            // with 1. The Rb_7 case pairs the same TogglingBlockers string with
                            // this stat and the same trailing 209.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_17,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum07,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                209,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed form: the thirteen leading arguments repeat the open
                            // branch exactly, ending at the bucket and 209, and the four trailing
                            // arguments are left out.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_17,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum07,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                209);
                            return challenge;
                        }
                    }

                // Same shape as the _17 case, with ConfigurationModifierShotBlockers instead. It
                // also differs in the small image BackgroundSmallGold11, the value 4250 and the
                // trailing number 129. The count "2" again matches the threshold 2 in the test.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_5:
                    {
                        if (!isCompleted)
                        {
                            // A threshold of 2 selects TestStatAndResetStartingValueWhenQueried.
                            // The test gets two stat/threshold pairs:
                            // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace with 2
                            // and ConsecutiveMatchPlaysUsingShotBlockers with 1. The Rb_3 case
                            // uses the same ShotBlockers modifier, the same stat and the same
                            // trailing 129, so these values travel together.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_5,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallGold11,
                                ChallengeImage.ForegroundPuzzleRace,
                                4250,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierShotBlockers),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                129,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1));
                            return challenge;
                        }
                        else
                        {
                            // Mirrors the open branch argument for argument up to 129; only the
                            // stats, enhancer, starting value and test are absent.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_5,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallGold11,
                                ChallengeImage.ForegroundPuzzleRace,
                                4250,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierShotBlockers),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                129);
                            return challenge;
                        }
                    }

                // The only case here that uses StringId.RobotNightmare and
                // TotalMatchVictoriesOverNightmareBotPuzzleRace. There is no modifier, so the
                // fourth content slot is null and the trailing number is -1. In this method, -1
                // appears only in cases whose fourth content slot is null.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_8:
                    {
                        if (!isCompleted)
                        {
                            // A single win is needed, so the threshold is 1 and plain TestStat is
                            // used with one stat/threshold pair and no extra condition. The count
                            // "1" is paired with the singular RobotNightmare. Every case showing
                            // "1" uses a singular opponent id, and every case showing "2" or "3"
                            // uses a plural one.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_8,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum03,
                                ChallengeImage.ForegroundPuzzleRace,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotNightmare),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 1));
                            return challenge;
                        }
                        else
                        {
                            // -1 is kept in the completed form as well, in the same slot where
                            // modifier cases pass values such as 209 or 709.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_8,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum03,
                                ChallengeImage.ForegroundPuzzleRace,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotNightmare),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1);
                            return challenge;
                        }
                    }

                // Three wins against StringId.PlayerHumanPlural with no modifier; like the _8
                // case, it has a null fourth content slot and a trailing -1.
                case ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_2:
                    {
                        if (!isCompleted)
                        {
                            // Unlike every other case against humans, this one reads
                            // TotalMatchVictoriesOverAnyHumanPuzzleRace, the stat without
                            // Consecutive in its name, and tests it alone. Its threshold of 3,
                            // above 1, is why the reset variant is used. The starting value and
                            // the test point at the same stat, and the case relies on that
                            // pairing.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_2,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum08,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 3));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin of the case above: same images, 4300, string id, "3",
                            // PlayerHumanPlural and -1, without the four trailing arguments.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_2,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum08,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1);
                            return challenge;
                        }
                    }

                // Three wins against RobotMediumPlural with ConfigurationModifierWildcards. The
                // _10 case pairs the same modifier with the same trailing 309 and the same
                // ConsecutiveMatchPlaysUsingWildcards stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_27:
                    {
                        if (!isCompleted)
                        {
                            // The first stat is
                            // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, which
                            // _39 and the random-modifier cases _6 and _7 also use. Threshold 3
                            // selects the reset variant, and the wildcard stat is passed as a
                            // second pair with threshold 1. The value after the images is 4350
                            // here, and the same 4350 must appear in the completed branch.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_27,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow01,
                                ChallengeImage.ForegroundPuzzleRace,
                                4350,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                309,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow01, 4350, the Wildcards
                            // content string and 309 are repeated unchanged.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_27,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow01,
                                ChallengeImage.ForegroundPuzzleRace,
                                4350,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                309);
                            return challenge;
                        }
                    }

                // Same opponents, count and first stat as _27; only the modifier differs
                // (ConfigurationModifierRepeatedColorLock), along with the small image
                // BackgroundSmallRainbow02 and the trailing number 409. The _14 case uses 409 with
                // the same modifier, and so does the random-modifier case _12, whose count is "4".
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_39:
                    {
                        if (!isCompleted)
                        {
                            // Three victories are tested through the reset variant because 3
                            // exceeds 1. The second pair is
                            // ConsecutiveMatchPlaysUsingRepeatedColorLock with threshold 1,
                            // matching the modifier string shown in the fourth content slot.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_39,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow02,
                                ChallengeImage.ForegroundPuzzleRace,
                                4350,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin, ending at 409 with no stats, enhancer, starting
                            // value or test.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_39,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow02,
                                ChallengeImage.ForegroundPuzzleRace,
                                4350,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409);
                            return challenge;
                        }
                    }

                // Uses StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding and
                // shows "3" with RobotMediumPlural. It has no modifier string, so the fourth
                // content slot is null and the trailing number is -1.
                case ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_6:
                    {
                        if (!isCompleted)
                        {
                            // The first stat is
                            // TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, without
                            // Consecutive in its name, and it is also the source of the starting
                            // value. The test takes five arguments: that stat with 3,
                            // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1, then
                            // PuzzleRaceResetsInSession with no threshold after it. The trailing
                            // StatType with no number also appears in the _7, G63 and G63Rm cases,
                            // always as PuzzleRaceResetsInSession.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_6,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum10,
                                ChallengeImage.ForegroundPuzzleRace,
                                4325,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallPlatinum10, 4325 and the
                            // NoResetsRubberBanding string id are repeated as in the open branch.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_6,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum10,
                                ChallengeImage.ForegroundPuzzleRace,
                                4325,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1);
                            return challenge;
                        }
                    }

                // Uses StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets with two
                // RobotHardPlural wins. Its value 4425 after the images ties with G63Rm for the
                // largest in this method.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_7:
                    {
                        if (!isCompleted)
                        {
                            // Reads the non-consecutive
                            // TotalMatchVictoriesOverHardBotOrHarderPuzzleRace and tests it with
                            // 2, which selects the reset variant. PuzzleRaceResetsInSession is
                            // appended with no threshold, so this test gets three arguments in
                            // all. Compare the _17 and _5 cases, which use the Consecutive form of
                            // the same hard-bot stat.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_7,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow11,
                                ChallengeImage.ForegroundPuzzleRace,
                                4425,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 2, StatType.PuzzleRaceResetsInSession));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow11, 4425, "2" and
                            // RobotHardPlural, with the trailing -1.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_7,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow11,
                                ChallengeImage.ForegroundPuzzleRace,
                                4425,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                -1);
                            return challenge;
                        }
                    }

                // One win against RobotMedium with a random-modifier count of "8" in the fourth
                // content slot. In every random-modifier case here, the trailing number equals
                // that count times 100 plus 9, so "8" comes with 809. The G031Rm_24 case uses the
                // same count and the same 809.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_6:
                    {
                        if (!isCompleted)
                        {
                            // A threshold of 1 selects plain TestStat. The first pair reuses the
                            // medium Consecutive stat that supplies the starting value. The second
                            // pair is ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers with 1, and
                            // the 8 in that name matches the "8" shown above.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_6,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum02,
                                ChallengeImage.ForegroundPuzzleRace,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotMedium),
                                new ContentString("8"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                809,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin, repeating BackgroundSmallPlatinum02, 4275, "1",
                            // RobotMedium, "8" and 809.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_6,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum02,
                                ChallengeImage.ForegroundPuzzleRace,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotMedium),
                                new ContentString("8"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                809);
                            return challenge;
                        }
                    }

                // Same shape as _6 with the count raised to "9", so by the same pattern the
                // trailing number is 909. The small image is BackgroundSmallPlatinum05 and the
                // value after the images is 4300.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_7:
                    {
                        if (!isCompleted)
                        {
                            // TestStat with threshold 1 on
                            // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, then
                            // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers with 1. Raising the
                            // "9" would mean changing this StatType, the content string and 909
                            // together.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_7,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum05,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotMedium),
                                new ContentString("9"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                909,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin ending at 909.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_7,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum05,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotMedium),
                                new ContentString("9"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                909);
                            return challenge;
                        }
                    }

                // One win against RobotHard, singular to match "1", with a random-modifier count
                // of "4" and trailing 409. The stat switches to
                // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, the same one the
                // _17 and _5 cases use.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_12:
                    {
                        if (!isCompleted)
                        {
                            // TestStat is used because the threshold is 1. The second pair is
                            // ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers with threshold 1,
                            // matching the "4" in the fourth content slot.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_12,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum06,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard),
                                new ContentString("4"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallPlatinum06, 4300, RobotHard, "4" and
                            // 409.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_12,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum06,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard),
                                new ContentString("4"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409);
                            return challenge;
                        }
                    }

                // Same as _12 except the random-modifier count is "5". Following the
                // count-times-100-plus-9 pattern, the trailing number is 509, which the Sprouts
                // case _50 and the human case G031Rm_13 also use.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_13:
                    {
                        if (!isCompleted)
                        {
                            // Plain TestStat, threshold 1, on the hard Consecutive stat, with
                            // ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers as the second pair
                            // at 1.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_13,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum09,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard),
                                new ContentString("5"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                509,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallPlatinum09, 4300, "1", RobotHard, "5"
                            // and 509.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_13,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum09,
                                ChallengeImage.ForegroundPuzzleRace,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard),
                                new ContentString("5"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                509);
                            return challenge;
                        }
                    }

                // Two wins against PlayerHumanPlural, with a random-modifier count of "5" and
                // trailing 509. It is the only random-modifier case whose win count is above 1.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_13:
                    {
                        if (!isCompleted)
                        {
                            // Because the win threshold is 2, this random-modifier case uses the
                            // reset variant, while the others in this method, with threshold 1,
                            // use TestStat. The first stat is
                            // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace. The second
                            // pair is ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers with 1.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_13,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum04,
                                ChallengeImage.ForegroundPuzzleRace,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString("5"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                509,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallPlatinum04, 4275, "2",
                            // PlayerHumanPlural, "5" and 509.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_13,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum04,
                                ChallengeImage.ForegroundPuzzleRace,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString("5"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                509);
                            return challenge;
                        }
                    }

                // One win against PlayerHuman, singular to match "1", with a random-modifier count
                // of "8" and trailing 809. The count and trailing number are the same as the bot
                // case _6.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_24:
                    {
                        if (!isCompleted)
                        {
                            // TestStat with threshold 1 on the human Consecutive stat, then
                            // ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers with 1. The
                            // starting value comes from the same human stat.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_24,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow03,
                                ChallengeImage.ForegroundPuzzleRace,
                                4375,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.PlayerHuman),
                                new ContentString("8"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                809,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow03, 4375, "1", PlayerHuman,
                            // "8" and 809.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_24,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow03,
                                ChallengeImage.ForegroundPuzzleRace,
                                4375,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.PlayerHuman),
                                new ContentString("8"),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                809);
                            return challenge;
                        }
                    }

                // Uses StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding:
                // three human wins with ConfigurationModifierShotBlockers and the same trailing
                // 129 that the bot case _5 uses for that modifier.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_3:
                    {
                        if (!isCompleted)
                        {
                            // The test receives three stat/threshold pairs: the human Consecutive
                            // stat with 3, ConsecutiveMatchPlaysUsingShotBlockers with 1, and
                            // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1. Because the
                            // first threshold is 3, the reset variant is used. Rb_7 has the same
                            // layout with a different modifier stat.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_3,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum11,
                                ChallengeImage.ForegroundPuzzleRace,
                                4350,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierShotBlockers),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                129,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallPlatinum11, 4350, the RubberBanding
                            // string id, "3" and 129.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_3,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum11,
                                ChallengeImage.ForegroundPuzzleRace,
                                4350,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierShotBlockers),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                129);
                            return challenge;
                        }
                    }

                // Three human wins with ConfigurationModifierWildcards and trailing 309, the same
                // modifier and number as the bot case _27.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_10:
                    {
                        if (!isCompleted)
                        {
                            // Reset variant for threshold 3 on
                            // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, with
                            // ConsecutiveMatchPlaysUsingWildcards as the second pair at 1.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_10,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum01,
                                ChallengeImage.ForegroundPuzzleRace,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                309,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallPlatinum01, 4275 and 309.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_10,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallPlatinum01,
                                ChallengeImage.ForegroundPuzzleRace,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                309);
                            return challenge;
                        }
                    }

                // Three human wins with ConfigurationModifierRepeatedColorLock and trailing 409,
                // the same pairing as the bot case _39.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_14:
                    {
                        if (!isCompleted)
                        {
                            // Reset variant for threshold 3 on the human Consecutive stat;
                            // ConsecutiveMatchPlaysUsingRepeatedColorLock is the second pair at 1.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_14,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow04,
                                ChallengeImage.ForegroundPuzzleRace,
                                4375,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow04, 4375, "3" and 409.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_14,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow04,
                                ChallengeImage.ForegroundPuzzleRace,
                                4375,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                409);
                            return challenge;
                        }
                    }

                // Two human wins with ConfigurationModifierRowShift and trailing 709. G63 pairs
                // the same modifier with the same 709.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_25:
                    {
                        if (!isCompleted)
                        {
                            // A threshold of 2 selects the reset variant on the human Consecutive
                            // stat, and ConsecutiveMatchPlaysUsingRowShift is the second pair at
                            // 1.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_25,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow06,
                                ChallengeImage.ForegroundPuzzleRace,
                                4400,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                709,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow06, 4400, "2" and 709.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_25,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow06,
                                ChallengeImage.ForegroundPuzzleRace,
                                4400,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("2"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                709);
                            return challenge;
                        }
                    }

                // One win against RobotHard with ConfigurationModifierSprouts and trailing 509. It
                // is the only Sprouts case in this method.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_50:
                    {
                        if (!isCompleted)
                        {
                            // A threshold of 1 keeps this on plain TestStat even though it is a
                            // modifier case. The pairs are the hard Consecutive stat with 1 and
                            // ConsecutiveMatchPlaysUsingSprouts with 1.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_50,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow07,
                                ChallengeImage.ForegroundPuzzleRace,
                                4400,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard),
                                new ContentString(StringId.ConfigurationModifierSprouts),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                509,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow07, 4400, "1", RobotHard, the
                            // Sprouts string and 509.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_50,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow07,
                                ChallengeImage.ForegroundPuzzleRace,
                                4400,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("1"),
                                new ContentString(StringId.RobotHard),
                                new ContentString(StringId.ConfigurationModifierSprouts),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                509);
                            return challenge;
                        }
                    }

                // Three human wins under the RubberBanding string id with
                // ConfigurationModifierTogglingBlockers and trailing 209, the same modifier and
                // number as _17.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_7:
                    {
                        if (!isCompleted)
                        {
                            // Three stat/threshold pairs, with the reset variant chosen by the
                            // leading 3: the human Consecutive stat with 3,
                            // ConsecutiveMatchPlaysUsingFloatingBlockers with 1, and
                            // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_7,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow09,
                                ChallengeImage.ForegroundPuzzleRace,
                                4400,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                209,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow09, 4400, "3",
                            // PlayerHumanPlural and 209.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_7,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow09,
                                ChallengeImage.ForegroundPuzzleRace,
                                4400,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                209);
                            return challenge;
                        }
                    }

                // StringId.QuestMultiplayerMatchVictoryUsingRandomModifier names no opponent, so
                // the third and fourth content slots are null. The "10" here is a random-modifier
                // count, not a win count. Its trailing number 1009 follows the same
                // count-times-100-plus-9 pattern.
                case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_8:
                    {
                        if (!isCompleted)
                        {
                            // The test threshold is 1 while the content string says "10". Here the
                            // "10" matches ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers
                            // rather than the win threshold, so a change to the count belongs in
                            // that StatType and not in the 1. The first stat,
                            // TotalMatchVictoriesConsecutivePuzzleRace, has no opponent qualifier,
                            // and the three handicapping cases below use it too.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_8,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallGold10,
                                ChallengeImage.ForegroundPuzzleRace,
                                4225,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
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
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1)
                            );
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallGold10, 4225, "10", three nulls, the
                            // bucket and 1009.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_8,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallGold10,
                                ChallengeImage.ForegroundPuzzleRace,
                                4225,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("10"),
                                null,
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                1009
                            );
                            return challenge;
                        }
                    }

                // Uses StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular. The
                // second content slot holds ConfigurationModifierStaggeredBlockLock instead of a
                // count, and the other slots are null. The trailing number is 609, the only 609 in
                // this method.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_15:
                    {
                        if (!isCompleted)
                        {
                            // Plain TestStat with three pairs, each at threshold 1:
                            // TotalMatchVictoriesConsecutivePuzzleRace,
                            // ConsecutiveMatchPlaysUsingStaggeredBlockLock and
                            // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. The call continues
                            // onto a second line, but it is still one argument list.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_15,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow05,
                                ChallengeImage.ForegroundPuzzleRace,
                                4375,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                null,
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                609,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
                                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow05, 4375, the
                            // StaggeredBlockLock string and 609.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_15,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow05,
                                ChallengeImage.ForegroundPuzzleRace,
                                4375,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                null,
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                609
                            );
                            return challenge;
                        }
                    }

                // Adds no-resets to the handicapping shape through
                // StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular.
                // The modifier is ConfigurationModifierRowShift with trailing 709, the same
                // pairing as _25.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_18:
                    {
                        if (!isCompleted)
                        {
                            // TestStat with threshold 1 on
                            // TotalMatchVictoriesConsecutivePuzzleRace, then RowShift and
                            // HandicapLevel1or2or3, each at 1. PuzzleRaceResetsInSession comes
                            // last with no threshold, as in the other cases that use it.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_18,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow08,
                                ChallengeImage.ForegroundPuzzleRace,
                                4400,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                null,
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                709,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
                                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1,
                                            StatType.PuzzleRaceResetsInSession));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow08, 4400, the RowShift string
                            // and 709.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_18,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow08,
                                ChallengeImage.ForegroundPuzzleRace,
                                4400,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsSingular,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                null,
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                709
                            );
                            return challenge;
                        }
                    }

                // The random-modifier version of the G63 case: the second content slot holds the
                // count "7" instead of a modifier string. Following the count-times-100-plus-9
                // pattern, the trailing number is 709, the same value G63 reaches through
                // RowShift.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_15:
                    {
                        if (!isCompleted)
                        {
                            // Four conditions go to plain TestStat:
                            // TotalMatchVictoriesConsecutivePuzzleRace at 1,
                            // ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers at 1 to match "7",
                            // HandicapLevel1or2or3 at 1, and PuzzleRaceResetsInSession with no
                            // threshold.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_15,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow10,
                                ChallengeImage.ForegroundPuzzleRace,
                                4425,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("7"),
                                null,
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                709,
                                statsGPuzzleRaceMatchVictories,
                                noEnhancer,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1,
                                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1,
                                            StatType.PuzzleRaceResetsInSession));
                            return challenge;
                        }
                        else
                        {
                            // Completed twin: BackgroundSmallRainbow10, 4425, the
                            // HandicappingNoResetsSingular string id, "7" and 709.
                            Challenge challenge = new Challenge(
                                ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_15,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow10,
                                ChallengeImage.ForegroundPuzzleRace,
                                4425,
                                StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsSingular,
                                new ContentString(StringId.PuzzleRace),
                                new ContentString("7"),
                                null,
                                null,
                                null,
                                ChallengeBucketId.PuzzleRaceBucket,
                                709);
                            return challenge;
                        }
                    }
            }

            // Reached only when the id matches none of the twenty-four labels, so callers must
            // check the result for null before using it. A new id added here without a case also
            // lands on this line.
            return null;
        }
    }
}
