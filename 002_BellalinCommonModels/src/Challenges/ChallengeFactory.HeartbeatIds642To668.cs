/*
 * Builds the Heartbeat-mode challenge definitions grouped under challenge 11.a. One static method
 * switches on a ChallengeAndMedalId and returns a fully populated Challenge, or null for any id it
 * does not list. Each case passes the Challenge constructor three images, an integer, a quest
 * string id with five ContentString parameter slots, and the Heartbeat bucket, followed by the
 * named stats event, gameplay enhancer and stat test. The isCompleted flag sets those three
 * gameplay-facing parts to null, so a finished challenge keeps only its display data. The cases
 * draw on shared ChallengeFactory members: the statsE… events, noEnhancer, and the TestStat and
 * TestStatAfterScore helpers.
 */
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		#region Main Challenge Creators

		#region Challenge 11.a

		/// <summary>
		/// Builds a new Challenge on every call, so no object is shared between calls. When
		/// isCompleted is true, statsEvent, gameplayEnhancer and testStat are null, while the
		/// images, integer, text, parameters and bucket stay the same. rewardIds is null in every
		/// case regardless of the flag. Example: E30_HeartbeatBlocksClearedTimer_1 with isCompleted
		/// false yields a 30-second countdown and a test for one full clear. The same id with true
		/// yields the same card with no timer and no test.
		/// </summary>
		private static Challenge GetChallenge11a(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// The cases sit in Difficulty Zero, One and Two regions, which only group the source
			// and change no behaviour. Within Difficulty One and Two, the integer after the images
			// never decreases from one case to the next, so placing a new case by its number keeps
			// that order. Each displayed ContentString is a literal copy of a threshold used by
			// the test or the enhancer, so the two must be edited together.
			switch (challengeId)
			{
				#region Difficulty Zero


				#region 5 Medals

				// The two parameters are 100 and 40. The 100 feeds TestStat on
				// HeartbeatScoreInRound, and the 40 becomes timeLimit on the countdown enhancer.
				// The -1 and true arguments are repeated unchanged across the plain timer cases.
				case ChallengeAndMedalId.E0_HeartbeatTimer_4:
					return new Challenge
					(
						ChallengeAndMedalId.E0_HeartbeatTimer_4,
						ChallengeImage.BackgroundBigGold01,
						ChallengeImage.BackgroundSmallCopper05,
						ChallengeImage.ForegroundHeartbeat,

						2300,

						StringId.QuestHeartbeatScoreTimer,
						new ContentString("100"),
						new ContentString("40"),
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShot,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, timeLimit: 40),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatScoreInRound, 100)
					);

				// Same shape as the case above, with the score raised to 200 and the countdown to
				// 70. Both numbers appear twice: once as display text and once in the enhancer or
				// the test.
				case ChallengeAndMedalId.E0_HeartbeatTimer_5:
					return new Challenge
					(
						ChallengeAndMedalId.E0_HeartbeatTimer_5,
						ChallengeImage.BackgroundBigGold02,
						ChallengeImage.BackgroundSmallSilver11,
						ChallengeImage.ForegroundHeartbeat,

						2600,

						StringId.QuestHeartbeatScoreTimer,
						new ContentString("200"),
						new ContentString("70"),
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShot,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, timeLimit: 70),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatScoreInRound, 200)
					);

				// Only one parameter is shown because no timer is attached. noEnhancer is used,
				// and the test reads HeartbeatScoreBeforeMismatch against 200 rather than the
				// plain round score.
				case ChallengeAndMedalId.E00_HeartbeatNoMismatch_3:
					return new Challenge
					(
						ChallengeAndMedalId.E00_HeartbeatNoMismatch_3,
						ChallengeImage.BackgroundBigGold01,
						ChallengeImage.BackgroundSmallSilver01,
						ChallengeImage.ForegroundHeartbeat,

						2325,

						StringId.QuestHeartbeatScoreNoMismatch,
						new ContentString("200"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShot,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatScoreBeforeMismatch, 200)
					);

				// Combines the no-mismatch score stat with a 90-second countdown. Among the
				// countdown cases in this method, the fourth enhancer argument is false only for
				// the NoMismatch ids such as this one, and true for every plain timer.
				case ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_2:
					return new Challenge
					(
						ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_2,
						ChallengeImage.BackgroundBigGold02,
						ChallengeImage.BackgroundSmallCopper08,
						ChallengeImage.ForegroundHeartbeat,

						2525,

						StringId.QuestHeartbeatScoreTimerNoMismatch,
						new ContentString("150"),
						new ContentString("90"),
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShot,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, false, timeLimit: 90),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatScoreBeforeMismatch, 150)
					);

				// Uses the triplets stats event rather than blocks shot, matching the
				// HeartbeatTripletStreak stat tested against 75. No time limit or second parameter
				// is given.
				case ChallengeAndMedalId.E1_HeartbeatTripletStreak_2:
					return new Challenge
					(
						ChallengeAndMedalId.E1_HeartbeatTripletStreak_2,
						ChallengeImage.BackgroundBigGold02,
						ChallengeImage.BackgroundSmallPlatinum04,
						ChallengeImage.ForegroundHeartbeat,
						2650,
						

						StringId.QuestHeartbeatTripletStreak,

						new ContentString("75"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatTriplets,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatTripletStreak, 75)
					);

				#endregion



				#endregion




				#region Difficulty One


				#region 5 Medals

				// Although it sits in Difficulty One, it asks for two full clears. The plural
				// string carries "2", TestStat checks HeartbeatAllBlocksCleared against 2, and the
				// blocks-cleared stats event feeds it.
				case ChallengeAndMedalId.E3_HeartbeatBlocksCleared_1:
					return new Challenge
					(
						ChallengeAndMedalId.E3_HeartbeatBlocksCleared_1,
						ChallengeImage.BackgroundBigSilver01,
						ChallengeImage.BackgroundSmallRainbow06,
						ChallengeImage.ForegroundHeartbeat,
						1950,
						

						StringId.QuestHeartbeatBlocksClearedPlural,

						new ContentString("2"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatAllBlocksCleared, 2)
					);

				// The displayed parameters are 50 and 150, and the test compares the triplet
				// streak against 50 and the round score against 150. The test uses the score stat
				// alongside the streak stat, but the stats event is the triplets one alone. Any
				// change to these numbers has to be made in both the strings and the test call.
				case ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_1:
					return new Challenge
					(
						ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_1,
						ChallengeImage.BackgroundBigSilver02,
						ChallengeImage.BackgroundSmallCopper02,
						ChallengeImage.ForegroundHeartbeat,
						2000,
						

						StringId.QuestHeartbeatTripletStreakAfterScore,

						new ContentString("50"),
						new ContentString("150"),
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatTriplets,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStatAfterScore(StatType.HeartbeatTripletStreak, 50, StatType.HeartbeatScoreInRound, 150)
					);

				// The singular string means one clear, so the only parameter is the 30-second
				// limit, and the count of 1 appears only in the TestStat call. Compare
				// E30_HeartbeatBlocksClearedTimer_2, which uses the plural string and shows the
				// count "2" first and the time second.
				case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_1:
					return new Challenge
					(
						ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_1,
						ChallengeImage.BackgroundBigSilver02,
						ChallengeImage.BackgroundSmallCopper09,
						ChallengeImage.ForegroundHeartbeat,
						2000,
						

						StringId.QuestHeartbeatBlocksClearedTimerSingular,

						new ContentString("30"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, timeLimit: 30),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatAllBlocksCleared, 1)
					);

				// Tests BlocksRemovedBeforeRemovingFromCenter against 47 while listening to the
				// blocks-shot event. E5_HeartbeatNoRemovingFromCenter_2 raises the same threshold
				// to 52 with identical wiring.
				case ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_1:
					return new Challenge
					(
						ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_1,
						ChallengeImage.BackgroundBigSilver02,
						ChallengeImage.BackgroundSmallSilver05,
						ChallengeImage.ForegroundHeartbeat,
						2050,
						

						StringId.QuestHeartbeatNoRemovingFromCenter,

						new ContentString("47"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShot,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.BlocksRemovedBeforeRemovingFromCenter, 47)
					);

				// An after-score test: TestStatAfterScore pairs one HeartbeatAllBlocksCleared with
				// HeartbeatScoreInRound at 300. Because both a score stat and a clear stat are
				// read, it uses the combined blocks-shot-and-cleared event. The shown "300" is the
				// score; the clear count of 1 is carried only by the singular string and the test
				// call.
				case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_1:
					return new Challenge
					(
						ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_1,
						ChallengeImage.BackgroundBigSilver02,
						ChallengeImage.BackgroundSmallGold02,
						ChallengeImage.ForegroundHeartbeat,
						2100,
						

						StringId.QuestHeartbeatBlocksClearedAfterScoreSingular,

						new ContentString("300"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShotBlocksCleared,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 1, StatType.HeartbeatScoreInRound, 300)
					);

				// One wildcard triplet within 60 seconds. The singular string shows just the time.
				// TestStat checks HeartbeatWildcardTriplets against 1, and the countdown enhancer
				// carries the same 60.
				case ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_0:
					return new Challenge
					(
						ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_0,
						ChallengeImage.BackgroundBigSilver02,
						ChallengeImage.BackgroundSmallGold09,
						ChallengeImage.ForegroundHeartbeat,
						2125,
						

						StringId.QuestHeartbeatWildcardTripletTimerSingular,

						new ContentString("60"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatWildcardTriplet,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, timeLimit: 60),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatWildcardTriplets, 1)
					);

				// Like the after-score clear above, but the clear stat is
				// HeartbeatAllBlocksClearedBeforeMismatch and the score threshold drops to 100.
				// noEnhancer is attached, so nothing besides the tested stat distinguishes the
				// mismatch condition here.
				case ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_0:
					return new Challenge
					(
						ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_0,
						ChallengeImage.BackgroundBigSilver02,
						ChallengeImage.BackgroundSmallPlatinum05,
						ChallengeImage.ForegroundHeartbeat,
						2175,
						

						StringId.QuestHeartbeatBlocksClearedAfterScoreNoMismatchSingular,

						new ContentString("100"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShotBlocksCleared,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStatAfterScore(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1, StatType.HeartbeatScoreInRound, 100)
					);

				// Timed no-mismatch clear: a 60-second countdown with the fourth argument false,
				// and one HeartbeatAllBlocksClearedBeforeMismatch tested.
				// E32_HeartbeatBlocksClearedTimerNoMismatch_1 repeats this at 30 seconds, and _2
				// asks for two clears within 60.
				case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_0:
					return new Challenge
					(
						ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_0,
						ChallengeImage.BackgroundBigSilver02,
						ChallengeImage.BackgroundSmallRainbow01,
						ChallengeImage.ForegroundHeartbeat,
						2200,
						

						StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular,

						new ContentString("60"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, false, timeLimit: 60),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1)
					);

				// The only case here with no ContentString at all; every parameter slot is null.
				// TestStatAfterScore pairs one clear with BlocksReachedBottomPlayableRow at 0 as
				// its second stat and threshold, so the text carries no number to keep in step.
				case ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_0:
					return new Challenge
					(
						ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_0,
						ChallengeImage.BackgroundBigSilver02,
						ChallengeImage.BackgroundSmallRainbow09,
						ChallengeImage.ForegroundHeartbeat,
						2250,
						

						StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowSingular,
						
						null,
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 1, StatType.BlocksReachedBottomPlayableRow, 0)
					);

				#endregion



				#endregion




				#region Difficulty Two


				#region 5 Medals

				// Two clears inside 60 seconds. With the plural string the parameters are ordered
				// count then time, "2" then "60". The singular timer cases instead put the time
				// first.
				case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_2:
					return new Challenge
					(
						ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_2,
						ChallengeImage.BackgroundBigGold01,
						ChallengeImage.BackgroundSmallSilver08,
						ChallengeImage.ForegroundHeartbeat,
						2375,
						

						StringId.QuestHeartbeatBlocksClearedTimerPlural,

						new ContentString("2"),
						new ContentString("60"),
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, timeLimit: 60),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatAllBlocksCleared, 2)
					);

				// Same wiring as E5_HeartbeatNoRemovingFromCenter_1 with the threshold at 52. Its
				// integer 2375 equals the case above, which the non-decreasing order allows.
				case ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_2:
					return new Challenge
					(
						ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_2,
						ChallengeImage.BackgroundBigGold01,
						ChallengeImage.BackgroundSmallGold05,
						ChallengeImage.ForegroundHeartbeat,
						2375,
						

						StringId.QuestHeartbeatNoRemovingFromCenter,

						new ContentString("52"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShot,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.BlocksRemovedBeforeRemovingFromCenter, 52)
					);

				// Two clears before any mismatch, with no timer. noEnhancer is used, and the
				// plural string shows "2", matching the threshold given to
				// HeartbeatAllBlocksClearedBeforeMismatch.
				case ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_1:
					return new Challenge
					(
						ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_1,
						ChallengeImage.BackgroundBigGold01,
						ChallengeImage.BackgroundSmallPlatinum01,
						ChallengeImage.ForegroundHeartbeat,
						2400,
						

						StringId.QuestHeartbeatBlocksClearedNoMismatchPlural,

						new ContentString("2"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 2)
					);

				// Wildcard counterpart of the after-score clear: one HeartbeatWildcardTriplets
				// after HeartbeatScoreInRound reaches 300. It reads both shots and wildcard
				// triplets, hence the combined statsEHeartbeatBlocksShotWildcardTriplet event.
				case ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_0:
					return new Challenge
					(
						ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_0,
						ChallengeImage.BackgroundBigGold01,
						ChallengeImage.BackgroundSmallPlatinum08,
						ChallengeImage.ForegroundHeartbeat,
						2450,
						

						StringId.QuestHeartbeatWildcardTripletAfterScoreSingular,

						new ContentString("300"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShotWildcardTriplet,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStatAfterScore(StatType.HeartbeatWildcardTriplets, 1, StatType.HeartbeatScoreInRound, 300)
					);

				// Half the time of the _0 case, 30 seconds, still for one clear and still with the
				// fourth enhancer argument false.
				case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_1:
					return new Challenge
					(
						ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_1,
						ChallengeImage.BackgroundBigGold01,
						ChallengeImage.BackgroundSmallRainbow04,
						ChallengeImage.ForegroundHeartbeat,
						2500,
						

						StringId.QuestHeartbeatBlocksClearedTimerNoMismatchSingular,

						new ContentString("30"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, false, timeLimit: 30),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 1)
					);

				// No timer, two wildcard triplets; the plural string and TestStat share the value
				// 2.
				case ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_1:
					return new Challenge
					(
						ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_1,
						ChallengeImage.BackgroundBigGold01,
						ChallengeImage.BackgroundSmallRainbow11,
						ChallengeImage.ForegroundHeartbeat,
						2500,
						

						StringId.QuestHeartbeatWildcardTripletPlural,

						new ContentString("2"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatWildcardTriplet,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatWildcardTriplets, 2)
					);

				// Uses a HorizontalMovesCounter enhancer built with positional arguments instead
				// of the countdown. Its last argument, 130, is the same value as the second
				// ContentString, while 150 is the score tested on HeartbeatScoreBeforeMismatch.
				// Unlike the NoMismatch countdown cases, its fourth argument is true. The zero,
				// false and PlayerType.None arguments in between are passed as written, so
				// changing 130 means editing the final argument and the text together.
				case ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_1:
					return new Challenge
					(
						ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_1,
						ChallengeImage.BackgroundBigGold02,
						ChallengeImage.BackgroundSmallSilver04,
						ChallengeImage.ForegroundHeartbeat,
						2575,
						

						StringId.QuestHeartbeatScoreWithinMovesNoMismatch,

						new ContentString("150"),
						new ContentString("130"),
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShot,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.Heartbeat, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 130),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatScoreBeforeMismatch, 150)
					);

				// Raises the after-score clear of E33_HeartbeatBlocksClearedAfterScore_1 from 300
				// to 500. The event, stats and clear count are unchanged.
				case ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_2:
					return new Challenge
					(
						ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_2,
						ChallengeImage.BackgroundBigGold02,
						ChallengeImage.BackgroundSmallGold07,
						ChallengeImage.ForegroundHeartbeat,
						2625,
						

						StringId.QuestHeartbeatBlocksClearedAfterScoreSingular,

						new ContentString("500"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShotBlocksCleared,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 1, StatType.HeartbeatScoreInRound, 500)
					);

				// The shortest countdown in this method: 15 seconds for one clear, with 15
				// repeated in the text and in timeLimit.
				case ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_3:
					return new Challenge
					(
						ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_3,
						ChallengeImage.BackgroundBigGold02,
						ChallengeImage.BackgroundSmallPlatinum11,
						ChallengeImage.ForegroundHeartbeat,
						2675,
						

						StringId.QuestHeartbeatBlocksClearedTimerSingular,

						new ContentString("15"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, timeLimit: 15),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatAllBlocksCleared, 1)
					);

				// Raises the wildcard after-score case from 300 to 500, keeping the combined event
				// and the count of 1.
				case ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_1:
					return new Challenge
					(
						ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_1,
						ChallengeImage.BackgroundBigGold02,
						ChallengeImage.BackgroundSmallRainbow07,
						ChallengeImage.ForegroundHeartbeat,
						2700,
						

						StringId.QuestHeartbeatWildcardTripletAfterScoreSingular,

						new ContentString("500"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksShotWildcardTriplet,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStatAfterScore(StatType.HeartbeatWildcardTriplets, 1, StatType.HeartbeatScoreInRound, 500)
					);

				// Plural no-mismatch timer: "2" clears then "60" seconds, with the fourth enhancer
				// argument false as in the other NoMismatch timers.
				case ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_2:
					return new Challenge
					(
						ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_2,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallCopper03,
						ChallengeImage.ForegroundHeartbeat,
						2750,
						

						StringId.QuestHeartbeatBlocksClearedTimerNoMismatchPlural,

						new ContentString("2"),
						new ContentString("60"),
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, false, timeLimit: 60),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatAllBlocksClearedBeforeMismatch, 2)
					);

				// Cuts the single-wildcard-triplet timer from 60 to 45 seconds. The text and
				// timeLimit both carry 45.
				case ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_1:
					return new Challenge
					(
						ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_1,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallCopper11,
						ChallengeImage.ForegroundHeartbeat,
						2775,
						

						StringId.QuestHeartbeatWildcardTripletTimerSingular,

						new ContentString("45"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatWildcardTriplet,
						gameplayEnhancer: isCompleted ? null : new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Heartbeat, -1, true, timeLimit: 45),
						rewardIds: null,
						testStat: isCompleted ? null : TestStat(StatType.HeartbeatWildcardTriplets, 1)
					);

				// Plural form of the bottom-row case. It shows "2", which matches the clear count
				// given to TestStatAfterScore, and keeps the bottom-row stat at 0 as before.
				case ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_1:
					return new Challenge
					(
						ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_1,
						ChallengeImage.BackgroundBigPlatinum01,
						ChallengeImage.BackgroundSmallSilver07,
						ChallengeImage.ForegroundHeartbeat,
						2775,
						

						StringId.QuestHeartbeatClearAfterBlocksHaveReachedBottomRowPlural,

						new ContentString("2"),
						null,
						null,
						null,
						null,
						ChallengeBucketId.HeartbeatBucket,
						
						statsEvent: isCompleted ? null : statsEHeartbeatBlocksCleared,
						gameplayEnhancer: isCompleted ? null : noEnhancer,
						rewardIds: null,
						testStat: isCompleted ? null : TestStatAfterScore(StatType.HeartbeatAllBlocksCleared, 2, StatType.BlocksReachedBottomPlayableRow, 0)
					);

				#endregion





				#endregion
			}

			// Reached for any id without a case above, so callers get null rather than an
			// exception and must check for it.
			return null;
		}

		#endregion

		#endregion
	}
}
