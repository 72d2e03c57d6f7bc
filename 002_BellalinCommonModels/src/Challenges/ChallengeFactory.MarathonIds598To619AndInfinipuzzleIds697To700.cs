/*
 * Builds a Challenge for a given ChallengeAndMedalId, covering a set of Marathon challenges and a
 * set of Infinipuzzle challenges, and returns null for any other id. GetChallenge13b switches on
 * the id, and each case calls the Challenge constructor with fixed images, a fixed number, a
 * StringId, up to two ContentString values, a bucket and -1. Four trailing arguments come from
 * shared members of the partial ChallengeFactory class: a stats set, an enhancer, an optional
 * starting value and a test from TestStat or TestStatAfterScore. When isCompleted is true those
 * four become null. The ContentString values repeat the numbers given to the test and the
 * enhancer, so they must be edited together.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{

	public static partial class ChallengeFactory
	{

		#region Anything newer than Crush 1.3.2

		#region Challenge 13b - Too much variance in meanings. Couldn't handle these stats.

		/// <summary>
		/// Each matching case returns a new Challenge, so two calls give two separate objects.
		/// isCompleted is read only in the four trailing ternaries of each call. Images, number,
		/// StringId, ContentStrings and bucket are the same whether or not the challenge is
		/// completed.
		/// </summary>
		private static Challenge GetChallenge13b(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Every case ends in return, so no case falls through and case order does not change
			// the result. Marathon cases come first and Infinipuzzle cases follow.
			switch (challengeId)
			{

				// The plural string is paired with ContentString("2"), the same count of 2 given
				// to TestStatAfterScore. The second stat pair is BlocksReachedBottomPlayableRow
				// with 0.
				case ChallengeAndMedalId.D6_MarathonClearAfterBlocksHaveReachedBottomRow_1:
				{
					// The number passed fourth (3350 here) differs from case to case and is a
					// fixed value per challenge. Nothing in these cases derives it from the other
					// arguments.
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow11,
						ChallengeImage.ForegroundMarathon,
						3350,
						StringId.QuestMarathonClearAfterBlocksHaveReachedBottomRowPlural,
						new ContentString("2"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksCleared,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStatAfterScore(StatType.MarathonAllBlocksCleared, 2, StatType.BlocksReachedBottomPlayableRow, 0)
					);
					return challengeCompleted;
				}

				// Uses the singular string with a count of 1. The first ContentString therefore
				// carries the score figure 300, which matches the 300 given to TestStatAfterScore
				// for MarathonScoreInRound.
				case ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_1:
				{
					// The AfterScore wildcard cases use statsDMarathonBlocksShotWildcardTriplet.
					// The plain wildcard cases further down use statsDMarathonWildcardTriplet.
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallPlatinum10,
						ChallengeImage.ForegroundMarathon,
						3500,
						StringId.QuestMarathonWildcardTripletAfterScoreNoMismatchSingular,
						new ContentString("300"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShotWildcardTriplet,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStatAfterScore(StatType.MarathonWildcardTripletsBeforeMismatch, 1, StatType.MarathonScoreInRound, 300)
					);
					return challengeCompleted;
				}

				// The singular variant of D60 passes no ContentString at all. The count of 1 is
				// not shown, and the bottom-row value 0 has no text argument either.
				case ChallengeAndMedalId.D60_MarathonClearAfterBlocksHaveReachedBottomRowNoMismatch_0:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallRainbow05,
						ChallengeImage.ForegroundMarathon,
						3500,
						StringId.QuestMarathonClearAfterBlocksHaveReachedBottomRowNoMismatchSingular,
						null,
						null,
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksCleared,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStatAfterScore(StatType.MarathonAllBlocksClearedBeforeMismatch, 1, StatType.BlocksReachedBottomPlayableRow, 0)

					);
					return challengeCompleted;
				}

				// The plural D60 variant differs from the singular one only in images, number,
				// string, ContentString("2") and a count of 2 instead of 1.
				case ChallengeAndMedalId.D60_MarathonClearAfterBlocksHaveReachedBottomRowNoMismatch_1:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallGold09,
						ChallengeImage.ForegroundMarathon,
						3600,
						StringId.QuestMarathonClearAfterBlocksHaveReachedBottomRowNoMismatchPlural,
						new ContentString("2"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksCleared,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStatAfterScore(StatType.MarathonAllBlocksClearedBeforeMismatch, 2, StatType.BlocksReachedBottomPlayableRow, 0)

					);
					return challengeCompleted;
				}

				// First ContentString is the clear count (2), second is the timer value (60). The
				// 60 matches the last enhancer argument.
				case ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_4:
				{
					// Among the Marathon cases, the fourth enhancer argument is true for
					// challenges without NoMismatch in their id and false for NoMismatch ones. D40
					// passes true.
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallGold03,
						ChallengeImage.ForegroundMarathon,
						3450,
						StringId.QuestMarathonBlocksClearedTimerPlural,
						new ContentString("2"),
						new ContentString("60"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksCleared,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60),
						null,
						isCompleted ? null : TestStat(StatType.MarathonAllBlocksCleared, 2)
					);
					return challengeCompleted;
				}

				// ContentString("3") matches TestStat's 3 and ContentString("150") matches the
				// enhancer's 150. The fourth enhancer argument is false, as in the other
				// NoMismatch cases.
				case ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_3:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallRainbow05,
						ChallengeImage.ForegroundMarathon,
						3325,
						StringId.QuestMarathonBlocksClearedTimerNoMismatchPlural,
						new ContentString("3"),
						new ContentString("150"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksCleared,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 150),
						null,
						isCompleted ? null : TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 3)
					);
					return challengeCompleted;
				}

				// Same shape as D42_3 with smaller figures: 2 clears within 60, each figure
				// appearing once in a ContentString and once in the test or enhancer.
				case ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_4:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallCopper07,
						ChallengeImage.ForegroundMarathon,
						3550,
						StringId.QuestMarathonBlocksClearedTimerNoMismatchPlural,
						new ContentString("2"),
						new ContentString("60"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksCleared,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 60),
						null,
						isCompleted ? null : TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 2)
					);
					return challengeCompleted;
				}

				// Timed wildcard count without the mismatch rule. The enhancer's fourth argument
				// is true and the test reads MarathonWildcardTriplets rather than the
				// BeforeMismatch stat.
				case ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_4:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallRainbow11,
						ChallengeImage.ForegroundMarathon,
						3525,
						StringId.QuestMarathonWildcardTripletTimerPlural,
						new ContentString("3"),
						new ContentString("120"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonWildcardTriplet,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 120),
						null,
						isCompleted ? null : TestStat(StatType.MarathonWildcardTriplets, 3)
					);
					return challengeCompleted;
				}

				// Untimed, so noEnhancer is used and only one ContentString is set, holding the
				// count 3 that TestStat also receives.
				case ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_2:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallSilver08,
						ChallengeImage.ForegroundMarathon,
						3400,
						StringId.QuestMarathonWildcardTripletNoMismatchPlural,
						new ContentString("3"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonWildcardTriplet,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 3)
					);
					return challengeCompleted;
				}

				// Same counts as D51_2 (3 triplets), but adds a 120 countdown. The fourth enhancer
				// argument is false because the id carries NoMismatch.
				case ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_4:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallRainbow05,
						ChallengeImage.ForegroundMarathon,
						3675,
						StringId.QuestMarathonWildcardTripletTimerNoMismatchPlural,
						new ContentString("3"),
						new ContentString("120"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonWildcardTriplet,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 120),
						null,
						isCompleted ? null : TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 3)
					);
					return challengeCompleted;
				}

				// The _3 variant asks for 2 within 60, while the _4 variant above asks for 3
				// within 120. Case order does not follow the suffix number.
				case ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_3:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallGold09,
						ChallengeImage.ForegroundMarathon,
						3450,
						StringId.QuestMarathonWildcardTripletTimerNoMismatchPlural,
						new ContentString("2"),
						new ContentString("60"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonWildcardTriplet,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 60),
						null,
						isCompleted ? null : TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 2)
					);
					return challengeCompleted;
				}

				// Plural AfterScore form: the first ContentString is the count (2), the second is
				// the score figure (100). This is the reverse of the singular D54_1, which puts
				// the score figure first.
				case ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_2:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallPlatinum04,
						ChallengeImage.ForegroundMarathon,
						3650,
						StringId.QuestMarathonWildcardTripletAfterScoreNoMismatchPlural,
						new ContentString("2"),
						new ContentString("100"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShotWildcardTriplet,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStatAfterScore(StatType.MarathonWildcardTripletsBeforeMismatch, 2, StatType.MarathonScoreInRound, 100)

					);
					return challengeCompleted;
				}

				// Score target 300 within a 120 countdown. The score threshold goes into TestStat
				// and the first ContentString, and the timer value into the enhancer and the
				// second ContentString.
				case ChallengeAndMedalId.D0_MarathonTimer_2:
				{
					// The literal id equals challengeId, because this case runs only when the two
					// match. Either form yields the same Challenge.
					Challenge challengeCompleted = new Challenge(
						ChallengeAndMedalId.D0_MarathonTimer_2,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallCopper07,
						ChallengeImage.ForegroundMarathon,
						3400,
						StringId.QuestMarathonScoreTimer,
						new ContentString("300"),
						new ContentString("120"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShot,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 120),
						null,
						isCompleted ? null : TestStat(StatType.MarathonScoreInRound, 300)
					);
					return challengeCompleted;
				}

				// Untimed score target tested against MarathonScoreBeforeMismatch. The 750 appears
				// in both the ContentString and TestStat.
				case ChallengeAndMedalId.D00_MarathonNoMismatch_3:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallSilver02,
						ChallengeImage.ForegroundMarathon,
						3400,
						StringId.QuestMarathonScoreNoMismatch,
						new ContentString("750"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShot,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStat(StatType.MarathonScoreBeforeMismatch, 750)
					);
					return challengeCompleted;
				}

				// Score 100 before a mismatch within a 30 countdown. The pairing follows the timed
				// score cases: first ContentString is the score, second is the timer.
				case ChallengeAndMedalId.D01_MarathonNoMismatchTimer_3:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow01,
						ChallengeImage.BackgroundSmallPlatinum04,
						ChallengeImage.ForegroundMarathon,
						3500,
						StringId.QuestMarathonScoreTimerNoMismatch,
						new ContentString("100"),
						new ContentString("30"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShot,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 30),
						null,
						isCompleted ? null : TestStat(StatType.MarathonScoreBeforeMismatch, 100)
					);
					return challengeCompleted;
				}

				// Plural AfterScore block clearing: count 2 first, score gate 500 second. Both
				// match the arguments of TestStatAfterScore.
				case ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_2:
				{
					// Passing the literal id is equivalent to challengeId inside this case.
					Challenge challengeCompleted = new Challenge(
						ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_2,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum04,
						ChallengeImage.ForegroundMarathon,
						3300,
						StringId.QuestMarathonBlocksClearedAfterScoreNoMismatchPlural,
						new ContentString("2"),
						new ContentString("500"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShotBlocksCleared,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStatAfterScore(StatType.MarathonAllBlocksClearedBeforeMismatch, 2, StatType.MarathonScoreInRound, 500)
					);
					return challengeCompleted;
				}

				// Singular counterpart of D44_2. The count of 1 is implied, so the only
				// ContentString holds the score gate 800.
				case ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_3:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallSilver08,
						ChallengeImage.ForegroundMarathon,
						3600,
						StringId.QuestMarathonBlocksClearedAfterScoreNoMismatchSingular,
						new ContentString("800"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShotBlocksCleared,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStatAfterScore(StatType.MarathonAllBlocksClearedBeforeMismatch, 1, StatType.MarathonScoreInRound, 800)
					);
					return challengeCompleted;
				}

				// Score 300 before a mismatch within a 100 countdown. Compared with D01_3, all
				// three of score, timer and number are larger.
				case ChallengeAndMedalId.D01_MarathonNoMismatchTimer_4:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallPlatinum10,
						ChallengeImage.ForegroundMarathon,
						3650,
						StringId.QuestMarathonScoreTimerNoMismatch,
						new ContentString("300"),
						new ContentString("100"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShot,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 100),
						null,
						isCompleted ? null : TestStat(StatType.MarathonScoreBeforeMismatch, 300)
					);
					return challengeCompleted;
				}

				// Uses HorizontalMovesCounter instead of CountdownTimer. The enhancer's last
				// argument (125) is a moves limit mirrored by the second ContentString, and 150 is
				// the score for TestStat.
				case ChallengeAndMedalId.D7_MarathonScoreWithinMoves_2:
				{
					// The literal id matches challengeId here, as in the other cases that spell it
					// out.
					Challenge challengeCompleted = new Challenge(
						ChallengeAndMedalId.D7_MarathonScoreWithinMoves_2,
						ChallengeImage.BackgroundBigPlatinum02,
						ChallengeImage.BackgroundSmallPlatinum10,
						ChallengeImage.ForegroundMarathon,
						3300,
						StringId.QuestMarathonScoreWithinMoves,
						new ContentString("150"),
						new ContentString("125"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShot,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 125),
						null,
						isCompleted ? null : TestStat(StatType.MarathonScoreInRound, 150)
					);
					return challengeCompleted;
				}

				// Score 250 within 215 moves. The moves figure appears twice, in the second
				// ContentString and in the enhancer's last argument.
				case ChallengeAndMedalId.D7_MarathonScoreWithinMoves_3:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallSilver02,
						ChallengeImage.ForegroundMarathon,
						3575,
						StringId.QuestMarathonScoreWithinMoves,
						new ContentString("250"),
						new ContentString("215"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShot,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 215),
						null,
						isCompleted ? null : TestStat(StatType.MarathonScoreInRound, 250)
					);
					return challengeCompleted;
				}

				// Score and moves are both 250. The first ContentString feeds TestStat's
				// MarathonScoreBeforeMismatch and the second feeds the moves counter, whose fourth
				// argument is false as in the other NoMismatch cases.
				case ChallengeAndMedalId.D70_MarathonScoreWithinMovesNoMismatch_1:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallGold03,
						ChallengeImage.ForegroundMarathon,
						3600,
						StringId.QuestMarathonScoreWithinMovesNoMismatch,
						new ContentString("250"),
						new ContentString("250"),
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShot,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 250),
						null,
						isCompleted ? null : TestStat(StatType.MarathonScoreBeforeMismatch, 250)
					);
					return challengeCompleted;
				}

				// The only case that fills the starting-value argument. StartingValueFromStat and
				// TestStat both read BestMarathonScoreInRound, with a test value of 1, and both
				// are null when completed.
				case ChallengeAndMedalId.D8_MarathonNewHighscore_0:
				{
					// No ContentString is passed, so the quest text for this case gets no
					// substituted figures.
					Challenge challengeCompleted = new Challenge(
						ChallengeAndMedalId.D8_MarathonNewHighscore_0,
						ChallengeImage.BackgroundBigRainbow02,
						ChallengeImage.BackgroundSmallRainbow11,
						ChallengeImage.ForegroundMarathon,
						3700,
						StringId.QuestMarathonNewHighScore,
						null,
						null,
						null,
						null,
						null,
						ChallengeBucketId.MarathonBucket, -1,
						isCompleted ? null : statsDMarathonBlocksShot,
						isCompleted ? null : noEnhancer,
						isCompleted ? null : StartingValueFromStat(StatType.BestMarathonScoreInRound),
						isCompleted ? null : TestStat(StatType.BestMarathonScoreInRound, 1)
					);
					return challengeCompleted;
				}


				// First Infinipuzzle case: it switches to InfinipuzzleBucket,
				// ForegroundInfinipuzzle and much smaller fixed numbers (575 to 850) than the
				// Marathon cases (3300 to 3700).
				case ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_0:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigCopper01,
						ChallengeImage.BackgroundSmallCopper01,
						ChallengeImage.ForegroundInfinipuzzle,
						575,
						StringId.QuestInfinipuzzleBlocksClearedSingular,
						null,
						null,
						null,
						null,
						null,
						ChallengeBucketId.InfinipuzzleBucket, -1,
						isCompleted ? null : statsFInfinipuzzleAllBlocksCleared,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStat(StatType.InfinipuzzleAllBlocksCleared, 1)
					);
					return challengeCompleted;
				}

				// Plural form with count 3, carried in both the ContentString and TestStat.
				case ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_1:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigCopper01,
						ChallengeImage.BackgroundSmallCopper09,
						ChallengeImage.ForegroundInfinipuzzle,
						800,
						StringId.QuestInfinipuzzleBlocksClearedPlural,
						new ContentString("3"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.InfinipuzzleBucket, -1,
						isCompleted ? null : statsFInfinipuzzleAllBlocksCleared,
						isCompleted ? null : noEnhancer,
						null,
						isCompleted ? null : TestStat(StatType.InfinipuzzleAllBlocksCleared, 3)
					);
					return challengeCompleted;
				}

				// Singular timed form. The count of 1 is implied, so the only ContentString holds
				// the 10 given to the CountdownTimer, which uses ModeType.InfinitePuzzle.
				case ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_0:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigCopper01,
						ChallengeImage.BackgroundSmallSilver02,
						ChallengeImage.ForegroundInfinipuzzle,
						850,
						StringId.QuestInfinipuzzleBlocksClearedTimerSingular,
						new ContentString("10"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.InfinipuzzleBucket, -1,
						isCompleted ? null : statsFInfinipuzzleAllBlocksCleared,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 10),
						null,
						isCompleted ? null : TestStat(StatType.InfinipuzzleAllBlocksCleared, 1)
					);

					return challengeCompleted;
				}

				// Counts cleared segments rather than whole clears: 3 segments within 30. It uses
				// statsFInfinipuzzleSegmentCleared and StatType.InfinipuzzleSegmentsCleared.
				case ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_0:
				{
					Challenge challengeCompleted = new Challenge(
						challengeId,
						ChallengeImage.BackgroundBigCopper01,
						ChallengeImage.BackgroundSmallCopper05,
						ChallengeImage.ForegroundInfinipuzzle,
						700,
						StringId.QuestInfinipuzzleSegmentsClearedTimerPlural,
						new ContentString("3"),
						new ContentString("30"),
						null,
						null,
						null,
						ChallengeBucketId.InfinipuzzleBucket, -1,
						isCompleted ? null : statsFInfinipuzzleSegmentCleared,
						isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 30),
						null,
						isCompleted ? null : TestStat(StatType.InfinipuzzleSegmentsCleared, 3)
					);

					return challengeCompleted;
				}

			}

			// Reached only when no case matches, so callers receive null for every id outside this
			// set and must check for it before using the result.
			return null;
		}
		#endregion
		#endregion


	}
}
