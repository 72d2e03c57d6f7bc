/*
 * Maps each minimum-movements challenge id from C_MinMoves_21 through C_MinMoves_44 to a newly
 * built Challenge, in one of two shapes chosen by the caller's isCompleted flag. A completed
 * challenge keeps only its display data: images, the integer after the foreground, story string,
 * two content strings, bucket and the integer after the bucket. It passes null for its last four
 * arguments. An active challenge adds the shared statsCMinMoves, a HorizontalMovesCounter enhancer
 * for StandardStoryPuzzle mode, and a starting value and a test, both built over
 * StatType.TotalMatchVictoriesStoryLevel. Any other id falls through to null, so callers must
 * expect a null result.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Every call builds a new instance, even for the same id and flag, so callers never share
		/// a Challenge through this method. Within every case the two return statements agree on
		/// their first thirteen arguments; only the trailing four differ. When editing one branch,
		/// change its twin the same way, or a challenge will show different images, numbers or
		/// strings before and after it is completed.
		/// </summary>
		private static Challenge GetChallenge9a(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			ChallengeAndMedalId id = challengeId;
			// Each case ends in a return, so no case can fall through to the next. The cases run
			// in id order from 21 to 44, and all of them follow the same two-return shape, which
			// keeps the data for one challenge in one place.
			switch (id)
			{
				// These numbers are kept in step in every case. Here the first content string is
				// "3-11" and the integer after the bucket is 310, which is repeated as the
				// enhancer's third argument. The second content string "23" is repeated as the
				// enhancer's last argument, 23. Throughout this file the integer equals first part
				// × 100 + second part − 1 (3 × 100 + 11 − 1 = 310), so edit the string and both
				// integers together.
				case ChallengeAndMedalId.C_MinMoves_21:
					// The flag alone picks the shape; the id is already fixed by the case, so both
					// returns below pass the same ChallengeAndMedalId.
					if (isCompleted)
					{
						// Completed shape: the last four arguments are null, so this Challenge
						// carries no stats, enhancer, starting value or test. Its image, number
						// and string arguments must stay equal to those in the active return
						// below.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_21, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundMinimumMovements, 1900, StringId.QuestStoryMinMoves, new ContentString("3-11"), new ContentString("23"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 310, null, null, null, null);
					}
					// Active shape: reuses statsCMinMoves, which all 24 active returns share. It
					// builds a HorizontalMovesCounter enhancer in ModeType.StandardStoryPuzzle
					// whose third argument (310) and last argument (23) repeat values given
					// earlier in the same call. StartingValueFromStat and
					// TestStatAndResetStartingValueWhenQueried are both given
					// StatType.TotalMatchVictoriesStoryLevel, the test also with 1; every active
					// case passes these two calls unchanged.
					return new Challenge(ChallengeAndMedalId.C_MinMoves_21, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundMinimumMovements, 1900, StringId.QuestStoryMinMoves, new ContentString("3-11"), new ContentString("23"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 310, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 310, true, 0, 0, 0, false, PlayerType.None, false, 0, 23), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				// "3-18" pairs with 317 (3 × 100 + 18 − 1), and "37" with the enhancer's last
				// argument 37. The integer after the foreground rises from 1900 to 1950 here.
				case ChallengeAndMedalId.C_MinMoves_22:
					// "3-19" pairs with 318, and "24" with 24. From case 21 to case 29 the big
					// background is always BackgroundBigSilver01; only the small background
					// changes, stepping through Copper08, Silver03, Silver09, Gold03 and onward.
					if (isCompleted)
					{
						// "3-23" pairs with 322; the second content string and the enhancer's last
						// argument are both 32.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_22, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundMinimumMovements, 1950, StringId.QuestStoryMinMoves, new ContentString("3-18"), new ContentString("37"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 317, null, null, null, null);
					}
					// This is the first "4-" case: "4-2" gives 4 × 100 + 2 − 1 = 401, so the
					// integer after the bucket jumps from 324 to 401 between cases 26 and 27. The
					// content string "48" matches the enhancer's last argument.
					return new Challenge(ChallengeAndMedalId.C_MinMoves_22, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundMinimumMovements, 1950, StringId.QuestStoryMinMoves, new ContentString("3-18"), new ContentString("37"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 317, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 317, true, 0, 0, 0, false, PlayerType.None, false, 0, 37), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				// "4-5" pairs with 404, and "46" with 46. The enhancer's middle arguments (true,
				// three zeros, false, PlayerType.None, false, 0) are identical in every active
				// return, so only its third and last arguments vary per case.
				case ChallengeAndMedalId.C_MinMoves_23:
					// "4-7" pairs with 406, and "44" with 44; this is the last case using
					// BackgroundBigSilver01.
					if (isCompleted)
					{
						// "4-17" pairs with 416, and "31" with 31.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_23, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundMinimumMovements, 1975, StringId.QuestStoryMinMoves, new ContentString("3-19"), new ContentString("24"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 318, null, null, null, null);
					}
					// This case repeats the 2325 of case 32. "4-23" pairs with 422, and "24" with
					// 24.
					return new Challenge(ChallengeAndMedalId.C_MinMoves_23, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundMinimumMovements, 1975, StringId.QuestStoryMinMoves, new ContentString("3-19"), new ContentString("24"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 318, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 318, true, 0, 0, 0, false, PlayerType.None, false, 0, 24), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				// "4-25" pairs with 424. "22" and 22 are the smallest second content string and
				// enhancer last argument in this file.
				case ChallengeAndMedalId.C_MinMoves_24:
					// "4-27" pairs with 426, and "35" with 35; this is the last "4-" case.
					if (isCompleted)
					{
						// "5-6" pairs with 505, and "36" with 36.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_24, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMinimumMovements, 2000, StringId.QuestStoryMinMoves, new ContentString("3-22"), new ContentString("36"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 321, null, null, null, null);
					}
					// "5-13" pairs with 512, and "32" with 32; this is the last case using
					// BackgroundBigSilver02.
					return new Challenge(ChallengeAndMedalId.C_MinMoves_24, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundMinimumMovements, 2000, StringId.QuestStoryMinMoves, new ContentString("3-22"), new ContentString("36"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 321, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 321, true, 0, 0, 0, false, PlayerType.None, false, 0, 36), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				// From here to case 44 the big background is BackgroundBigGold01, and the small
				// backgrounds restart at Copper05. "5-15" pairs with 514, and "38" with 38.
				case ChallengeAndMedalId.C_MinMoves_25:
					// "5-18" pairs with 517, and "35" with 35.
					if (isCompleted)
					{
						// "5-25" pairs with 524, and "33" with 33.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_25, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMinimumMovements, 2050, StringId.QuestStoryMinMoves, new ContentString("3-23"), new ContentString("32"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 322, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_25, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundMinimumMovements, 2050, StringId.QuestStoryMinMoves, new ContentString("3-23"), new ContentString("32"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 322, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 322, true, 0, 0, 0, false, PlayerType.None, false, 0, 32), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_26:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_26, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundMinimumMovements, 2100, StringId.QuestStoryMinMoves, new ContentString("3-25"), new ContentString("46"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 324, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_26, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundMinimumMovements, 2100, StringId.QuestStoryMinMoves, new ContentString("3-25"), new ContentString("46"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 324, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 324, true, 0, 0, 0, false, PlayerType.None, false, 0, 46), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_27:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_27, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundMinimumMovements, 2125, StringId.QuestStoryMinMoves, new ContentString("4-2"), new ContentString("48"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 401, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_27, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundMinimumMovements, 2125, StringId.QuestStoryMinMoves, new ContentString("4-2"), new ContentString("48"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 401, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 401, true, 0, 0, 0, false, PlayerType.None, false, 0, 48), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_28:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_28, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundMinimumMovements, 2175, StringId.QuestStoryMinMoves, new ContentString("4-5"), new ContentString("46"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 404, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_28, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundMinimumMovements, 2175, StringId.QuestStoryMinMoves, new ContentString("4-5"), new ContentString("46"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 404, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 404, true, 0, 0, 0, false, PlayerType.None, false, 0, 46), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_29:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_29, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundMinimumMovements, 2200, StringId.QuestStoryMinMoves, new ContentString("4-7"), new ContentString("44"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 406, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_29, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundMinimumMovements, 2200, StringId.QuestStoryMinMoves, new ContentString("4-7"), new ContentString("44"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 406, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 406, true, 0, 0, 0, false, PlayerType.None, false, 0, 44), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_30:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_30, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundMinimumMovements, 2250, StringId.QuestStoryMinMoves, new ContentString("4-12"), new ContentString("33"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 411, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_30, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundMinimumMovements, 2250, StringId.QuestStoryMinMoves, new ContentString("4-12"), new ContentString("33"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 411, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 411, true, 0, 0, 0, false, PlayerType.None, false, 0, 33), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_31:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_31, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundMinimumMovements, 2300, StringId.QuestStoryMinMoves, new ContentString("4-17"), new ContentString("31"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 416, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_31, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundMinimumMovements, 2300, StringId.QuestStoryMinMoves, new ContentString("4-17"), new ContentString("31"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 416, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 416, true, 0, 0, 0, false, PlayerType.None, false, 0, 31), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_32:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_32, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundMinimumMovements, 2325, StringId.QuestStoryMinMoves, new ContentString("4-18"), new ContentString("26"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 417, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_32, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundMinimumMovements, 2325, StringId.QuestStoryMinMoves, new ContentString("4-18"), new ContentString("26"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 417, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 417, true, 0, 0, 0, false, PlayerType.None, false, 0, 26), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_33:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_33, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundMinimumMovements, 2325, StringId.QuestStoryMinMoves, new ContentString("4-23"), new ContentString("24"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 422, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_33, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundMinimumMovements, 2325, StringId.QuestStoryMinMoves, new ContentString("4-23"), new ContentString("24"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 422, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 422, true, 0, 0, 0, false, PlayerType.None, false, 0, 24), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_34:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_34, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundMinimumMovements, 2375, StringId.QuestStoryMinMoves, new ContentString("4-25"), new ContentString("22"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 424, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_34, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundMinimumMovements, 2375, StringId.QuestStoryMinMoves, new ContentString("4-25"), new ContentString("22"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 424, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 424, true, 0, 0, 0, false, PlayerType.None, false, 0, 22), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_35:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_35, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundMinimumMovements, 2400, StringId.QuestStoryMinMoves, new ContentString("4-27"), new ContentString("35"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 426, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_35, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundMinimumMovements, 2400, StringId.QuestStoryMinMoves, new ContentString("4-27"), new ContentString("35"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 426, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 426, true, 0, 0, 0, false, PlayerType.None, false, 0, 35), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_36:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_36, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundMinimumMovements, 2450, StringId.QuestStoryMinMoves, new ContentString("5-5"), new ContentString("40"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 504, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_36, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundMinimumMovements, 2450, StringId.QuestStoryMinMoves, new ContentString("5-5"), new ContentString("40"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 504, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 504, true, 0, 0, 0, false, PlayerType.None, false, 0, 40), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_37:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_37, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundMinimumMovements, 2475, StringId.QuestStoryMinMoves, new ContentString("5-6"), new ContentString("36"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 505, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_37, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundMinimumMovements, 2475, StringId.QuestStoryMinMoves, new ContentString("5-6"), new ContentString("36"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 505, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 505, true, 0, 0, 0, false, PlayerType.None, false, 0, 36), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_38:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_38, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundMinimumMovements, 2500, StringId.QuestStoryMinMoves, new ContentString("5-7"), new ContentString("58"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 506, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_38, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundMinimumMovements, 2500, StringId.QuestStoryMinMoves, new ContentString("5-7"), new ContentString("58"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 506, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 506, true, 0, 0, 0, false, PlayerType.None, false, 0, 58), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_39:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_39, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundMinimumMovements, 2525, StringId.QuestStoryMinMoves, new ContentString("5-13"), new ContentString("32"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 512, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_39, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundMinimumMovements, 2525, StringId.QuestStoryMinMoves, new ContentString("5-13"), new ContentString("32"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 512, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 512, true, 0, 0, 0, false, PlayerType.None, false, 0, 32), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_40:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_40, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundMinimumMovements, 2575, StringId.QuestStoryMinMoves, new ContentString("5-15"), new ContentString("38"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 514, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_40, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundMinimumMovements, 2575, StringId.QuestStoryMinMoves, new ContentString("5-15"), new ContentString("38"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 514, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 514, true, 0, 0, 0, false, PlayerType.None, false, 0, 38), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_41:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_41, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundMinimumMovements, 2600, StringId.QuestStoryMinMoves, new ContentString("5-18"), new ContentString("35"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 517, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_41, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundMinimumMovements, 2600, StringId.QuestStoryMinMoves, new ContentString("5-18"), new ContentString("35"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 517, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 517, true, 0, 0, 0, false, PlayerType.None, false, 0, 35), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_42:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_42, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundMinimumMovements, 2625, StringId.QuestStoryMinMoves, new ContentString("5-22"), new ContentString("44"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 521, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_42, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundMinimumMovements, 2625, StringId.QuestStoryMinMoves, new ContentString("5-22"), new ContentString("44"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 521, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 521, true, 0, 0, 0, false, PlayerType.None, false, 0, 44), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_43:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_43, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundMinimumMovements, 2650, StringId.QuestStoryMinMoves, new ContentString("5-25"), new ContentString("33"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 524, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_43, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundMinimumMovements, 2650, StringId.QuestStoryMinMoves, new ContentString("5-25"), new ContentString("33"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 524, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 524, true, 0, 0, 0, false, PlayerType.None, false, 0, 33), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				case ChallengeAndMedalId.C_MinMoves_44:
					if (isCompleted)
					{
						return new Challenge(ChallengeAndMedalId.C_MinMoves_44, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundMinimumMovements, 2675, StringId.QuestStoryMinMoves, new ContentString("5-28"), new ContentString("44"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 527, null, null, null, null);
					}
					return new Challenge(ChallengeAndMedalId.C_MinMoves_44, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundMinimumMovements, 2675, StringId.QuestStoryMinMoves, new ContentString("5-28"), new ContentString("44"), null, null, null, ChallengeBucketId.MinimumMovementsBucket, 527, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 527, true, 0, 0, 0, false, PlayerType.None, false, 0, 44), StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
				// Every id outside C_MinMoves_21 to C_MinMoves_44 returns null rather than
				// throwing, including values of other challenge families. Callers must therefore
				// treat null as "no challenge from this method".
				default:
					return null;
			}
		}
	}
}
