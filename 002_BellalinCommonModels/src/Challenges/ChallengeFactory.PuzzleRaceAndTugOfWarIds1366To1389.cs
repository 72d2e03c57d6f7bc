/*
 * Turns a challenge id into a Challenge object for one puzzle race id and a run of tug of war ids,
 * and returns null for any other id. Each case builds its challenge in one of two shapes, chosen
 * by isCompleted. An open challenge gets the display arguments plus four tracking arguments: a
 * stats list, a gameplay enhancer, a starting value read from a stat and a test on one or more
 * stats. A completed challenge gets the display arguments alone. The display arguments are written
 * out twice per case as separate literals, so an edit to one shape must be copied to the other.
 * Every case relies on shared class members such as noEnhancer, the stats lists,
 * StartingValueFromStat and the TestStat helpers.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Returns a new Challenge on each call; nothing is cached, so two calls with the same
		/// arguments give two distinct objects. Two rules hold for every case in this method.
		/// First, the test target is 1 wherever TestStat is used, and 2 or 3 wherever
		/// TestStatAndResetStartingValueWhenQueried is used. Second, the stat given to
		/// StartingValueFromStat is the same StatType named first in that case's test.
		/// </summary>
		private static Challenge GetChallenge30b(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// An id with no case falls through to default and yields null, so callers must check
			// the result. Adding an id means adding a case with both the open and the completed
			// shape.
			switch (challengeId)
			{
			// The only puzzle race case here. It uses the puzzle race bucket and stats list, a
			// rainbow big background instead of copper, and the value 1109 with the
			// NoRepeatedColumns3 modifier text, in the same way that 209, 309 and 409 go with the
			// other modifiers below.
			case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_131:
				// Open challenges carry tracking data and completed ones carry only what is
				// displayed, so this check picks the longer constructor call when the challenge is
				// still open.
				if (!isCompleted)
				{
					// The test joins three conditions: a target of 3 on the nightmare-bot
					// consecutive victory stat, then a value of 1 each for the NoRepeatedColumns3
					// play stat and the rubber banding play stat. The displayed "3" and the
					// numeric 3 are separate literals and must change together.
					return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_131, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				// Completed shape: the same first thirteen arguments as the open shape, with the
				// stats list, enhancer, starting value and test left off.
				return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_131, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109);
			// The simplest tug of war case. Every content slot after the mode name is null, and
			// the test needs a target of 1 on the plain tug of war victory stat.
			case ChallengeAndMedalId.H0_TugOfWarMatchVictory_0:
				if (!isCompleted)
				{
					// From here on, every tug of war case shares BackgroundBigCopper01,
					// TugOfWarBucket and statsHTugOfWarMatchVictories. Only the small background,
					// the fifth argument, the text ids and the tested stats vary.
					return new Challenge(ChallengeAndMedalId.H0_TugOfWarMatchVictory_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 575, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.TugOfWar), null, null, null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesTugOfWar, 1));
				}
				// The thirteenth argument is -1 here. In this method, -1 goes with every case that
				// shows no modifier text; modifier cases pass 209, 309, 409 or 1109 instead.
				return new Challenge(ChallengeAndMedalId.H0_TugOfWarMatchVictory_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 575, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.TugOfWar), null, null, null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Bot cases tie the opponent text to the victory stat: RobotEasy text reads an
			// EasyBotOrHarder stat and RobotMedium text reads a MediumBotOrHarder stat. The
			// displayed count string matches the test target, here "1" and 1.
			case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_0:
				if (!isCompleted)
				{
					// The fifth argument is 700. Across the tug of war cases it rises in case
					// order from 575 to 1975, and 1900 is the only value used by two cases.
					return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 700, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 1));
				}
				return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 700, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Two easy bots: the plural robot text goes with a count above 1, and the target of 2
			// moves the test to the resetting variant.
			case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_1:
				if (!isCompleted)
				{
					// Same stat for the starting value and the test as the one-bot easy case, so
					// both cases count wins on one stat; only the target differs.
					return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 800, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 2));
				}
				return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 800, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// No count or opponent text. The test takes the plain victory stat with target 1,
			// followed by TugOfWarResetsInSession with no value after it. This is the only case in
			// this method that uses that three-argument form.
			case ChallengeAndMedalId.H3_TugOfWarMatchVictoryNoResets_0:
				if (!isCompleted)
				{
					// Quest text is the NoResets form, and the second content slot stays null
					// because no count is shown.
					return new Challenge(ChallengeAndMedalId.H3_TugOfWarMatchVictoryNoResets_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 925, StringId.QuestMultiplayerMatchVictoryNoResets, new ContentString(StringId.TugOfWar), null, null, null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesTugOfWar, 1, Bellalin.Common.Models.Stats.StatType.TugOfWarResetsInSession));
				}
				return new Challenge(ChallengeAndMedalId.H3_TugOfWarMatchVictoryNoResets_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 925, StringId.QuestMultiplayerMatchVictoryNoResets, new ContentString(StringId.TugOfWar), null, null, null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// One medium bot: the same shape as the one-easy-bot case, but the MediumBotOrHarder
			// stat is read for both the starting value and the test.
			case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_2:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 950, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 1));
				}
				return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 950, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Three easy bots: a target of 3 with the resetting test, on the same EasyBotOrHarder
			// stat as the one-win and two-win easy cases.
			case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_3:
				if (!isCompleted)
				{
					// The plural easy robot text is reused for any count above 1, so only the
					// count string and the numeric target change between the two-bot and three-bot
					// cases.
					return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 1050, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 3));
				}
				return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 1050, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Rubber banding cases use the RubberBanding quest text and add the pair
			// ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 to the test. Their victory stats
			// are the plain ones, not the Consecutive ones that modifier and handicap cases read.
			case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_0:
				if (!isCompleted)
				{
					// Target 1, so TestStat is used; the rubber banding pair follows the victory
					// stat and its target.
					return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 1125, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 1, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 1125, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Modifier case. The fourth content string names the modifier, the thirteenth argument
			// is 209 for TogglingBlockers, and the test adds
			// ConsecutiveMatchPlaysUsingFloatingBlockers with 1. The text id and the stat have
			// different names, so changing the modifier means updating the StringId, the number
			// and the StatType together.
			case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_0:
				if (!isCompleted)
				{
					// Modifier cases against bots read the MediumBotOrHarderConsecutive victory
					// stat rather than the plain MediumBotOrHarder one.
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 1200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
				}
				return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 1200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209);
			// Two medium bots: the resetting test with target 2 on the MediumBotOrHarder stat,
			// matching the displayed "2".
			case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_4:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 1275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 2));
				}
				return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 1275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Handicap over bots uses the singular handicap text with no fourth content string. It
			// requires ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1, along with three wins
			// on the EasyBotOrHarderConsecutive stat.
			case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_0:
				if (!isCompleted)
				{
					// Target 3 means the resetting variant, which also carries the extra handicap
					// pair after the target.
					return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 1300, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar, 3, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}
				return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 1300, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Same shape as the one-medium-bot TogglingBlockers case, but with the Wildcards text,
			// the value 309 and the Wildcards play stat.
			case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_12:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_12, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 1375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
				}
				return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_12, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 1375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309);
			// Two easy bots with rubber banding: the resetting test carries the victory target 2
			// and then the rubber banding pair.
			case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_1:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 1425, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 2, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 1425, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// One medium bot with rubber banding, so TestStat with target 1 on the
			// MediumBotOrHarder stat plus the rubber banding pair.
			case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_2:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 1500, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 1, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 1500, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Three medium bots: the resetting test on the MediumBotOrHarder stat with target 3.
			case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_6:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_6, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 1550, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 3));
				}
				return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_6, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 1550, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Three easy bots with rubber banding: the same stats as the two-bot rubber banding
			// case, with the target raised to 3.
			case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_3:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 1600, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 3, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 1600, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Two medium bots with TogglingBlockers: 209 again with the floating blockers play
			// stat, and because the target is 2 the resetting test is used.
			case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_1:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar, 1625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
				}
				return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar, 1625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209);
			// The only case in this method with a real enhancer instead of noEnhancer. It is a
			// CountdownTimer for TugOfWar whose last argument, 60, matches the "60" shown in the
			// second content string, so both must change together. The test itself is just one
			// plain victory.
			case ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_0:
				if (!isCompleted)
				{
					// The remaining positional enhancer arguments are literals; only the mode and
					// the final 60 tie back to the displayed text.
					return new Challenge(ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 1700, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.TugOfWar), new ContentString("60"), null, null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Bellalin.Common.Models.Games.Modes.ModeType.TugOfWar, -1, true, 0, 0, 0, false, Bellalin.Common.Models.Players.PlayerType.None, false, 0, 60), StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesTugOfWar, 1));
				}
				// The completed shape drops the enhancer along with the other tracking arguments,
				// as it does in every case.
				return new Challenge(ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 1700, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.TugOfWar), new ContentString("60"), null, null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Human opponent: PlayerHuman replaces the robot text and the victory stat is
			// OverAnyHumanConsecutive. The handicap pair uses the same Level1or2or3 stat as the
			// first handicap-over-bots case.
			case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_0:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 1750, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
				}
				return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 1750, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.TugOfWarBucket, -1);
			// Two medium bots with Wildcards: 309, the Wildcards play stat, and target 2 with the
			// resetting test.
			case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_13:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_13, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 1800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
				}
				return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_13, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 1800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309);
			// No opponent. The modifier text sits in the second content string instead of the
			// fourth, the quest text is the UsingModifier form without OverPlayer, and the victory
			// stat is TotalMatchVictoriesConsecutiveTugOfWar.
			case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_0:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 1825, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
				}
				return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 1825, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.TugOfWarBucket, 209);
			// One medium bot with RepeatedColorLock: the only case in this method using 409 and
			// the ConsecutiveMatchPlaysUsingRepeatedColorLock stat.
			case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_24:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_24, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
				}
				return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_24, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409);
			// Plural handicap text. The extra "2" in the fourth content string goes with the
			// ConsecutiveMatchPlaysUsingHandicapLevel2or3 stat, where the singular case uses
			// Level1or2or3. Its fifth argument, 1900, equals that of the case before it.
			case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_1:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar, 3, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
				}
				return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.TugOfWarBucket, -1);
			// Wildcards without an opponent: the same shape as the TogglingBlockers no-opponent
			// case, with 309 and the Wildcards play stat.
			case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_1:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 1975, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StartingValueFromStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(Bellalin.Common.Models.Stats.StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, Bellalin.Common.Models.Stats.StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
				}
				return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 1975, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.TugOfWarBucket, 309);
			// Any id not listed above returns null here instead of throwing.
			default:
				return null;
			}
		}
	}
}
