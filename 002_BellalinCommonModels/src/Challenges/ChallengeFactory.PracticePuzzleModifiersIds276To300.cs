/*
 * Builds a Challenge for each of 25 practice-puzzle challenge ids through one switch in a partial
 * of the static ChallengeFactory, and returns null for any other id. Every case is built from
 * constants alone: one large background shared by all cases, a small background unique to the
 * case, the practice-puzzle foreground, a numeric value, a quest string, and a ContentString made
 * of a union id followed by modifier string ids. The isCompleted flag chooses between two
 * constructor calls in each case. Only the open call passes a stats set, an enhancer, a starting
 * value and a completion test; the completed call passes null for those four.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Returns a new Challenge for a listed id, or null for any other id, so callers must check
		/// the result before use. Nothing is cached: each call runs new on both Challenge and
		/// ContentString, so two calls with the same arguments give separate objects. The
		/// isCompleted flag changes only the last four constructor arguments. Every display
		/// argument is the same in both branches of a case.
		/// </summary>
		private static Challenge GetChallenge5b(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Each case returns in both branches, so control never falls through to the next
			// label. A new id needs a complete case with both returns. Listing the same id twice
			// would not compile, because C# rejects duplicate case labels.
			switch (challengeId)
			{
			// Three-modifier case: the 3Union id is followed by three modifier ids, here toggling
			// blockers, sprouts and double shot. It is the first of eight cases in a row that pass
			// 4900 as the fifth constructor argument.
			case ChallengeAndMedalId.B3_PP3Star_11_FB_S_DS:
				// The progress arguments are built only on this path. StartingValueFromStat and
				// TestCompletedPracticePuzzle are therefore called only for an open challenge and
				// never for a completed one.
				if (!isCompleted)
				{
					// Open form: statsBPP3Star, noEnhancer, a starting value taken from the 3-star
					// practice-puzzle victory total, and a test on that same stat with 11,
					// forward: true and 44 as its last argument.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_S_DS, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 44));
				}
				// Completed form: it repeats every display argument of the open form and passes
				// null for the last four. An edit to images, number, quest string or modifiers
				// must be made in both returns, or the open and completed states of one id will
				// show different data.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_S_DS, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// First of five B30 cases in this switch. Every B30 case uses the NoMismatch quest
			// string, a 2Union ContentString with two modifier ids, statsBPP3StarWithReset and
			// forward: false. Every B3 case uses the plain quest string, 3Union with three ids,
			// statsBPP3Star and forward: true.
			case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL:
				// This branch passes statsBPP3StarWithReset in place of statsBPP3Star; that field
				// name is the only difference in the stats argument between B30 and B3 cases.
				if (!isCompleted)
				{
					// Open form for repeated color lock plus staggered block lock. The test keeps
					// the same stat and 11 as the B3 cases but passes forward: false and ends with
					// 80.
					return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: false, 80));
				}
				// Completed form: same display arguments as the open call, with null for stats,
				// enhancer, starting value and test.
				return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Wildcards, second shot pass-through and no repeated columns, shown over small
			// background Copper08.
			case ChallengeAndMedalId.B3_PP3Star_11_W_SSPT_CB:
				if (!isCompleted)
				{
					// The only per-case differences in the open call are the small background, the
					// three modifier ids and the test's last argument, which is 769 here.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_SSPT_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 769));
				}
				// Completed form of the same challenge; the four nulls are its only change from
				// the open call.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_SSPT_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Shot blockers, sprouts and column flip on Copper10. The small background steps
			// through Copper, then Silver, Gold and Platinum numbers from case to case, and no two
			// cases in this switch share one.
			case ChallengeAndMedalId.B3_PP3Star_11_SB_S_CF:
				if (!isCompleted)
				{
					// Open form whose test ends with 162. All other progress arguments match the
					// other B3 cases.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_S_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 162));
				}
				// Completed form of the same challenge; it carries no stats or test.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_S_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Toggling blockers, column flip and no repeated columns, the last Copper small
			// background (Copper11).
			case ChallengeAndMedalId.B3_PP3Star_11_FB_CF_CB:
				if (!isCompleted)
				{
					// The test's last argument here is 644. Its modifier set differs from the case
					// above only by having toggling blockers in place of shot blockers and no
					// repeated columns in place of sprouts.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_CF_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 644));
				}
				// Completed form; it must stay in step with the open call above.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_CF_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Repeated color lock, column flip and no repeated columns. The small background moves
			// to the Silver series here with Silver01.
			case ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_CB:
				if (!isCompleted)
				{
					// Open form whose test ends with 656.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 656));
				}
				// Completed form of the same challenge, with null progress arguments.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Toggling blockers, double shot and second shot pass-through on Silver03.
			case ChallengeAndMedalId.B3_PP3Star_11_FB_DS_SSPT:
				if (!isCompleted)
				{
					// Open form whose test ends with 268.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 268));
				}
				// Completed form: display data only.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Shot blockers, double shot and column flip on Silver04. This is the last of the
			// eight cases in a row that pass 4900.
			case ChallengeAndMedalId.B3_PP3Star_11_SB_DS_CF:
				if (!isCompleted)
				{
					// Open form whose test ends with 138.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 138));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 4900, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Second B30 case: staggered block lock plus second shot pass-through. It is the first
			// case in this switch to pass 4925 as the fifth constructor argument.
			case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_SSPT:
				// As in every B30 case, the open branch uses the WithReset stats field.
				if (!isCompleted)
				{
					// Open form with forward: false and a test ending in 320.
					return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles, 4925, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: false, 320));
				}
				// Completed form; 4925 and the two-modifier ContentString are repeated from the
				// open call.
				return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles, 4925, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Wildcards, double shot and column flip on Silver07, with 4950 as the fifth argument.
			// The value is not monotonic across cases: it goes 4925, 4950, 4950, then back to 4925
			// for the next two cases.
			case ChallengeAndMedalId.B3_PP3Star_11_W_DS_CF:
				if (!isCompleted)
				{
					// Open form whose test ends with 137.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_DS_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 4950, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 137));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_DS_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 4950, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Third B30 case: repeated color lock plus second shot pass-through, with 4950 as the
			// fifth argument.
			case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT:
				if (!isCompleted)
				{
					// Open form with statsBPP3StarWithReset, forward: false and a test ending in
					// 272.
					return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 4950, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: false, 272));
				}
				// Completed form; the NoMismatch quest string is kept and the progress arguments
				// are null.
				return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 4950, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Shot blockers, second shot pass-through and no repeated columns on Silver10, with
			// 4925 as the fifth argument.
			case ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT_CB:
				if (!isCompleted)
				{
					// Open form whose test ends with 770. The Copper08 case above uses the same
					// last two modifiers with wildcards first and ends its test with 769.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPracticePuzzles, 4925, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 770));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPracticePuzzles, 4925, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Wildcards, repeated color lock and column flip on Silver11, the last Silver small
			// background, with 4925 as the fifth argument.
			case ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CF:
				if (!isCompleted)
				{
					// Open form whose test ends with 145.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 4925, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 145));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 4925, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Repeated color lock, sprouts and double shot. The small background moves to the Gold
			// series here with Gold02, and the fifth argument is 4950.
			case ChallengeAndMedalId.B3_PP3Star_11_RCL_S_DS:
				if (!isCompleted)
				{
					// Open form whose test ends with 56.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_DS, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 4950, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 56));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_DS, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 4950, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Row shift, second shot pass-through and no repeated columns on Gold03. It is the
			// first of four cases in a row that pass 4975.
			case ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT_CB:
				if (!isCompleted)
				{
					// Open form whose test ends with 1792, the largest last argument in this
					// switch.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 4975, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 1792));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 4975, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Wildcards, repeated color lock and sprouts on Gold04, with 4975 as the fifth
			// argument.
			case ChallengeAndMedalId.B3_PP3Star_11_W_RCL_S:
				if (!isCompleted)
				{
					// Open form whose test ends with 49.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_S, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 4975, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 49));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_S, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 4975, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Shot blockers, row shift and second shot pass-through on Gold06, with 4975 as the
			// fifth argument.
			case ChallengeAndMedalId.B3_PP3Star_11_SB_RS_SSPT:
				if (!isCompleted)
				{
					// Open form whose test ends with 1282.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 4975, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 1282));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 4975, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Wildcards, repeated color lock and no repeated columns on Gold07. This is the last
			// case that passes 4975.
			case ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CB:
				if (!isCompleted)
				{
					// Open form whose test ends with 529.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 4975, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 529));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 4975, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Fourth B30 case: row shift plus second shot pass-through. From here to the last
			// case, every case passes 5000 as the fifth argument.
			case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT:
				// The open branch again swaps in statsBPP3StarWithReset; the completed branch
				// needs no stats field.
				if (!isCompleted)
				{
					// Open form with forward: false and a test ending in 1280.
					return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: false, 1280));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Sprouts, staggered block lock and column flip on Gold10. This is one of only two B3
			// cases that include staggered block lock; the other B30-style uses of it are in
			// two-modifier cases.
			case ChallengeAndMedalId.B3_PP3Star_11_S_SBL_CF:
				if (!isCompleted)
				{
					// Open form whose test ends with 224.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_SBL_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 224));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_SBL_CF, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Repeated color lock, row shift and no repeated columns on Gold11, the last Gold
			// small background.
			case ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_CB:
				if (!isCompleted)
				{
					// Open form whose test ends with 1552.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 1552));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Sprouts, double shot and second shot pass-through. The small background moves to the
			// Platinum series here with Platinum02.
			case ChallengeAndMedalId.B3_PP3Star_11_S_DS_SSPT:
				if (!isCompleted)
				{
					// Open form whose test ends with 296.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 296));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_DS_SSPT, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Fifth and last B30 case: staggered block lock plus row shift on Platinum03.
			case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS:
				if (!isCompleted)
				{
					// Open form with statsBPP3StarWithReset, forward: false and a test ending in
					// 1088.
					return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: false, 1088));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Repeated color lock, second shot pass-through and no repeated columns on Platinum05.
			case ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT_CB:
				if (!isCompleted)
				{
					// Open form whose test ends with 784.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 784));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT_CB, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Wildcards, row shift and double shot on Platinum06, the last listed id.
			case ChallengeAndMedalId.B3_PP3Star_11_W_RS_DS:
				if (!isCompleted)
				{
					// Open form whose test ends with 1033.
					return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RS_DS, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot)
					, null
					, null
					, null
					, null
					, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, forward: true, 1033));
				}
				// Completed form of the same challenge.
				return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RS_DS, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 5000, StringId.Quest3StarPracticePuzzleModifier, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot)
				, null
				, null
				, null
				, null
				, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
			// Any id not listed above reaches this label. That includes ids with valid enum values
			// that belong to other challenges.
			default:
				// Null here means only that this switch has no case for the id; the caller decides
				// what to do with it.
				return null;
			}
		}
	}
}
