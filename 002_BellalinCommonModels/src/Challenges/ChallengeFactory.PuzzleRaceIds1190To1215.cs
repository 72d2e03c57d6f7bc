/*
 * Maps each of 26 Puzzle Race challenge ids to one hard-coded Challenge through GetChallenge27a,
 * and returns null for any other id. Each case builds its Challenge in one of two ways, chosen by
 * isCompleted. The open form appends four more arguments: statsGPuzzleRaceMatchVictories,
 * noEnhancer, a starting value read from a stat, and a test built from stats and counts. The
 * completed form stops after the bucket and the trailing number. Every call allocates a new
 * Challenge and new ContentString objects, and no state is kept between calls.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a fresh Challenge for the given id. The first thirteen constructor arguments are
        /// written out twice in every case, once in each branch. Any edit to an image, string id,
        /// text argument, bucket or number must be made in both returns, or a challenge's look
        /// changes once it is completed. Every open construction passes the same stat as the
        /// argument of StartingValueFromStat and as the first stat of its test, so the two stay
        /// aligned when a case is edited.
        /// </summary>
        private static Challenge GetChallenge27a(ChallengeAndMedalId challengeId, bool isCompleted) 
		{
			// The cases are not in id order, so look a case up by its enum name. The test helper
			// follows a pattern. Every case whose string id has no opponent (G33, G53, G63) uses
			// TestStat. Every human-opponent case uses TestStatAndResetStartingValueWhenQueried.
			// Bot cases use either helper.
			switch (challengeId) {
			// Against human players with rubber banding. The text "3" matches the count 3 passed
			// to the test, and the SecondShotPassThrough text matches the
			// ConsecutiveMatchPlaysUsingSecondShotPassThrough stat. The rubber-banding stat pairs
			// with the RubberBanding string id.
			case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_39:
				// Only a challenge that is not yet completed gets the stat source, enhancer,
				// starting value and test. A completed one is built without them.
				if (!isCompleted) {
					return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_39, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				// Same first thirteen arguments as the open branch, without the tracking
				// arguments. Keep the two in step.
				return new Challenge(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_39, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009);

			// Handicapping against hard bots. Both text arguments are "3". The first matches the
			// win count 3 in the test, and the second matches the HandicapLevel3 stat. The
			// trailing number here is -1, which is shared only with the G30 no-resets case.
			case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_9:
				if (!isCompleted) {
					return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_9, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5525, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				// Completed form of the handicapping case. It keeps -1 as its trailing number,
				// like the open branch.
				return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_9, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5525, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1);
			 
			// A single win (text "1", count 1) over one nightmare bot, tested with TestStat. The
			// DoubleShot modifier text matches the ConsecutiveMatchPlaysUsingDoubleShot stat.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_90:
				if (!isCompleted) {
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_90, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
				}
				// Completed form. It must match the open branch's images, numbers and text.
				return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_90, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5525, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809);

			// No opponent text. The text "9" matches the 9OrMoreRandomModifiers stat, not the win
			// count, which is 1. The test ends with PuzzleRaceResetsInSession and no count after
			// it. That form appears in every case whose string id mentions NoResets.
			case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_14:
				if (!isCompleted) {
					return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_14, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("9"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.PuzzleRaceResetsInSession));
				}
				// Completed form. The two trailing nulls replace the opponent and modifier text,
				// as in the open branch.
				return new Challenge(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_14, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString("9"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909);

			// Nightmare bots with random modifiers and rubber banding. The text "2" matches the
			// win count 2, and "5" matches the 5OrMoreRandomModifiers stat. The RubberBanding
			// string id pairs with the rubber-banding stat.
			case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				// Completed form with the same images and text.
				return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509);

			// Two wins (text "2", count 2) over hard bots with the ColumnFlip modifier. It uses
			// the reset variant of the test, like the other hard-bot cases here.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_101:
				if (!isCompleted) {
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_101, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
				}
				// Completed form. The fifth argument, 5575, matches the open branch.
				return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_101, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909);

			// Same shape as the ColumnFlip case above, but with the SecondShotPassThrough
			// modifier, the Rainbow07 image and the trailing number 1009.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_113:
				if (!isCompleted) {
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_113, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
				}
				// Completed form. Keep it in step with the open branch.
				return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_113, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5575, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009);

			// The only medium-bot case. The text "3" matches the win count 3, and the
			// NoRepeatedColumns3 text matches the stat of the same name.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_123:
				if (!isCompleted) {
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_123, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
				}
				// Completed form of the medium-bot case.
				return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_123, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109);

			// Human players, random modifiers and rubber banding. The text "3" matches the win
			// count 3, "5" matches the 5OrMoreRandomModifiers stat, and it uses the reset variant
			// like every human case.
			case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_15:
				if (!isCompleted) {  
					return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_15, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				// Completed form with the same text arguments.
				return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_15, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("5"), null, ChallengeBucketId.PuzzleRaceBucket, 509);

			// No opponent. The second text argument is a modifier string id, not a count. The test
			// requires one win plus the rubber-banding stat, and ends with the lone
			// PuzzleRaceResetsInSession entry. The modifier text is TogglingBlockers, while the
			// stat tested is ConsecutiveMatchPlaysUsingFloatingBlockers, so any change to one does
			// not follow the other.
			case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_3:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
				}
				// Completed form. It keeps the TogglingBlockers text.
				return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_3, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 209);

			// The only case whose starting value and test use
			// TotalMatchVictoriesOverNightmareBotPuzzleRace, the stat without Consecutive in its
			// name. The test is the count 2 followed by the lone resets stat. The fourth text
			// argument is null, since there is no modifier. The trailing number is -1.
			case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_10:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 2, StatType.PuzzleRaceResetsInSession));
				}
				// Completed form. It keeps the null modifier text and the -1.
				return new Challenge(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_10, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1);

			// The first case here using the Platinum02 large background. Human players: the text
			// "3" matches the win count 3, and "7" matches the 7OrMoreRandomModifiers stat.
			case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_22:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_22, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1));
				}
				// Completed form with the Copper01 small image.
				return new Challenge(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_22, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709);

			// A single win over one nightmare bot. The text "10" matches the
			// 10OrMoreRandomModifiers stat, while the count is 1 (text "1").
			case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, 1));
				}
				// Completed form of the ten-modifier case.
				return new Challenge(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009);

			// No opponent and no rubber banding. One win with NoRepeatedColumns3 and the lone
			// resets stat. The modifier string id is the second text argument, so the third and
			// fourth are null.
			case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_20:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_20, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.PuzzleRaceResetsInSession));
				}
				// Completed form. It keeps the three nulls in the same positions.
				return new Challenge(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_20, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109);

			// Same shape as the TogglingBlockers case, with Wildcards text and the
			// ConsecutiveMatchPlaysUsingWildcards stat. The string id has RubberBanding, so the
			// rubber-banding stat is required.
			case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_5:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_5, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
				}
				// Completed form of the Wildcards no-resets case.
				return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_5, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 309);

			// Two wins over nightmare bots with Wildcards. Unlike the other nightmare-bot modifier
			// cases, this one uses the reset variant of the test.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_33:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_33, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
				}
				// Completed form. It must match the open branch's text and images.
				return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_33, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309);

			// Like the five-modifier nightmare case, but "6" pairs with the 6OrMoreRandomModifiers
			// stat. The fifth argument is 5625 instead of 5550.
			case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				// Completed form of the six-modifier nightmare case.
				return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609);

			// The human counterpart of the case above. The text "3" matches the win count 3, and
			// "6" matches the 6OrMoreRandomModifiers stat.
			case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_19:
				if (!isCompleted) {  
					return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_19, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 5625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				// Completed form of the six-modifier human case.
				return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_19, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 5625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("6"), null, ChallengeBucketId.PuzzleRaceBucket, 609);

			// The third nightmare-bot rubber-banding case. The text "7" matches the
			// 7OrMoreRandomModifiers stat, with two wins (text "2", count 2).
			case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 5650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				// Completed form with the same 5650 and 709.
				return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPuzzleRace, 5650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("7"), null, ChallengeBucketId.PuzzleRaceBucket, 709);

			// Three wins over hard bots with Wildcards and rubber banding. The text "3" matches
			// the count 3, and it uses the reset variant.
			case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_32:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_32, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 5650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				// Completed form of the hard-bot Wildcards case.
				return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_32, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 5650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309);

			// No opponent, with RowShift and handicapping. The text "2" in the third position
			// matches the HandicapLevel2or3 stat, not a win count. The test requires one win.
			case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_19:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_19, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
				}
				// Completed form. It keeps "2" as the third text argument.
				return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_19, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709);

			// Same shape as the RowShift handicap case, with DoubleShot text and the
			// ConsecutiveMatchPlaysUsingDoubleShot stat.
			case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_22:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
				}
				// Completed form of the DoubleShot handicap case.
				return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809);

			// Handicapping with no resets. NoRepeatedColumns3 text, "2" for the HandicapLevel2or3
			// stat, one win, and the lone resets stat at the end of the test.
			case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_31:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_31, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5525, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1, StatType.PuzzleRaceResetsInSession));
				}
				// Completed form with the same Platinum09 image and 1109.
				return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_31, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5525, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109);

			// Random modifiers with handicapping. The text "6" matches the 6OrMoreRandomModifiers
			// stat, and "2" matches the HandicapLevel2or3 stat.
			case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_13:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_13, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("6"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
				}
				// Completed form of the six-modifier handicap case.
				return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_13, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5600, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("6"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609);

			// Uses the Singular handicapping string id with only the text "11", which matches the
			// 11RandomModifiers stat. The handicap stat here is HandicapLevel1or2or3, so no level
			// text is passed.
			case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_27:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_27, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("11"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}
				// Completed form. Its last three text arguments are null.
				return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_27, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5550, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular, new ContentString(StringId.PuzzleRace), new ContentString("11"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1109);

			// ColumnFlip with handicapping and no resets. The text "3" matches the HandicapLevel3
			// stat, with one win and the lone resets stat at the end.
			case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_26:
				if (!isCompleted) { 
					return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_26, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 5625, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1,  StatType.PuzzleRaceResetsInSession));
				}
				// Completed form of the ColumnFlip handicap case.
				return new Challenge(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_26, ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 5625, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909);
			}

			// Any id not listed above reaches this line and yields null, so callers must check the
			// result before using it.
			return null;
		}
	}
}
