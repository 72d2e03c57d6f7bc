/*
 * Builds the Challenge objects for a fixed set of 24 three-star "no mismatch" practice puzzle
 * challenge ids, each with three modifiers, and returns null for any other id. GetChallenge8a
 * selects the per-id values: small background, reward, three modifier string ids and a ushort
 * flags value. It hands them, with the caller's isCompleted flag, to
 * CreateNoMismatchPracticePuzzleChallenge. That helper joins the three modifier names into one
 * ContentString and builds the Challenge. Only when the challenge is not completed does it attach
 * tracking: the class's statsBPP3StarWithReset and noEnhancer members, a starting value read from
 * the three-star victories stat, and a completion test built from the flags.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Returns a freshly built Challenge for each id listed below, or null for any id not
		/// handled here, so callers must expect a null result. Every case forwards isCompleted
		/// unchanged, so the same id gives a tracked or an untracked challenge depending on that
		/// flag.
		/// </summary>
		private static Challenge GetChallenge8a(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Within this switch every case uses a different small background, and rewards never
			// decrease in listed order, running from 5525 up to 5650. When adding a case, keep its
			// modifier flags within ushort range (0 to 65535); the largest value here is 1792.
			switch (challengeId)
			{
				// The three StringId arguments are passed in this order as the first, second and
				// third modifiers. The number after them (1036 here) becomes modifierFlags and is
				// used only by the completion test of an uncompleted challenge.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_DS:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallSilver05, 5525,
					                                               StringId.ConfigurationModifierTogglingBlockers,
					                                               StringId.ConfigurationModifierRowShift,
					                                               StringId.ConfigurationModifierDoubleShot, 1036, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SSPT:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallSilver07, 5525,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierSprouts,
					                                               StringId.ConfigurationModifierSecondShotPassThrough, 304, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_RS:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallSilver08, 5525,
					                                               StringId.ConfigurationModifierShotBlockers,
					                                               StringId.ConfigurationModifierStaggeredBlockLock,
					                                               StringId.ConfigurationModifierRowShift, 1090, isCompleted);

				// Reward steps up from 5525 to 5550 at this case and stays there for the next four
				// entries.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_CB:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallSilver09, 5550,
					                                               StringId.ConfigurationModifierWildcards,
					                                               StringId.ConfigurationModifierColumnFlip,
					                                               StringId.ConfigurationModifierNoRepeatedColumns3, 641, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_SSPT:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallSilver11, 5550,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierRowShift,
					                                               StringId.ConfigurationModifierSecondShotPassThrough, 1296, isCompleted);

				// Worked trace for this id with isCompleted false: the result has small background
				// BackgroundSmallGold01 and reward 5550. Its completion test is
				// TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11,
				// false, 97). With isCompleted true, the same id gets the same images, reward and
				// text but no completion test.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SBL:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallGold01, 5550,
					                                               StringId.ConfigurationModifierWildcards,
					                                               StringId.ConfigurationModifierSprouts,
					                                               StringId.ConfigurationModifierStaggeredBlockLock, 97, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_DS:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallGold03, 5550,
					                                               StringId.ConfigurationModifierShotBlockers,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierDoubleShot, 26, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_CB:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallGold04, 5550,
					                                               StringId.ConfigurationModifierTogglingBlockers,
					                                               StringId.ConfigurationModifierRowShift,
					                                               StringId.ConfigurationModifierNoRepeatedColumns3, 1540, isCompleted);

				// The only entry with reward 5575; the entries after it move to 5600.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_DS:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallGold05, 5575,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierSprouts,
					                                               StringId.ConfigurationModifierDoubleShot, 56, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF_SSPT:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallGold07, 5600,
					                                               StringId.ConfigurationModifierStaggeredBlockLock,
					                                               StringId.ConfigurationModifierColumnFlip,
					                                               StringId.ConfigurationModifierSecondShotPassThrough, 448, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_DS:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallGold08, 5600,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierRowShift,
					                                               StringId.ConfigurationModifierDoubleShot, 1048, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT_CB:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallGold10, 5600,
					                                               StringId.ConfigurationModifierColumnFlip,
					                                               StringId.ConfigurationModifierSecondShotPassThrough,
					                                               StringId.ConfigurationModifierNoRepeatedColumns3, 896, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT_CB:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallGold11, 5600,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierSecondShotPassThrough,
					                                               StringId.ConfigurationModifierNoRepeatedColumns3, 784, isCompleted);

				// First platinum small background in the list; the reward stays at 5600, as in the
				// gold entries just before it.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_SSPT:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallPlatinum01, 5600,
					                                               StringId.ConfigurationModifierSprouts,
					                                               StringId.ConfigurationModifierDoubleShot,
					                                               StringId.ConfigurationModifierSecondShotPassThrough, 296, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_RS:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallPlatinum03, 5600,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierStaggeredBlockLock,
					                                               StringId.ConfigurationModifierRowShift, 1104, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SSPT:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallPlatinum04, 5600,
					                                               StringId.ConfigurationModifierShotBlockers,
					                                               StringId.ConfigurationModifierSprouts,
					                                               StringId.ConfigurationModifierSecondShotPassThrough, 290, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_CF:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallPlatinum06, 5600,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierStaggeredBlockLock,
					                                               StringId.ConfigurationModifierColumnFlip, 208, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT_CB:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallPlatinum07, 5600,
					                                               StringId.ConfigurationModifierRowShift,
					                                               StringId.ConfigurationModifierSecondShotPassThrough,
					                                               StringId.ConfigurationModifierNoRepeatedColumns3, 1792, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_CF:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallPlatinum08, 5600,
					                                               StringId.ConfigurationModifierSprouts,
					                                               StringId.ConfigurationModifierDoubleShot,
					                                               StringId.ConfigurationModifierColumnFlip, 168, isCompleted);

				// Reward steps from 5600 to 5625 here and holds through the next three cases.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_SSPT:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallPlatinum10, 5625,
					                                               StringId.ConfigurationModifierSprouts,
					                                               StringId.ConfigurationModifierStaggeredBlockLock,
					                                               StringId.ConfigurationModifierSecondShotPassThrough, 352, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_CF:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallPlatinum11, 5625,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierDoubleShot,
					                                               StringId.ConfigurationModifierColumnFlip, 152, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS_SSPT:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallRainbow02, 5625,
					                                               StringId.ConfigurationModifierStaggeredBlockLock,
					                                               StringId.ConfigurationModifierRowShift,
					                                               StringId.ConfigurationModifierSecondShotPassThrough, 1344, isCompleted);

				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_S:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallRainbow03, 5625,
					                                               StringId.ConfigurationModifierWildcards,
					                                               StringId.ConfigurationModifierRepeatedColorLock,
					                                               StringId.ConfigurationModifierSprouts, 49, isCompleted);

				// Last listed id and the only one with reward 5650; ids not matched above fall
				// through to the default.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF_SSPT:
					return CreateNoMismatchPracticePuzzleChallenge(challengeId, ChallengeImage.BackgroundSmallRainbow04, 5650,
					                                               StringId.ConfigurationModifierDoubleShot,
					                                               StringId.ConfigurationModifierColumnFlip,
					                                               StringId.ConfigurationModifierSecondShotPassThrough, 392, isCompleted);

				// Any id outside the 24 handled above, including ids that do exist in the enum,
				// yields null rather than an exception.
				default:
					return null;
			}
		}

		/// <summary>
		/// Both return paths share the same leading arguments: big background
		/// BackgroundBigRainbow02, foreground ForegroundPracticePuzzles, the reward, the
		/// Quest3StarPracticePuzzleModifierNoMismatch title, the modifiers text, four nulls,
		/// PracticePuzzlesBucket and the literal 1219. They differ only in the last four arguments.
		/// A change to any shared argument must be made in both constructor calls.
		/// </summary>
		private static Challenge CreateNoMismatchPracticePuzzleChallenge(ChallengeAndMedalId challengeId,
		                                                                 ChallengeImage smallBackground,
		                                                                 int reward,
		                                                                 StringId firstModifier,
		                                                                 StringId secondModifier,
		                                                                 StringId thirdModifier,
		                                                                 ushort modifierFlags,
		                                                                 bool isCompleted)
		{
			// Built once before the branch so that the completed and uncompleted challenges show
			// the same combined modifier text. The three names fill the
			// ConfigurationModifier3Union string in argument order.
			ContentString modifiers = new ContentString(StringId.ConfigurationModifier3Union, firstModifier, secondModifier, thirdModifier);

			// An uncompleted challenge gets progress tracking. Its starting value is read from
			// StatType.TotalPracticePuzzleVictories3Star, and it is tested against that same stat.
			// The 11 passed to the test matches the "_11_" that appears in every id name in this
			// switch.
			if (!isCompleted)
			{
				return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, smallBackground,
				                     ChallengeImage.ForegroundPracticePuzzles, reward,
				                     StringId.Quest3StarPracticePuzzleModifierNoMismatch, modifiers, null, null, null, null,
				                     ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer,
				                     StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
				                     TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, modifierFlags));
			}

			// A completed challenge passes null for the stats set, enhancer, starting value and
			// completion test, so it carries no tracking and modifierFlags goes unused on this
			// path.
			return new Challenge(challengeId, ChallengeImage.BackgroundBigRainbow02, smallBackground,
			                     ChallengeImage.ForegroundPracticePuzzles, reward,
			                     StringId.Quest3StarPracticePuzzleModifierNoMismatch, modifiers, null, null, null, null,
			                     ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, null, null);
		}
	}
}
