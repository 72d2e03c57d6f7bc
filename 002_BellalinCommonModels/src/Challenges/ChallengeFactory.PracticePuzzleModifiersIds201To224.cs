/*
 * Maps each of twenty-four practice-puzzle challenge ids to a newly built Challenge, and maps any
 * other id to null. Each case has two returns, chosen by isCompleted. An unfinished challenge gets
 * its display fields plus a stats tracker, a starting value and a completion test, and all three
 * read the three-star practice victory stat; a finished one gets the display fields alone. Ids
 * starting with B30_ always pair the NoMismatch condition text, a two-modifier union,
 * statsBPP3StarWithReset and false, while B3_ ids pair the plain condition text, a three-modifier
 * union, statsBPP3Star and true.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
	/// <summary>
	/// The static class that can be used to create the challenge instances.
	/// </summary>
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Gets the challenge by id.
		/// </summary>
		/// <param name="challengeId">The challenge id.</param>
		/// <param name="isCompleted">Whether or not the challenge has been completed.</param>
		/// <returns>The challenge that has the given id. Returns null if the given id is invalid.</returns>
		private static Challenge GetChallenge4a(
			ChallengeAndMedalId challengeId,
			bool isCompleted)
		{
			// Every section ends in a return, so no break is needed and C# forbids falling into
			// the next case. An id not named below reaches default and yields null, so callers
			// must check the result before using it.
			switch (challengeId)
			{
				//---------------------------------------------------------------------
				// 3.0 Challenges
				//---------------------------------------------------------------------

				// 34. Walls/Double Shot - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS:
					// Only isCompleted picks between the two returns, and no other state is read.
					// For an unfinished challenge the tracked build is returned; otherwise control
					// drops to the shorter build after the block.
					if (!isCompleted)
					{
						// The starting value and the completion test both read
						// TotalPracticePuzzleVictories3Star. The test receives 11, false and 9.
						// The false goes with the B30_ id and the statsBPP3StarWithReset tracker,
						// as it does in every B30_ case in this switch.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallCopper10,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4450,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierDoubleShot),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 9));
					}

					// Uses the same id, frames, foreground, ratPosition 4450, condition text,
					// modifiers, bucket and event id as the tracked build, but omits the tracker,
					// enhancer, starting value and test arguments. A display field edited above
					// must be edited here too, or the challenge changes look once it is completed.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallCopper10,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4450,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierDoubleShot),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 35. Shot Blockers/Column Flip - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF:
					// Same branch rule as every case: an unfinished ShotBlockers/ColumnFlip
					// challenge gets tracking; a completed one falls through to the plain build.
					if (!isCompleted)
					{
						// This differs from the previous case only in the small frame
						// (BackgroundSmallCopper11), the two modifier ids and the test's last
						// argument, 130. The test still gets 11 and false, as every B30_ case
						// does.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallCopper11,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4450,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierColumnFlip),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 130));
					}

					// Repeats the display fields of the tracked build for the completed state. The
					// small frame must stay BackgroundSmallCopper11 in both builds, because every
					// case in this switch uses its own small frame.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallCopper11,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4450,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierColumnFlip),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 36. Walls/Sprouts - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S:
					// Wildcards/Sprouts follows the same two-way choice; isCompleted alone decides
					// whether the tracker and test are attached.
					if (!isCompleted)
					{
						// The small frame moves to BackgroundSmallSilver02 while ratPosition stays
						// 4450. The two modifier ids follow ConfigurationModifier2Union, which
						// matches the NoMismatch condition text used by this B30_ id. The test's
						// last argument here is 33.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallSilver02,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4450,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierSprouts),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 33));
					}

					// The completed build has no completion test, so once completed this challenge
					// is no longer checked against the victory stat; only its display fields are
					// carried.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallSilver02,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4450,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierSprouts),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 37. Flipping Blockers/Repeated Color Lock - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL:
					// TogglingBlockers/RepeatedColorLock uses the same branch; an unfinished state
					// gets the reset-style tracker.
					if (!isCompleted)
					{
						// ratPosition rises to 4475 here, and the values never fall from one case
						// to the next. They run 4450, 4475, 4500, 4525, 4550, 4575 and end at
						// 4600. The test gets 11, false and 20, and the small frame is
						// BackgroundSmallSilver03.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallSilver03,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4475,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 20));
					}

					// Mirrors the tracked build, including ratPosition 4475, so the challenge
					// keeps the same position field whether or not it is completed.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallSilver03,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4475,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 38. Walls/Column Flip/Sprouts - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_W_S_CF:
					// This is the first B3_ id in the switch, and the rules change for every B3_
					// case: the condition text drops NoMismatch, three modifiers follow a 3Union
					// id, and tracking uses statsBPP3Star.
					if (!isCompleted)
					{
						// The modifiers are Wildcards, Sprouts and ColumnFlip after
						// ConfigurationModifier3Union. The test gets 11, true and 161, and true
						// goes with statsBPP3Star in every B3_ case here. Swapping only the
						// tracker or only the bool would break that pairing.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_W_S_CF,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallSilver04,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4475,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierColumnFlip),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 161));
					}

					// The completed build copies the three-modifier ContentString in the same
					// order as above. The two calls build separate ContentString instances, so
					// both lists must be edited together.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_W_S_CF,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallSilver04,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4475,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierColumnFlip),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 39. Shot Blockers/Flipping Blockers/No Repeated Columns 3 - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CB:
					// ShotBlockers/TogglingBlockers/NoRepeatedColumns3 follows the same
					// isCompleted split as every other case.
					if (!isCompleted)
					{
						// The small frame is BackgroundSmallSilver06, and ratPosition stays at
						// 4475. The test gets 11, true and 518. The other three-modifier cases
						// also pass true with statsBPP3Star.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CB,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallSilver06,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4475,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierNoRepeatedColumns3),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 518));
					}

					// Repeats every display argument of the tracked build except the four tracking
					// ones, which are left out for the completed state.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CB,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallSilver06,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4475,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierNoRepeatedColumns3),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 40. Walls/Staggered Block Lock - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL:
					// Back to a B30_ id, so the unfinished branch again uses the reset tracker and
					// false.
					if (!isCompleted)
					{
						// Wildcards/StaggeredBlockLock after a 2Union id, with condition text
						// Quest3StarPracticePuzzleModifierNoMismatch. ratPosition becomes 4500.
						// The test gets 11, false and 65, and the small frame is
						// BackgroundSmallSilver07.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallSilver07,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4500,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierStaggeredBlockLock),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 65));
					}

					// Completed form of the same challenge. The eventId 1219 here must match the
					// tracked build, as it does in every case in this switch.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallSilver07,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4500,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierStaggeredBlockLock),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 41. Flipping Blockers/Repeated Color Lock/Sprouts - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_S:
					// TogglingBlockers/RepeatedColorLock/Sprouts uses the shared branch shape;
					// only isCompleted chooses the constructor call.
					if (!isCompleted)
					{
						// This case has three modifiers, so the union id is
						// ConfigurationModifier3Union and the tracker is statsBPP3Star. The test
						// gets 11, true and 52. The small frame is BackgroundSmallSilver09, and
						// ratPosition is 4500.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_S,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallSilver09,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4500,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierSprouts),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 52));
					}

					// Carries the same three modifier ids in the same order as the tracked build,
					// behind the same 3Union id.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_S,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallSilver09,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4500,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierSprouts),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 42. Shot Blockers/Staggered Block Lock/Wildcards, - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_W_SBL:
					// ShotBlockers/Wildcards/StaggeredBlockLock follows the same two-return
					// pattern.
					if (!isCompleted)
					{
						// The ContentString order passed here is ShotBlockers, Wildcards,
						// StaggeredBlockLock. The small frame is BackgroundSmallSilver10,
						// ratPosition is 4500, and the test gets 11, true and 67.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_W_SBL,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallSilver10,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4500,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierStaggeredBlockLock),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 67));
					}

					// Must keep the modifier order of the tracked build so both states pass
					// identical ContentString arguments.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_W_SBL,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallSilver10,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4500,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierStaggeredBlockLock),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 43. Double Shot/Second Shot Pass-Through - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_SSPT:
					// DoubleShot/SecondShotPassThrough is a B30_ id, so the unfinished branch
					// pairs statsBPP3StarWithReset with a false test flag.
					if (!isCompleted)
					{
						// The small frame BackgroundSmallSilver11 is the last silver frame used in
						// this switch. ratPosition stays 4500, and the test gets 11, false and
						// 264, built from the same victory stat as its starting value.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_SSPT,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallSilver11,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4500,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierDoubleShot,
								StringId.ConfigurationModifierSecondShotPassThrough),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 264));
					}

					// The completed build passes the same two modifiers after
					// ConfigurationModifier2Union. Only the continuation indentation differs from
					// the other completed builds, which has no effect on the call.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_SSPT,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallSilver11,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4500,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
							StringId.ConfigurationModifier2Union,
							StringId.ConfigurationModifierDoubleShot,
							StringId.ConfigurationModifierSecondShotPassThrough),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 44. Repeated Color Lock/Row Shift - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS:
					// RepeatedColorLock/RowShift uses the same isCompleted split; the tracked
					// branch runs only while the challenge is unfinished.
					if (!isCompleted)
					{
						// The small frame switches to the gold series with BackgroundSmallGold02.
						// ratPosition is 4500, and the test gets 11, false and 1040. The condition
						// text is the NoMismatch form, matching this B30_ id.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallGold02,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4500,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierRowShift),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 1040));
					}

					// Display-only completed build. Any change to the frame, position or modifiers
					// above must be copied here.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallGold02,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4500,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierRowShift),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 45. Walls/Flipping Blockers/Repeated Color Lock - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_W_RCL:
					// TogglingBlockers/Wildcards/RepeatedColorLock follows the shared pattern for
					// B3_ ids.
					if (!isCompleted)
					{
						// The modifier order is TogglingBlockers, Wildcards, RepeatedColorLock
						// after 3Union. The small frame is BackgroundSmallGold03, and ratPosition
						// stays 4500. The test gets 11, true and 21; the blank line before the
						// closing brace does not change the call.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_FB_W_RCL,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallGold03,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4500,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRepeatedColorLock),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 21));

					}

					// Mirrors the tracked build's display arguments for the completed state,
					// without any tracking or test.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_FB_W_RCL,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallGold03,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4500,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRepeatedColorLock),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 46. Shot Blockers/Column Flip/Second Shot Pass-Through - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_CF_SSPT:
					// ShotBlockers/ColumnFlip/SecondShotPassThrough follows the same two-way
					// choice on isCompleted.
					if (!isCompleted)
					{
						// The small frame is BackgroundSmallGold05, and ratPosition is 4500, the
						// last case at that value. statsBPP3Star pairs with a test of 11, true and
						// 386.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_CF_SSPT,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallGold05,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4500,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierColumnFlip,
								StringId.ConfigurationModifierSecondShotPassThrough),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 386));
					}

					// Keeps BackgroundSmallGold05 and ratPosition 4500 in step with the tracked
					// build.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_CF_SSPT,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallGold05,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4500,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierColumnFlip,
								StringId.ConfigurationModifierSecondShotPassThrough),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 47. Flipping Blockers/Row Shift/Double Shot - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_RS_DS:
					// TogglingBlockers/RowShift/DoubleShot uses the same branch, with tracking
					// only while the challenge is unfinished.
					if (!isCompleted)
					{
						// ratPosition steps up to 4525 here. The small frame is
						// BackgroundSmallGold06, and the test gets 11, true and 1036. The three
						// modifiers follow ConfigurationModifier3Union.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_FB_RS_DS,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallGold06,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4525,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierDoubleShot),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 1036));
					}

					// The completed variant keeps ratPosition 4525 and the same three modifiers,
					// and drops the four tracking arguments.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_FB_RS_DS,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallGold06,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4525,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierDoubleShot),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 48. Walls/Repeated Color Lock/Staggered Block Lock - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SBL:
					// Wildcards/RepeatedColorLock/StaggeredBlockLock follows the same pattern as
					// the other B3_ cases.
					if (!isCompleted)
					{
						// The small frame is BackgroundSmallGold07, and ratPosition is 4525. The
						// test gets 11, true and 81. Both the starting value and the test are
						// computed when this method is called, so each call builds them anew.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SBL,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallGold07,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4525,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierStaggeredBlockLock),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 81));
					}

					// Display-only copy for the completed state, matching the tracked build
					// argument for argument.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SBL,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallGold07,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4525,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierStaggeredBlockLock),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 49. Sprouts/Second Shot Pass-Through - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SSPT:
					// Sprouts/SecondShotPassThrough is a B30_ id, so the unfinished branch uses
					// the reset tracker and a false flag.
					if (!isCompleted)
					{
						// The two modifiers follow ConfigurationModifier2Union, and the condition
						// text is the NoMismatch form. The small frame is BackgroundSmallGold09,
						// and ratPosition is 4525. The test gets 11, false and 288.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SSPT,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallGold09,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4525,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierSecondShotPassThrough),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 288));
					}

					// The completed build repeats the NoMismatch condition text so the description
					// stays the same after completion.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SSPT,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallGold09,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4525,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierSecondShotPassThrough),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 50. Shot Blockers/Row Shift/No Repeated Columns 3 - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_RS_CB:
					// ShotBlockers/RowShift/NoRepeatedColumns3 uses the same isCompleted split.
					if (!isCompleted)
					{
						// The challengeId argument starts on the same line as new Challenge, which
						// changes nothing about the call. ratPosition becomes 4550, the small
						// frame is BackgroundSmallGold10, and the test gets 11, true and 1538.
						return new Challenge(challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_RS_CB,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallGold10,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4550,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierNoRepeatedColumns3),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 1538));
					}

					// The completed form keeps the same one-line opening and the same display
					// arguments as the tracked build.
					return new Challenge(challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_RS_CB,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallGold10,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4550,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierRowShift,
								StringId.ConfigurationModifierNoRepeatedColumns3),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 51. Flipping Blockers/Sprouts/Second Shot Pass-Through - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_S_SSPT:
					// TogglingBlockers/Sprouts/SecondShotPassThrough follows the same two-return
					// shape.
					if (!isCompleted)
					{
						// The small frame starts the platinum series with
						// BackgroundSmallPlatinum01, and ratPosition stays 4550. statsBPP3Star
						// pairs with a test of 11, true and 292.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_FB_S_SSPT,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallPlatinum01,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4550,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierSecondShotPassThrough),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 292));
					}

					// Mirrors the tracked build's frames, position and modifiers for the completed
					// state.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_FB_S_SSPT,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallPlatinum01,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4550,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierSecondShotPassThrough),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 52. Shot Blockers/Wildcards/Row Shift - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_W_RS:
					// ShotBlockers/Wildcards/RowShift follows the shared pattern for
					// three-modifier ids.
					if (!isCompleted)
					{
						// The small frame is BackgroundSmallPlatinum02, and ratPosition is 4550,
						// the last case at that value. The test gets 11, true and 1027.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_W_RS,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallPlatinum02,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4550,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRowShift),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 1027));
					}

					// Display-only completed build; it has no completion test, so the challenge no
					// longer depends on the victory stat once completed.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_W_RS,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallPlatinum02,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4550,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRowShift),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 53. Second Shot Pass-Through/No Repeated Columns 3 - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SSPT_CB:
					// SecondShotPassThrough/NoRepeatedColumns3 is a B30_ id, so the unfinished
					// branch uses statsBPP3StarWithReset.
					if (!isCompleted)
					{
						// ratPosition rises to 4575, and the small frame is
						// BackgroundSmallPlatinum04. The two modifiers follow 2Union, and the test
						// gets 11, false and 768, in line with every B30_ case here.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SSPT_CB,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallPlatinum04,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4575,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierSecondShotPassThrough,
								StringId.ConfigurationModifierNoRepeatedColumns3),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 768));
					}

					// Keeps the NoMismatch condition text and the two-modifier union in step with
					// the tracked build.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SSPT_CB,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallPlatinum04,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4575,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierSecondShotPassThrough,
								StringId.ConfigurationModifierNoRepeatedColumns3),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 54. Walls/Repeated Color Lock/Row Shift - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_W_RCL_RS:
					// Wildcards/RepeatedColorLock/RowShift follows the same isCompleted choice.
					if (!isCompleted)
					{
						// The small frame is BackgroundSmallPlatinum05, and ratPosition is 4575.
						// The test gets 11, true and 1041, with statsBPP3Star as the tracker, as
						// in every B3_ case.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_W_RCL_RS,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallPlatinum05,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4575,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierRowShift),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 1041));
					}

					// Completed copy of the same display arguments, in the same modifier order.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_W_RCL_RS,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallPlatinum05,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4575,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierRepeatedColorLock,
								StringId.ConfigurationModifierRowShift),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 55. Flipping Blockers/Sprouts - Win a puzzle with exactly 3 stars where the mismatch penalty is turned off.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S:
					// TogglingBlockers/Sprouts is the last B30_ id in this switch; it uses the
					// same reset tracker and false flag as the other B30_ ids.
					if (!isCompleted)
					{
						// The small frame is BackgroundSmallPlatinum06, and ratPosition is 4575.
						// The test gets 11, false and 36. The two modifiers follow
						// ConfigurationModifier2Union.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallPlatinum06,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4575,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierSprouts),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3StarWithReset,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, false, 36));
					}

					// Mirrors the tracked build, leaving out the tracker, enhancer, starting value
					// and test for the completed state.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallPlatinum06,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4575,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierTogglingBlockers,
								StringId.ConfigurationModifierSprouts),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 56. Walls/Column Flip/No Repeated Columns 3 - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_W_CF_CB:
					// Wildcards/ColumnFlip/NoRepeatedColumns3 follows the same two-way choice on
					// isCompleted.
					if (!isCompleted)
					{
						// The small frame is BackgroundSmallPlatinum08, and ratPosition stays
						// 4575. The test gets 11, true and 641. The three modifiers follow
						// ConfigurationModifier3Union.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_W_CF_CB,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallPlatinum08,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4575,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierColumnFlip,
								StringId.ConfigurationModifierNoRepeatedColumns3),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 641));
					}

					// Display-only completed build, matching the tracked build's frames, position
					// and modifiers.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_W_CF_CB,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallPlatinum08,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4575,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierWildcards,
								StringId.ConfigurationModifierColumnFlip,
								StringId.ConfigurationModifierNoRepeatedColumns3),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// 57. Shot Blockers/Sprouts/Second Shot Pass-Through - Win a puzzle with exactly 3 stars.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_S_SSPT:
					// ShotBlockers/Sprouts/SecondShotPassThrough is the last case in the switch
					// and follows the same isCompleted split.
					if (!isCompleted)
					{
						// ratPosition reaches 4600, its highest value here, and the small frame is
						// BackgroundSmallPlatinum09. The test gets 11, true and 290, with
						// statsBPP3Star as the tracker.
						return new Challenge(
							challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_S_SSPT,
							bigFrameId: ChallengeImage.BackgroundBigGold01,
							smallFrameId: ChallengeImage.BackgroundSmallPlatinum09,
							frontImageId: ChallengeImage.ForegroundPracticePuzzles,
							ratPosition: 4600,
							challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
							configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierSecondShotPassThrough),
							bucketId: ChallengeBucketId.PracticePuzzlesBucket,
							eventId: 1219,
							statsTracker: statsBPP3Star,
							enhancerToUnlock: noEnhancer,
							startingValueFromStat: StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star),
							testIfCompleted: TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 11, true, 290));
					}

					// The completed form keeps ratPosition 4600 and the same three modifiers, with
					// no tracking arguments.
					return new Challenge(
						challengeId: ChallengeAndMedalId.B3_PP3Star_11_SB_S_SSPT,
						bigFrameId: ChallengeImage.BackgroundBigGold01,
						smallFrameId: ChallengeImage.BackgroundSmallPlatinum09,
						frontImageId: ChallengeImage.ForegroundPracticePuzzles,
						ratPosition: 4600,
						challengeConditions: Resources.StringId.Quest3StarPracticePuzzleModifier,
						configurationModifiers: new ContentString(
								StringId.ConfigurationModifier3Union,
								StringId.ConfigurationModifierShotBlockers,
								StringId.ConfigurationModifierSprouts,
								StringId.ConfigurationModifierSecondShotPassThrough),
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						eventId: 1219);

				// Any challenge id not listed above arrives here, including values outside the
				// enum's named members, since a C# enum can hold any value of its underlying type.
				default:
					{
						// Returning null instead of throwing leaves the unknown-id case to the
						// caller, which must check for null before using the result.
						return null;
					}
			}
		}
	}
}
