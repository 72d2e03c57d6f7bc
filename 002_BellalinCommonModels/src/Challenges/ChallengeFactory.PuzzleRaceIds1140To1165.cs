/*
 * Builds the Challenge for each puzzle race challenge id handled here, picking one of two shapes
 * of the same challenge by whether the player has already completed it. For an incomplete
 * challenge the constructor also gets the shared statsGPuzzleRaceMatchVictories and noEnhancer
 * members, a starting value taken from one stat, and a test built from stat and count pairs
 * through TestStat or TestStatAndResetStartingValueWhenQueried. For a completed challenge only the
 * display data goes in: id, three images, a numeric value, the text id, its ContentString
 * arguments and, in most cases, bucketId and position. Each case writes its display arguments out
 * twice, once per branch, so a change to one branch has to be copied to the other by hand. Ids
 * with no case fall to a default that returns null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Maps one id and completion flag to a Challenge. Every path that returns a value uses
        /// new, so each call builds a fresh object and nothing is cached between calls. With
        /// isCompleted true no stat helper is called at all, because StartingValueFromStat,
        /// TestStat and TestStatAndResetStartingValueWhenQueried appear only inside the incomplete
        /// branches.
        /// </summary>
        private static Challenge GetChallenge26a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both of its branches, so control never falls through to the
            // next case. The default arm is the only way out for an id this switch does not list.
            switch (challengeId)
            {
                // Puzzle race wins over Nightmare bots, with "2" and RobotNightmarePlural filling
                // the text. This case passes no bucketId or position in either branch, so the
                // constructor uses whatever it takes when those arguments are left out.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_10:
                    // isCompleted is the only thing that picks the branch. The two constructions
                    // below must stay equal in images, numeric value, text id and ContentString
                    // arguments, because nothing but the copied source ties them together.
                    if (!isCompleted)
                    {
                        // The starting value and the test both read
                        // TotalMatchVictoriesOverNightmareBotPuzzleRace, which has no Consecutive
                        // part, unlike the victory stats in most cases here. The count 2 given to
                        // TestStatAndResetStartingValueWhenQueried matches the "2" shown in the
                        // text.
                        return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_10,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper05,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5350,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("2"),
                                             new ContentString(StringId.RobotNightmarePlural),
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 2));
                    }
                    // The completed form keeps every display argument from the incomplete one, but
                    // leaves out statsGPuzzleRaceMatchVictories, enhancer, startingValueFromStat
                    // and the test. The stat helpers are therefore never evaluated for a finished
                    // challenge.
                    return new Challenge(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_10,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper05,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5350,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("2"),
                                         new ContentString(StringId.RobotNightmarePlural));
                // Wins over medium or harder bots using the Sprouts modifier with rubber banding
                // on. The text id carries the rubber banding part, and Sprouts is passed as its
                // own ContentString after the bot type.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_52:
                    if (!isCompleted)
                    {
                        // The test takes pairs in order: 3 on
                        // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1 on
                        // ConsecutiveMatchPlaysUsingSprouts, 1 on
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled. The starting value reads
                        // the same first stat as the test, so the victory count the text shows as
                        // "3" is the one the test checks. The challenge sits in PuzzleRaceBucket
                        // at position 509.
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_52,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallPlatinum11,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5275,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.RobotMediumPlural),
                                             new ContentString(StringId.ConfigurationModifierSprouts),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 509,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Same bucketId and position 509 as the incomplete form, so only the tracking
                    // arguments differ between the two branches of this case.
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_52,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallPlatinum11,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5275,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.RobotMediumPlural),
                                         new ContentString(StringId.ConfigurationModifierSprouts),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 509);
                // Same shape as the Sprouts case above, but the modifier is StaggeredBlockLock,
                // the small background is SmallRainbow03 and the position is 609.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_64:
                    if (!isCompleted)
                    {
                        // The test asks for 3 medium or harder bot victories on the consecutive
                        // stat, 1 play on ConsecutiveMatchPlaysUsingStaggeredBlockLock and 1 on
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled. The modifier stat named
                        // here must match the ConfigurationModifierStaggeredBlockLock text
                        // argument, or the displayed goal and the checked goal drift apart.
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_64,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow03,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5275,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.RobotMediumPlural),
                                             new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 609,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed copy with position 609 kept, so it stays next to its incomplete
                    // form in the bucket ordering.
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_64,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow03,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5275,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.RobotMediumPlural),
                                         new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 609);
                // ColumnFlip against medium or harder bots with no rubber banding. The text id
                // here is the plain UsingModifier one, and the numeric value is 5300 rather than
                // the 5275 of the two rubber banding cases above.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_99:
                    if (!isCompleted)
                    {
                        // Only two pairs go to the test: 3 on the medium or harder consecutive
                        // victory stat and 1 on ConsecutiveMatchPlaysUsingColumnFlip. Leaving out
                        // the rubber banding stat is what separates this case from the two before
                        // it, even though the bot text and the "3" are the same.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_99,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow05,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5300,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.RobotMediumPlural),
                                             new ContentString(StringId.ConfigurationModifierColumnFlip),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 909,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    // Completed form at position 909 with the same text and images, without the
                    // stat, enhancer, starting value or test arguments.
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_99,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow05,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5300,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.RobotMediumPlural),
                                         new ContentString(StringId.ConfigurationModifierColumnFlip),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 909);
                // Wins over human players with random modifiers: "2" is the win count shown,
                // PlayerHumanPlural the opponent, and "10" the modifier count shown in the text.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_33:
                    if (!isCompleted)
                    {
                        // The victory stat is TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace
                        // with a count of 2. The "10" in the text shows up in the test as the stat
                        // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers with a count of 1, not
                        // as a count of 10. The modifier count is picked by the stat, and the
                        // count only requires one such play.
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_33,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow06,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5300,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("2"),
                                             new ContentString(StringId.PlayerHumanPlural),
                                             new ContentString("10"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 1009,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1));
                    }
                    // Completed form at position 1009, the same position the SecondShotPassThrough
                    // case below uses.
                    return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_33,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow06,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5300,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("2"),
                                         new ContentString(StringId.PlayerHumanPlural),
                                         new ContentString("10"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 1009);
                // SecondShotPassThrough against medium or harder bots, same text layout as the
                // ColumnFlip case but with SmallRainbow07 and position 1009.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_111:
                    if (!isCompleted)
                    {
                        // Test pairs: 3 on
                        // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace and 1 on
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough. It uses
                        // TestStatAndResetStartingValueWhenQueried, like the other medium bot
                        // modifier cases in this method.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_111,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow07,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5300,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.RobotMediumPlural),
                                             new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 1009,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    // Completed form, display arguments only, at position 1009.
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_111,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow07,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5300,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.RobotMediumPlural),
                                         new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 1009);
                // Human opponents with "11" random modifiers shown in the text and 2 wins
                // required, at position 1109.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_37:
                    if (!isCompleted)
                    {
                        // The modifier stat here is ConsecutiveMatchPlaysUsing11RandomModifiers.
                        // Its name has no OrMore part, unlike the 10OrMore stat in the earlier
                        // human case. The victory side is 2 on
                        // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace.
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_37,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow09,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5300,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("2"),
                                             new ContentString(StringId.PlayerHumanPlural),
                                             new ContentString("11"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 1109,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1));
                    }
                    // Completed copy, position 1109, with "11" still shown in the text even though
                    // no test is attached.
                    return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_37,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow09,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5300,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("2"),
                                         new ContentString(StringId.PlayerHumanPlural),
                                         new ContentString("11"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 1109);
                // A puzzle race win with random modifiers and no resets, against any opponent. The
                // text takes only the mode name and "7", with no opponent argument.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_10:
                    if (!isCompleted)
                    {
                        // This case uses TestStat instead of the reset variant. The victory count
                        // is 1 on TotalMatchVictoriesConsecutivePuzzleRace, and 1 play is needed
                        // on ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers.
                        // StatType.PuzzleRaceResetsInSession comes last with no count after it,
                        // the only stat in this call passed that way; it is the part of the test
                        // that goes with the NoResets text id.
                        return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_10,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow10,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5325,
                                             StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("7"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 709,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form at position 709 with the same two ContentString arguments.
                    return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_10,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow10,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5325,
                                         StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("7"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 709);
                // One win over a single Nightmare bot with random modifiers: "1" and the singular
                // RobotNightmare id fill the text, then "7" for the modifiers.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25:
                    if (!isCompleted)
                    {
                        // Built through TestStat with 1 on
                        // TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace and 1 on
                        // ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers. There is no resets
                        // stat and no rubber banding stat, matching the plain UsingRandomModifier
                        // text id.
                        return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow11,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5325,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("1"),
                                             new ContentString(StringId.RobotNightmare),
                                             new ContentString("7"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 709,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1));
                    }
                    // Completed form at position 709, shared with the no-resets random modifier
                    // case above.
                    return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow11,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5325,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("1"),
                                         new ContentString(StringId.RobotNightmare),
                                         new ContentString("7"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 709);
                // One win over a hard or harder bot with the NoRepeatedColumns3 modifier, shown as
                // "1", RobotHard and the modifier id.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_122:
                    if (!isCompleted)
                    {
                        // Here statsGPuzzleRaceMatchVictories and enhancer are written before
                        // bucketId and position. Named arguments bind by name in C#, so this order
                        // changes only the order in which the argument expressions run. The test,
                        // through TestStat, needs 1 on
                        // TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace and 1 on
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3.
                        return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_122,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper04,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5350,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("1"),
                                             new ContentString(StringId.RobotHard),
                                             new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 1109,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    // Completed form at position 1109 with bucketId and position in the usual
                    // order.
                    return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_122,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper04,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5350,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("1"),
                                         new ContentString(StringId.RobotHard),
                                         new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 1109);
                // Three wins over human players with NoRepeatedColumns3, on the SmallCopper08
                // background, at position 1109.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_42:
                    if (!isCompleted)
                    {
                        // TestStatAndResetStartingValueWhenQueried gets 3 on
                        // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace and 1 on
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3. The starting value reads
                        // that same human victory stat.
                        return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_42,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper08,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5350,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.PlayerHumanPlural),
                                             new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 1109,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    // Completed copy, position 1109, without tracking arguments.
                    return new Challenge(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_42,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper08,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5350,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.PlayerHumanPlural),
                                         new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 1109);
                // A win with random modifiers while handicapped. The text id is the Singular
                // variant, and only the mode and "8" are passed to it.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_18:
                    if (!isCompleted)
                    {
                        // TestStat checks three pairs, each with count 1:
                        // TotalMatchVictoriesConsecutivePuzzleRace,
                        // ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers and
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. The "8" in the text
                        // lines up with the 8OrMore stat, not with any count.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_18,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow01,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5275,
                                             StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("8"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 809,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed form at position 809.
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_18,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow01,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5275,
                                         StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("8"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 809);
                // A handicapped ColumnFlip win with no resets, using the Plural no-resets text id.
                // Its ContentString arguments are ordered mode, modifier, then "2".
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_25:
                    if (!isCompleted)
                    {
                        // The "2" in the text lines up with
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 in the test. The test also
                        // needs 1 on TotalMatchVictoriesConsecutivePuzzleRace and 1 on
                        // ConsecutiveMatchPlaysUsingColumnFlip, with PuzzleRaceResetsInSession
                        // last and no count after it.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_25,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow04,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5300,
                                             StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString(StringId.ConfigurationModifierColumnFlip),
                                             new ContentString("2"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 909,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form at position 909, keeping the modifier-then-"2" argument order
                    // the text id expects.
                    return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_25,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow04,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5300,
                                         StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString(StringId.ConfigurationModifierColumnFlip),
                                         new ContentString("2"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 909);
                // Same as the handicapped random modifier case with "8", but with "9",
                // SmallRainbow08, numeric value 5300 and position 909.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_21:
                    if (!isCompleted)
                    {
                        // TestStat pairs: 1 victory on the consecutive stat, 1 on
                        // ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers and 1 on
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. There is no resets stat,
                        // matching the text id without NoResets.
                        return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_21,
                                             ChallengeImage.BackgroundBigGold02,
                                             ChallengeImage.BackgroundSmallRainbow08,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5300,
                                             StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("9"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 909,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed copy at position 909.
                    return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_21,
                                         ChallengeImage.BackgroundBigGold02,
                                         ChallengeImage.BackgroundSmallRainbow08,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5300,
                                         StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("9"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 909);
                // A handicapped SecondShotPassThrough win with no resets, on the Platinum01 and
                // Copper01 backgrounds, with numeric value 5325.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_28:
                    if (!isCompleted)
                    {
                        // TestStat checks 1 consecutive victory, 1 play with SecondShotPassThrough
                        // and 1 with handicap level 2 or 3, then PuzzleRaceResetsInSession with no
                        // count. The "2" in the text again lines up with the Level2or3 stat.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_28,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper01,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5325,
                                             StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                             new ContentString("2"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 1009,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form at position 1009.
                    return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_28,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper01,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5325,
                                         StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                         new ContentString("2"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 1009);
                // Random modifier version of the handicapped no-resets win: "7" and "2" fill the
                // Plural text, modifier count first.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_16:
                    if (!isCompleted)
                    {
                        // The pairs, each with count 1, are
                        // TotalMatchVictoriesConsecutivePuzzleRace,
                        // ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3, followed by
                        // PuzzleRaceResetsInSession. Swapping the "7" and "2" ContentStrings would
                        // make the text disagree with these stats.
                        return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_16,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper02,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5325,
                                             StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("7"),
                                             new ContentString("2"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 709,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form at position 709.
                    return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_16,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper02,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5325,
                                         StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("7"),
                                         new ContentString("2"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 709);
                // A handicapped NoRepeatedColumns3 win using the Singular handicapping text id.
                // Only the mode and the modifier fill it; no number is shown.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_30:
                    if (!isCompleted)
                    {
                        // TestStat needs 1 on TotalMatchVictoriesConsecutivePuzzleRace, 1 on
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 and 1 on
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. Because the widest
                        // handicap stat is used, no level number goes into the text.
                        return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_30,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper03,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5325,
                                             StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 1109,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed form at position 1109.
                    return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_30,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper03,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5325,
                                         StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingSingular,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 1109);
                // A handicapped RowShift win with no resets, with "3" in the text and numeric
                // value 5400, the highest in this handicapping group.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_20:
                    if (!isCompleted)
                    {
                        // Here the "3" lines up with ConsecutiveMatchPlaysUsingHandicapLevel3, the
                        // narrowest handicap stat in this method. The other pairs are 1
                        // consecutive victory and 1 RowShift play, and PuzzleRaceResetsInSession
                        // closes the list with no count.
                        return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_20,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper11,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5400,
                                             StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString(StringId.ConfigurationModifierRowShift),
                                             new ContentString("3"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 709,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form at position 709.
                    return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_20,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper11,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5400,
                                         StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString(StringId.ConfigurationModifierRowShift),
                                         new ContentString("3"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 709);
                // The "2" and "4" arguments appear in the text. The test checks 2 Nightmare bot
                // victories, 1 play with 4 or more random modifiers and 1 play with rubber banding.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22:
                    // The rubber banding and random modifier text id is shared with the three
                    // human cases that follow. Only the opponent and counts differ among them.
                    if (!isCompleted)
                    {
                        // This case uses TestStat, while the three human rubber banding cases
                        // after it use TestStatAndResetStartingValueWhenQueried. Starting value
                        // and test both read
                        // TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace. The challenge
                        // sits at position 409.
                        return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper10,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5375,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("2"),
                                             new ContentString(StringId.RobotNightmarePlural),
                                             new ContentString("4"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 409,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed form at position 409, keeping "2", RobotNightmarePlural and "4" in
                    // the text.
                    return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper10,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5375,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("2"),
                                         new ContentString(StringId.RobotNightmarePlural),
                                         new ContentString("4"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 409);
                // Three wins over humans with 4 or more random modifiers and rubber banding, at
                // position 409 like the Nightmare bot case before it.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_11:
                    if (!isCompleted)
                    {
                        // Pairs: 3 on TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1 on
                        // ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers and 1 on
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled. The "3" and "4" text
                        // arguments match the first count and the second stat name.
                        return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_11,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper09,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5375,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.PlayerHumanPlural),
                                             new ContentString("4"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 409,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed form at position 409.
                    return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_11,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper09,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5375,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.PlayerHumanPlural),
                                         new ContentString("4"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 409);
                // The lowest step of the human rubber banding series: "2" random modifiers,
                // position 209 and the SmallCopper06 background.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_3:
                    if (!isCompleted)
                    {
                        // The test needs 3 human victories, 1 play on
                        // ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers and 1 with rubber
                        // banding enabled. Only the modifier stat and the text's last argument
                        // change between this case and the 3 and 4 versions.
                        return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_3,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper06,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5375,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.PlayerHumanPlural),
                                             new ContentString("2"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 209,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed form at position 209.
                    return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_3,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper06,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5375,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.PlayerHumanPlural),
                                         new ContentString("2"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 209);
                // Middle step of the series: "3" random modifiers, position 309, SmallCopper07.
                // Positions go 209, 309, 409 as the modifier count goes 2, 3, 4.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_7:
                    if (!isCompleted)
                    {
                        // Pairs: 3 on the human consecutive victory stat, 1 on
                        // ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers and 1 on
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled.
                        return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_7,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallCopper07,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5375,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.PlayerHumanPlural),
                                             new ContentString("3"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 309,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed form at position 309.
                    return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_7,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallCopper07,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5375,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.PlayerHumanPlural),
                                         new ContentString("3"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 309);
                // Three wins over humans with rubber banding and no resets. Like the first case in
                // this method, it passes no bucketId or position in either branch.
                case ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2:
                    if (!isCompleted)
                    {
                        // The victory stat is TotalMatchVictoriesOverAnyHumanPuzzleRace, without
                        // the Consecutive part used by the other human cases. It is paired with 3,
                        // followed by 1 on rubber banding and a trailing PuzzleRaceResetsInSession
                        // with no count. Unlike the other no-resets cases, which use TestStat,
                        // this one uses TestStatAndResetStartingValueWhenQueried.
                        return new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallSilver01,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5400,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.PlayerHumanPlural),
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form with only the display arguments, ending after
                    // PlayerHumanPlural because no bucket or position is given.
                    return new Challenge(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallSilver01,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5400,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.PlayerHumanPlural));
                // Three wins over humans with "6" random modifiers shown, on the SmallSilver02
                // background, with numeric value 5400.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_18:
                    if (!isCompleted)
                    {
                        // TestStatAndResetStartingValueWhenQueried gets 3 on
                        // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace and 1 on
                        // ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers. There is no rubber
                        // banding stat, matching the plain UsingRandomModifier text id.
                        return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_18,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallSilver02,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5400,
                                             StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString("3"),
                                             new ContentString(StringId.PlayerHumanPlural),
                                             new ContentString("6"),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 609,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                                             testStatAndResetStartingValueWhenQueried: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1));
                    }
                    // Completed form at position 609.
                    return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_18,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallSilver02,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5400,
                                         StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString("3"),
                                         new ContentString(StringId.PlayerHumanPlural),
                                         new ContentString("6"),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 609);
                // A ColumnFlip win with no resets and no opponent or count in the text, at
                // position 909.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_16:
                    if (!isCompleted)
                    {
                        // TestStat checks 1 on TotalMatchVictoriesConsecutivePuzzleRace and 1 on
                        // ConsecutiveMatchPlaysUsingColumnFlip, then PuzzleRaceResetsInSession
                        // with no count. This is the handicapped ColumnFlip case without its
                        // handicap stat.
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_16,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallSilver03,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5400,
                                             StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString(StringId.ConfigurationModifierColumnFlip),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 909,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form at position 909.
                    return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_16,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallSilver03,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5400,
                                         StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString(StringId.ConfigurationModifierColumnFlip),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 909);
                // SecondShotPassThrough counterpart of the case above, with SmallSilver04 and
                // position 1009.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_18:
                    if (!isCompleted)
                    {
                        // Same test layout as the ColumnFlip no-resets case, with
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough in place of the
                        // ColumnFlip stat.
                        return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_18,
                                             ChallengeImage.BackgroundBigPlatinum01,
                                             ChallengeImage.BackgroundSmallSilver04,
                                             ChallengeImage.ForegroundPuzzleRace,
                                             5400,
                                             StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                             new ContentString(StringId.PuzzleRace),
                                             new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                             bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                             position: 1009,
                                             statsGPuzzleRaceMatchVictories: statsGPuzzleRaceMatchVictories,
                                             enhancer: noEnhancer,
                                             startingValueFromStat: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                                             testStat: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.PuzzleRaceResetsInSession));
                    }
                    // Completed form at position 1009, the last case this switch handles.
                    return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_18,
                                         ChallengeImage.BackgroundBigPlatinum01,
                                         ChallengeImage.BackgroundSmallSilver04,
                                         ChallengeImage.ForegroundPuzzleRace,
                                         5400,
                                         StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                         new ContentString(StringId.PuzzleRace),
                                         new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                                         bucketId: ChallengeBucketId.PuzzleRaceBucket,
                                         position: 1009);
                // Any id without a case here, including every valid id that belongs to other
                // challenges, returns null. A caller must check the result before using it.
                default:
                    return null;
            }
        }
    }
}
