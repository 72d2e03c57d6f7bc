/*
 * Builds the practice-puzzle challenges whose completion targets run from 5 to 8, choosing one by
 * its ChallengeAndMedalId and returning a new Challenge for it. The single method switches on the
 * id. Within each case, isCompleted picks one of two constructor calls. The full call also passes
 * the stats to track, a gameplay enhancer, a starting value and a completion test. The other
 * passes only the images, number, text, bucket and level. StartingValueFromStat and
 * TestCompletedPracticePuzzle, plus the named stat sets and noEnhancer, tie each challenge to one
 * practice-puzzle victory stat, and ids not matched here yield null.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Takes an id and the completion flag and returns a freshly constructed Challenge, or
		/// null. Every call allocates a new Challenge, and timer cases also allocate a new
		/// ChallengeGameplayEnhancer, so callers never share an instance through this method. When
		/// isCompleted is true, statsForQuestCompletion, gameplayEnhancer, startingValue and
		/// testCompleted are not passed at all, so those are left to however the Challenge
		/// constructor handles omitted arguments.
		/// </summary>
		private static Challenge GetChallenge1b(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Cases follow one pattern per suffix. The target passed to
			// TestCompletedPracticePuzzle equals the id's suffix, and the first ContentString is
			// one higher than that suffix. requiredLevel is 619, 719, 819 or 919 for suffixes 5,
			// 6, 7 and 8. For example, B00_PP2Star_6 passes target 6, shows "7" and requires level
			// 719. Keep these three values moving together when adding or editing a case.
			switch (challengeId)
			{
				// Suffix 5 has five cases here, starting at B01. The first three use
				// BackgroundBigCopper01, while every later case in the method uses
				// BackgroundBigCopper02. The incomplete branch pairs statsBPP3Star with
				// TotalPracticePuzzleVictories3Star for both the starting value and the test, so
				// both read the same stat.
				case ChallengeAndMedalId.B01_PP3Star_5:
					// Both branches repeat the same id, images, number, text id, content strings,
					// bucket and level, and differ only in the tracking arguments. An edit to one
					// branch's display values has to be copied to the other, or the challenge will
					// look different once completed.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 2500, StringId.Quest3StarPracticePuzzle, new ContentString("6"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
							requiredLevel: 619, statsForQuestCompletion: statsBPP3Star, gameplayEnhancer: noEnhancer, startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 5, true));
					else
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 2500, StringId.Quest3StarPracticePuzzle, new ContentString("6"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
							requiredLevel: 619);

				// The no-mismatch variants, B20 and B21, are the only cases that use a WithReset
				// stat set and pass false as the last argument to TestCompletedPracticePuzzle;
				// every other case passes true. Here the stat is PracticePuzzleVictory2or3Star,
				// matching statsBPP2or3StarWithReset.
				case ChallengeAndMedalId.B20_PP2StarNoMismatch_5:
					// Unlike the timer cases, noEnhancer is passed. In the constructor call, this
					// case differs from a plain two-star case only by the WithReset stat set, the
					// false test flag and its own text id.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPracticePuzzles, 2525,
							StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("6"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 619, statsForQuestCompletion: statsBPP2or3StarWithReset, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 5, false));
					else
						return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPracticePuzzles, 2525,
							StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("6"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 619);

				// Timer cases pass a second ContentString that equals the last
				// ChallengeGameplayEnhancer argument, here 20, so change both together. The
				// enhancer's seventh argument matches the star count in the id (1, 2 or 3). Its
				// third argument is the same for every timer case with the same suffix: 699 at
				// suffix 5, rising by 100 per suffix like requiredLevel.
				case ChallengeAndMedalId.B11_PP2StarTimer_5:
					// Only the incomplete branch builds the countdown enhancer. The completed
					// branch below keeps the "6" and "20" content strings but omits the enhancer
					// entirely.
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles, 2575,
							StringId.Quest2StarPracticePuzzleTimer, new ContentString("6"), new ContentString("20"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 619, statsForQuestCompletion: statsBPP2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 699, true, 0, 0, 2, false, Players.PlayerType.None, false, 0, 20),
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 5, true));
					else
						return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles,
							2575, StringId.Quest2StarPracticePuzzleTimer, new ContentString("6"), new ContentString("20"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 619);

				// The three-star no-mismatch case at suffix 5 switches to BackgroundBigCopper02
				// and BackgroundSmallCopper02. It reads TotalPracticePuzzleVictories3Star, the
				// same stat as the plain three-star case B01. Compared with B01, it differs by
				// statsBPP3StarWithReset and the false test flag.
				case ChallengeAndMedalId.B21_PP3StarNoMismatch_5:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 2600,
							StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("6"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 619, statsForQuestCompletion: statsBPP3StarWithReset, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 5, false));
					else
						return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 2600,
							StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("6"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 619);

				// For the three-star timer, the enhancer's seventh argument is 3 and its countdown
				// value is 25, which also appears as the second ContentString. The stat set is
				// statsBPP3Star without reset, and the test flag is true, as in every timer case.
				case ChallengeAndMedalId.B12_PP3StarTimer_5:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles, 2625,
							StringId.Quest3StarPracticePuzzleTimer, new ContentString("6"), new ContentString("25"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 619, statsForQuestCompletion: statsBPP3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 699, true, 0, 0, 3, false, Players.PlayerType.None, false, 0, 25),
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 5, true));
					else
						return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles, 2625,
							StringId.Quest3StarPracticePuzzleTimer, new ContentString("6"), new ContentString("25"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 619);

				// Suffix 6 opens with B00 and B10, which have no suffix-5 case in this method.
				// Every suffix-dependent value moves one step: target 6, text "7", requiredLevel
				// 719 and, for timer enhancers, 799.
				case ChallengeAndMedalId.B00_PP2Star_6:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B00_PP2Star_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 2650,
							StringId.Quest2StarPracticePuzzle, new ContentString("7"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719, statsForQuestCompletion: statsBPP2or3Star, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 6, true));
					else
						return new Challenge(ChallengeAndMedalId.B00_PP2Star_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles,
							2650, StringId.Quest2StarPracticePuzzle, new ContentString("7"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719);

				// One-star timer cases are the only ones that use statsBPP1or2or3Star and
				// PracticePuzzleVictory1or2or3Star. The enhancer's seventh argument is 1, and its
				// countdown of 15 matches the second ContentString.
				case ChallengeAndMedalId.B10_PP1StarTimer_6:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles, 2675,
							StringId.Quest1StarPracticePuzzleTimer, new ContentString("7"), new ContentString("15"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719, statsForQuestCompletion: statsBPP1or2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 799, true, 0, 0, 1, false, Players.PlayerType.None, false, 0, 15),
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 6, true));
					else
						return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles,
							2675, StringId.Quest1StarPracticePuzzleTimer, new ContentString("7"), new ContentString("15"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719);

				// The fifth positional value, 2700 here, never decreases from one case to the next
				// in this method, though neighbours can tie. When inserting a case, pick a value
				// that keeps that order.
				case ChallengeAndMedalId.B01_PP3Star_6:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles, 2700,
							StringId.Quest3StarPracticePuzzle, new ContentString("7"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719, statsForQuestCompletion: statsBPP3Star, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 6, true));
					else
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles,
							2700, StringId.Quest3StarPracticePuzzle, new ContentString("7"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719);

				// The two-star no-mismatch case at suffix 6 matches its suffix-5 counterpart
				// except for the suffix-dependent values and the small background. It pairs
				// statsBPP2or3StarWithReset with PracticePuzzleVictory2or3Star and passes false.
				case ChallengeAndMedalId.B20_PP2StarNoMismatch_6:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 2750,
							StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("7"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719, statsForQuestCompletion: statsBPP2or3StarWithReset,
							gameplayEnhancer: noEnhancer, startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 6, false));
					else
						return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 2750,
							StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("7"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719);

				// This case carries 2750, the same value as the preceding case. Countdown 20 again
				// appears both as the second ContentString and as the enhancer's final argument,
				// and the enhancer's third argument is 799, as in every suffix-6 timer case.
				case ChallengeAndMedalId.B11_PP2StarTimer_6:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles, 2750,
							StringId.Quest2StarPracticePuzzleTimer, new ContentString("7"), new ContentString("20"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719, statsForQuestCompletion: statsBPP2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 799, true, 0, 0, 2, false, Players.PlayerType.None, false, 0, 20),
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 6, true));
					else
						return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles,
							2750, StringId.Quest2StarPracticePuzzleTimer, new ContentString("7"), new ContentString("20"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719);

				// The small background moves into the silver set here with
				// BackgroundSmallSilver01. The large background stays BackgroundBigCopper02 for
				// the rest of the method.
				case ChallengeAndMedalId.B21_PP3StarNoMismatch_6:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 2775,
							StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("7"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719, statsForQuestCompletion: statsBPP3StarWithReset, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 6, false));
					else
						return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 2775,
							StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("7"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719);

				// The three-star timer at suffix 6 keeps the countdown of 25 from suffix 5. Only
				// the target, text, level, enhancer third argument (799), small image and the 2800
				// value change.
				case ChallengeAndMedalId.B12_PP3StarTimer_6:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles, 2800,
							StringId.Quest3StarPracticePuzzleTimer, new ContentString("7"), new ContentString("25"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719, statsForQuestCompletion: statsBPP3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 799, true, 0, 0, 3, false, Players.PlayerType.None, false, 0, 25),
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 6, true));
					else
						return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles,
							2800, StringId.Quest3StarPracticePuzzleTimer, new ContentString("7"), new ContentString("25"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 719);

				// Suffix 7 uses target 7, text "8", requiredLevel 819 and enhancer third argument
				// 899. In this case, TestCompletedPracticePuzzle receives
				// PracticePuzzleVictory2or3Star, 7 and true, and StartingValueFromStat receives
				// the same stat.
				case ChallengeAndMedalId.B00_PP2Star_7:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B00_PP2Star_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles, 2825,
							StringId.Quest2StarPracticePuzzle, new ContentString("8"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819, statsForQuestCompletion: statsBPP2or3Star, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 7, true));
					else
						return new Challenge(ChallengeAndMedalId.B00_PP2Star_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles,
							2825, StringId.Quest2StarPracticePuzzle, new ContentString("8"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819);

				// The one-star timer at suffix 7 still uses a countdown of 15. Its value of 2875
				// is repeated by the B01_PP3Star_7 case that follows.
				case ChallengeAndMedalId.B10_PP1StarTimer_7:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles, 2875,
							StringId.Quest1StarPracticePuzzleTimer, new ContentString("8"), new ContentString("15"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819, statsForQuestCompletion: statsBPP1or2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 899, true, 0, 0, 1, false, Players.PlayerType.None, false, 0, 15),
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 7, true));
					else
						return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles,
							2875, StringId.Quest1StarPracticePuzzleTimer, new ContentString("8"), new ContentString("15"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819);

				// This plain three-star case differs from B01_PP3Star_6 only in the
				// suffix-dependent values, the small image and its 2875 value.
				case ChallengeAndMedalId.B01_PP3Star_7:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles, 2875,
							StringId.Quest3StarPracticePuzzle, new ContentString("8"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819, statsForQuestCompletion: statsBPP3Star, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 7, true));
					else
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles,
							2875, StringId.Quest3StarPracticePuzzle, new ContentString("8"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819);

				// The two-star no-mismatch case at suffix 7 has value 2900, which the following
				// two-star timer case repeats.
				case ChallengeAndMedalId.B20_PP2StarNoMismatch_7:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 2900,
							StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("8"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819, statsForQuestCompletion: statsBPP2or3StarWithReset,
							gameplayEnhancer: noEnhancer, startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 7, false));
					else
						return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles,
							2900, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("8"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819);

				// The countdown stays at 20 for the two-star timer at suffix 7. The 899 in the
				// enhancer matches the other suffix-7 timer cases.
				case ChallengeAndMedalId.B11_PP2StarTimer_7:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 2900,
							StringId.Quest2StarPracticePuzzleTimer, new ContentString("8"), new ContentString("20"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819, statsForQuestCompletion: statsBPP2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 899, true, 0, 0, 2, false, Players.PlayerType.None, false, 0, 20),
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 7, true));
					else
						return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles,
							2900, StringId.Quest2StarPracticePuzzleTimer, new ContentString("8"), new ContentString("20"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819);

				// The three-star no-mismatch case at suffix 7 uses BackgroundSmallSilver10 and
				// value 2950, and it still passes false with statsBPP3StarWithReset.
				case ChallengeAndMedalId.B21_PP3StarNoMismatch_7:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPracticePuzzles, 2950,
							StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("8"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819, statsForQuestCompletion: statsBPP3StarWithReset, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 7, false));
					else
						return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPracticePuzzles,
							2950, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("8"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819);

				// The small background moves into the gold set from this case onward. Countdown 25
				// matches the second ContentString, as at suffixes 5 and 6.
				case ChallengeAndMedalId.B12_PP3StarTimer_7:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 2975,
							StringId.Quest3StarPracticePuzzleTimer, new ContentString("8"), new ContentString("25"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819, statsForQuestCompletion: statsBPP3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 899, true, 0, 0, 3, false, Players.PlayerType.None, false, 0, 25),
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 7, true));
					else
						return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles,
							2975, StringId.Quest3StarPracticePuzzleTimer, new ContentString("8"), new ContentString("25"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 819);

				// Suffix 8 is the last block in this method: target 8, text "9", requiredLevel 919
				// and enhancer third argument 999. Countdowns differ from earlier suffixes: 20 for
				// the one-star timer, 30 for two-star and 45 for three-star.
				case ChallengeAndMedalId.B00_PP2Star_8:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B00_PP2Star_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 3000,
							StringId.Quest2StarPracticePuzzle, new ContentString("9"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919, statsForQuestCompletion: statsBPP2or3Star, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 8, true));
					else
						return new Challenge(ChallengeAndMedalId.B00_PP2Star_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles,
							3000, StringId.Quest2StarPracticePuzzle, new ContentString("9"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919);

				// The one-star timer at suffix 8 raises the countdown from 15 to 20. Both the
				// second ContentString and the enhancer's last argument carry 20.
				case ChallengeAndMedalId.B10_PP1StarTimer_8:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 3025,
							StringId.Quest1StarPracticePuzzleTimer, new ContentString("9"), new ContentString("20"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919, statsForQuestCompletion: statsBPP1or2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 999, true, 0, 0, 1, false, Players.PlayerType.None, false, 0, 20),
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 8, true));
					else
						return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles,
							3025, StringId.Quest1StarPracticePuzzleTimer, new ContentString("9"), new ContentString("20"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919);

				// This plain three-star case at suffix 8 has value 3050. It reads
				// TotalPracticePuzzleVictories3Star with target 8.
				case ChallengeAndMedalId.B01_PP3Star_8:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 3050,
							StringId.Quest3StarPracticePuzzle, new ContentString("9"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919, statsForQuestCompletion: statsBPP3Star, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 8, true));
					else
						return new Challenge(ChallengeAndMedalId.B01_PP3Star_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles,
							3050, StringId.Quest3StarPracticePuzzle, new ContentString("9"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919);

				// The two-star no-mismatch case at suffix 8, like every no-mismatch case, passes
				// false to TestCompletedPracticePuzzle and uses the WithReset stat set.
				case ChallengeAndMedalId.B20_PP2StarNoMismatch_8:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 3075,
							StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("9"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919, statsForQuestCompletion: statsBPP2or3StarWithReset,
							gameplayEnhancer: noEnhancer, startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 8, false));
					else
						return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles,
							3075, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("9"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919);

				// The two-star timer countdown rises to 30 at suffix 8, set both as the second
				// ContentString and as the enhancer's final argument.
				case ChallengeAndMedalId.B11_PP2StarTimer_8:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 3100,
							StringId.Quest2StarPracticePuzzleTimer, new ContentString("9"), new ContentString("30"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919, statsForQuestCompletion: statsBPP2or3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 999, true, 0, 0, 2, false, Players.PlayerType.None, false, 0, 30),
							startingValue: StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), testCompleted: TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 8, true));
					else
						return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles,
							3100, StringId.Quest2StarPracticePuzzleTimer, new ContentString("9"), new ContentString("30"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919);

				// The three-star no-mismatch case at suffix 8 has value 3125 and uses
				// statsBPP3StarWithReset with target 8 and the false flag.
				case ChallengeAndMedalId.B21_PP3StarNoMismatch_8:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 3125,
							StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("9"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919, statsForQuestCompletion: statsBPP3StarWithReset, gameplayEnhancer: noEnhancer,
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 8, false));
					else
						return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles,
							3125, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("9"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919);

				// The last case is the three-star timer with countdown 45, enhancer third argument
				// 999 and the highest value in the method, 3150.
				case ChallengeAndMedalId.B12_PP3StarTimer_8:
					if (!isCompleted)
						return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 3150,
							StringId.Quest3StarPracticePuzzleTimer, new ContentString("9"), new ContentString("45"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919, statsForQuestCompletion: statsBPP3Star,
							gameplayEnhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 999, true, 0, 0, 3, false, Players.PlayerType.None, false, 0, 45),
							startingValue: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), testCompleted: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 8, true));
					else
						return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_8, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles,
							3150, StringId.Quest3StarPracticePuzzleTimer, new ContentString("9"), new ContentString("45"), challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket, requiredLevel: 919);


				// Any id not matched above returns null whatever isCompleted is, so callers must
				// check the result before using it.
				default:
					return null;
			}
		}
	}
}
