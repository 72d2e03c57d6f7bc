/*
 * Builds the Challenge for each of a set of puzzle race challenge ids, in one of two shapes
 * depending on whether that challenge is already completed. In every case both constructor calls
 * get the same display arguments: the id, three images, an integer, the quest string, five content
 * string slots, the bucket and a second integer. Only the open shape fills the last four
 * arguments, which are the shared statsGPuzzleRaceMatchVictories, an enhancer (noEnhancer or a
 * CountdownTimer), a starting value read from a stat, and a stat test. The completed shape passes
 * null for all four. An id with no case here falls out of the switch and yields null.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Returns the Challenge for challengeId, or null when no case matches. isCompleted only
		/// chooses which of the two constructor calls runs. It never changes the images, strings,
		/// bucket or integers, so a challenge looks the same before and after completion.
		/// </summary>
		private static Challenge GetChallenge29b(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Every case returns from both of its branches, so no case falls through into the next
			// label. The only way past the switch is an id that matches none of them.
			switch (challengeId)
			{
			// One of three timer cases in this switch. Each of them keeps its second content
			// string equal to the last argument of its CountdownTimer enhancer: 40 here, 45 and 60
			// in the others. Change the pair together so the shown text and the enhancer agree.
			// The test pairs each stat with a count of 1: the consecutive victory stat, Sprouts
			// plays and rubber banding plays.
			case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_9:
				// Only an open challenge gets the tracking arguments. Once completed, the shorter
				// constructor call below is used instead.
				if (!isCompleted)
				{
					// The same stat, TotalMatchVictoriesConsecutivePuzzleRace, is passed to
					// StartingValueFromStat and as the first stat of TestStat. Every non-bot case
					// in this switch uses that pairing, while the bot cases swap in a bot victory
					// stat. The content slots hold the mode, the "40" and the modifier name, and
					// the last two slots are null.
					return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_9, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("40"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, statsGPuzzleRaceMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 32, 0, 0, true, PlayerType.None, false, 0, 40), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				// Completed form: the display arguments are copied by hand from the open form
				// above, with null for stats, enhancer, starting value and test. Any edit to an
				// image, string, bucket or integer must be made in both calls, or the challenge
				// will change its look when it completes.
				return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_9, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("40"), new ContentString(StringId.ConfigurationModifierSprouts), null, null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, null, null);
			// A NoResets case. It uses noEnhancer and names one modifier, leaving three content
			// slots null. Its TestStat ends with StatType.PuzzleRaceResetsInSession with no count
			// after it. Every case here whose id contains NoResets ends its test this way, and no
			// other case does. ColumnFlip is both the modifier string and the second tested stat.
			case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_17:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_17, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
				}
				return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_17, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
			// A handicapping case. The third content string "3" matches the tested stat
			// ConsecutiveMatchPlaysUsingHandicapLevel3. Every handicapping case in this switch
			// keeps that pairing and uses a Plural quest string. The test has three stat-count
			// pairs and no trailing resets stat, because the id has no NoResets.
			case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_26:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_26, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_26, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierColumnFlip), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
			// A bot case. It calls TestStatAndResetStartingValueWhenQueried instead of TestStat,
			// and it starts from and tests the Nightmare bot victory stat. Its required count of 3
			// equals the content string "3" placed before RobotNightmarePlural. Because the fourth
			// slot holds the modifier name, only the fifth content slot is null.
			case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_11:
				if (!isCompleted)
				{
					// The Rb bot cases end the test with the rubber banding pair. The quest string
					// carries the RubberBanding suffix, but no content slot names rubber banding.
					return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_11, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_11, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierShotBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 129, null, null, null, null);
			// The non-Rb counterpart of the bot case above. It uses the quest string without the
			// RubberBanding suffix, and its test has only two pairs: 3 Nightmare bot victories and
			// 1 StaggeredBlockLock play. Like every bot case, it uses noEnhancer.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_70:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_70, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
				}
				return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_70, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
			// The 45 second timer case. Its enhancer matches the 40 second one except for the
			// fifth argument, 64 instead of 32, and the last argument, 45. It shares
			// StaggeredBlockLock and the integer 609 with the non-Rb bot case above.
			case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_11:
				if (!isCompleted)
				{
					// The content string "45" and the enhancer's final 45 must stay equal, as in
					// the other timer cases.
					return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_11, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("45"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 64, 0, 0, true, PlayerType.None, false, 0, 45), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_11, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("45"), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
			// A NoResets case using SecondShotPassThrough. Both the second content string and the
			// second tested stat name that modifier, and the test again ends with the bare
			// PuzzleRaceResetsInSession. The integer before the quest string is 5875 here, while
			// cases such as the Handicapping one use 5900.
			case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_19:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_19, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
				}
				return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_19, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
			// A random-modifier NoResets case. No modifier is named, so the second content string
			// "8" is followed by three nulls. That "8" matches the tested stat
			// ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers. If the threshold changes, both the
			// string and the StatType must change, since the count in the test stays 1.
			case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_13:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_13, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("8"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
				}
				return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_13, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("8"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
			// The same shape as the 8-modifier case, with "9" paired with
			// ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers and a different small image and
			// integer. The id suffix numbers here (13, 15) do not follow the modifier counts.
			case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_15:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_15, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("9"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1, StatType.PuzzleRaceResetsInSession));
				}
				return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_15, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("9"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
			// An Rb Nightmare bot case: 3 victories over a Nightmare bot, one play with the second
			// tested modifier stat, and one with rubber banding enabled. It reuses the
			// RubberBanding bot quest string with RobotNightmarePlural in the third slot and the
			// modifier name in the fourth.
			case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_23:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_23, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_23, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.PuzzleRaceBucket, 209, null, null, null, null);
			// A Hard bot case. It starts from and tests
			// TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, and shows
			// RobotHardPlural instead of the Nightmare string. The count 3 still matches the
			// content string "3". It also calls TestStatAndResetStartingValueWhenQueried, like the
			// Nightmare bot cases.
			case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_104:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_104, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_104, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
			// A random-modifier handicapping case with two numeric content strings. "6" pairs with
			// ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers and "3" with
			// ConsecutiveMatchPlaysUsingHandicapLevel3. There is no trailing resets stat, because
			// the quest string has no NoResets.
			case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_14:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_14, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("6"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_14, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("6"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, null, null);
			// The same as the 6-modifier handicapping case, with "7" paired with the 7-or-more
			// random modifier stat and the integer 709 instead of 609.
			case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_17:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_17, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("7"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_17, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("7"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);
			// Combines the random-modifier handicapping shape with NoResets. It uses "8" and "3"
			// as content strings, the HandicappingNoResetsPlural quest string, and a test that
			// ends with the bare PuzzleRaceResetsInSession after its three pairs.
			case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_20:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_20, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("8"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
				}
				return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_20, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("8"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
			// The 9-modifier version of the case above, which keeps the handicap level 3 pair and
			// the trailing resets stat.
			case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_23:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_23, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("9"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1, StatType.PuzzleRaceResetsInSession));
				}
				return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_23, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("9"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
			// Uses the same "8" and "3" as the NoResets case above but is a different challenge.
			// It uses the HandicappingPlural quest string, a gold small image and no trailing
			// resets stat. Keep the two apart when editing, since only their quest string, image
			// and test ending differ.
			case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_20:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_20, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("8"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_20, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("8"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, null, null);
			// The only non-Rb timer case. Its enhancer differs from the Rb timer cases in its
			// fifth argument (512) and its eighth argument (false instead of true), and its last
			// argument is 60, matching the "60" content string. The test drops the rubber banding
			// pair, leaving two pairs.
			case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_20:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_20, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 512, 0, 0, false, PlayerType.None, false, 0, 60), StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
				}
				return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_20, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null);
			// A handicapping case with SecondShotPassThrough as the named modifier, and the
			// integer 1009 shared with the other SecondShotPassThrough cases here. Its test
			// requires one consecutive victory, one SecondShotPassThrough play and one handicap
			// level 3 play.
			case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_29:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_29, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_29, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
			// An Rb Hard bot case with SecondShotPassThrough. Its test has three pairs: 3
			// Hard-or-harder victories, 1 SecondShotPassThrough play and 1 rubber banding play,
			// and the starting value comes from the same Hard bot stat.
			case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_116:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_116, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_116, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
			// A non-Rb Nightmare bot case with a lower count. The content string "2" and the test
			// count 2 for Nightmare bot victories agree, so changing the requirement means editing
			// both. ColumnFlip is the only modifier pair.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_105:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_105, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
				}
				return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_105, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, null, null);
			// The same 2-victory Nightmare bot shape with SecondShotPassThrough, using a gold
			// small image and the integer 1009.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_117:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_117, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
				}
				return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_117, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, null, null);
			// An Rb Nightmare bot case with Wildcards. It needs 3 Nightmare bot victories, as the
			// "3" shows, plus one Wildcards play and one rubber banding play.
			case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_35:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_35, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
				}
				return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_35, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, null, null);
			// A non-Rb Nightmare bot case with RowShift. It has two test pairs and the plain
			// OverPlayerUsingModifier quest string.
			case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_82:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_82, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
				}
				return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_82, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, null, null);
			// A handicapping case with NoRepeatedColumns3. It shares the integer 1109 with the 60
			// second timer case, which names the same modifier. Its three pairs are one
			// consecutive victory, one NoRepeatedColumns3 play and one handicap level 3 play.
			case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_32:
				if (!isCompleted)
				{
					return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_32, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace), TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
				}
				return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_32, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPuzzleRace, 5900, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, null, null);
			}
			// Reached only when challengeId matches none of the cases, whatever isCompleted is.
			// Callers get null rather than an exception and must check for it.
			return null;
		}
	}
}
