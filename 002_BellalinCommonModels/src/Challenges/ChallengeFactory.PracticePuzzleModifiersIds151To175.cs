/*
 * Builds the display and progress data for 25 three-star practice puzzle challenges, picked by a
 * single switch on ChallengeAndMedalId. Each case returns a new Challenge in one of two shapes.
 * While isCompleted is false, it appends a stats source, noEnhancer, a starting value read from
 * TotalPracticePuzzleVictories3Star and a TestCompletedPracticePuzzle check. Once completed, it
 * passes only the 13 display and bucket arguments. The five B30 ids differ from the twenty B3 ids
 * in their quest string, stats source and test flag, and any id outside the group yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
		#region GetChallenge3a

		/// <summary>
		/// Builds a fresh Challenge on every call, with nothing cached, so two calls with the same
		/// arguments return two separate objects with equal contents. Within a case, isCompleted
		/// only chooses between the 17-argument and the 13-argument constructor call. Every display
		/// value is identical on both sides, so completing a challenge never changes how it looks.
		/// </summary>
		private static Challenge GetChallenge3a(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Each case returns from both its if and its else, so control never reaches the next
			// label. C# forbids implicit fall-through, so a new case added here must return (or
			// break) on every path or it will not compile.
			switch (challengeId)
			{
				// Practice Puzzle Stars
				case ChallengeAndMedalId.B3_PP3Star_11_CF_CB:
					// Only an unfinished challenge needs progress tracking, so only this branch
					// attaches the stats source, starting value and completion test; the completed
					// branch below stops after 1219.
					if (!isCompleted)
					{
						// Argument order used by every incomplete branch in this method: id, big
						// background, small background, foreground, a per-case number (4000 here),
						// quest string id, modifier ContentString, four nulls, practice bucket,
						// 1219, stats source, noEnhancer, starting value, completion test. Here
						// the test receives TotalPracticePuzzleVictories3Star, 11, true and 640.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_CF_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow05,
							ChallengeImage.ForegroundPracticePuzzles,
							4000,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union,
								StringId.ConfigurationModifierColumnFlip, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 640)
							);
					}
					else
					{
						// Repeats the first 13 arguments of the incomplete call exactly. An edit
						// to an image, 4000, a string id or the bucket must be made in both
						// branches, or the challenge would look different once it is completed.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_CF_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow05,
							ChallengeImage.ForegroundPracticePuzzles,
							4000,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierColumnFlip, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// Differs from the previous case only in BackgroundSmallRainbow07, its two
				// modifier string ids (RepeatedColorLock, StaggeredBlockLock) and the final test
				// value 80. The values 4000 and 1219 and the 2-union layout are unchanged.
				case ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL:
					if (!isCompleted)
					{
						// The trailing // 80 comment restates the last TestCompletedPracticePuzzle
						// argument. If that value is changed, the comment has to change with it,
						// or it will disagree with the code.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow07,
							ChallengeImage.ForegroundPracticePuzzles,
							4000,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRepeatedColorLock, 
								StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 80)  // 80
							);
					}
					else
					{
						// Completed form: same images, 4000, quest id and ContentString as above,
						// with no stats, enhancer, starting value or test.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow07,
							ChallengeImage.ForegroundPracticePuzzles,
							4000,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRepeatedColorLock, 
								StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// Uses BackgroundSmallRainbow08, with RepeatedColorLock paired with
				// NoRepeatedColumns3 under the 2-union string, and the number still 4000. The only
				// other change from the case above is the final test value, 528.
				case ChallengeAndMedalId.B3_PP3Star_11_RCL_CB:
					if (!isCompleted)
					{
						// The second modifier id here matches the previous case, but the third
						// differs, so the two challenges are told apart in the ContentString by
						// their last id and in the test by 80 versus 528.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow08,
							ChallengeImage.ForegroundPracticePuzzles,
							4000,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRepeatedColorLock, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219, 
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 528)  // 528
							);
					}
					else
					{
						// Completed form of the RCL_CB challenge; its 13 arguments must stay equal
						// to the first 13 of the call above.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow08,
							ChallengeImage.ForegroundPracticePuzzles,
							4000,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRepeatedColorLock, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// Here the fifth argument first rises from 4000 to 4025. Read in case order, this
				// value never decreases across the method: 4000, 4025, 4050, 4075, 4100, 4125,
				// 4150, 4175, 4200, 4225.
				case ChallengeAndMedalId.B3_PP3Star_11_SBL_CF:
					if (!isCompleted)
					{
						// StaggeredBlockLock comes before ColumnFlip in this ContentString, the
						// reverse of neither earlier case. The test ends in 192, which the
						// trailing comment repeats.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SBL_CF,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow10,
							ChallengeImage.ForegroundPracticePuzzles,
							4025,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierStaggeredBlockLock, 
								StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219 , 
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 192) // 192
							);
					}
					else
					{
						// Completed form with BackgroundSmallRainbow10 and 4025, matching the
						// incomplete branch.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SBL_CF,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow10,
							ChallengeImage.ForegroundPracticePuzzles,
							4025,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierStaggeredBlockLock, 
								StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// The first case with three modifiers. The union id becomes
				// ConfigurationModifier3Union and the ContentString takes four ids instead of
				// three. Throughout the method, a 2Union id is always followed by exactly two
				// modifier ids and a 3Union id by exactly three.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_W:
					if (!isCompleted)
					{
						// The test's final value here is 7, far smaller than the two-modifier
						// cases around it (192 before, 40 after). Nothing in this method derives
						// these values; each is a literal written per case.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_W,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundPracticePuzzles,
							4025,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierWildcards),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 7) // 7
							);
					}
					else
					{
						// Completed form; the four-id ContentString (3Union, ShotBlockers,
						// TogglingBlockers, Wildcards) must match the incomplete branch above.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_W,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver01,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallRainbow11,
							ChallengeImage.ForegroundPracticePuzzles,
							4025,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierWildcards),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// From this case onward every challenge uses BackgroundBigSilver02 instead of
				// BackgroundBigSilver01, and the small backgrounds switch from the Rainbow series
				// to the Copper series, starting at Copper01.
				case ChallengeAndMedalId.B3_PP3Star_11_S_DS:
					if (!isCompleted)
					{
						// Two modifiers, Sprouts and DoubleShot, at 4025, with the test ending in
						// 40.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_DS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper01,
							ChallengeImage.ForegroundPracticePuzzles,
							4025,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierSprouts, 
								StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 40) // 40
							);
					}
					else
					{
						// Completed form with BackgroundBigSilver02 and BackgroundSmallCopper01,
						// identical display data to the branch above.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_DS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper01,
							ChallengeImage.ForegroundPracticePuzzles,
							4025,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierSprouts, 
								StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219						
							);
					}
				// Three modifiers again (ShotBlockers, TogglingBlockers, ColumnFlip) with the
				// number at 4050. This is the only case in the method that uses 4050.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CF:
					if (!isCompleted)
					{
						// It shares its first two modifier ids with the SB_FB_W case above and
						// differs only in the third, ColumnFlip instead of Wildcards. Its test
						// value is 134 instead of 7.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CF,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper03,
							ChallengeImage.ForegroundPracticePuzzles,
							4050,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 134) // 134
							);
					}
					else
					{
						// Completed form of SB_FB_CF with BackgroundSmallCopper03 and 4050.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CF,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper03,
							ChallengeImage.ForegroundPracticePuzzles,
							4050,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// Uses BackgroundSmallCopper04 and 4075, pairing StaggeredBlockLock with RowShift,
				// the first case here to use RowShift.
				case ChallengeAndMedalId.B3_PP3Star_11_SBL_RS:
					if (!isCompleted)
					{
						// The test ends in 1088, the second largest final value in this method
						// after the 1536 of the RS_CB case.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SBL_RS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper04,
							ChallengeImage.ForegroundPracticePuzzles,
							4075,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierStaggeredBlockLock, 
								StringId.ConfigurationModifierRowShift),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1088) // 1088
							);
					}
					else
					{
						// Completed form; images, 4075 and the StaggeredBlockLock/RowShift
						// ContentString repeat the incomplete branch exactly.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SBL_RS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper04,
							ChallengeImage.ForegroundPracticePuzzles,
							4075,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierStaggeredBlockLock, 
								StringId.ConfigurationModifierRowShift),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219						
							);
					}
				// The first use of SecondShotPassThrough, paired with NoRepeatedColumns3, on
				// BackgroundSmallCopper06 at 4075.
				case ChallengeAndMedalId.B3_PP3Star_11_SSPT_CB:
					if (!isCompleted)
					{
						// The test receives the same stat, 11 and true as the other B3 cases; only
						// its final value, 768, is specific to this challenge.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SSPT_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper06,
							ChallengeImage.ForegroundPracticePuzzles,
							4075,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierSecondShotPassThrough, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 768) // 768
							);
					}
					else
					{
						// Completed form of SSPT_CB; leaves out statsBPP3Star, noEnhancer and the
						// test, like every completed branch.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SSPT_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper06,
							ChallengeImage.ForegroundPracticePuzzles,
							4075,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierSecondShotPassThrough, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// The number rises to 4100. The following three cases keep it, making four
				// consecutive cases at that value.
				case ChallengeAndMedalId.B3_PP3Star_11_S_SBL:
					if (!isCompleted)
					{
						// Sprouts with StaggeredBlockLock on BackgroundSmallCopper07, with the
						// test ending in 96.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_SBL,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper07,
							ChallengeImage.ForegroundPracticePuzzles,
							4100,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierSprouts, 
								StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 96) // 96
							);
					}
					else
					{
						// Completed form with BackgroundSmallCopper07 and 4100.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_SBL,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper07,
							ChallengeImage.ForegroundPracticePuzzles,
							4100,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierSprouts, 
								StringId.ConfigurationModifierStaggeredBlockLock),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219						
							);
					}
				// A three-modifier case (TogglingBlockers, Wildcards, DoubleShot) on
				// BackgroundSmallCopper09 at 4100.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_W_DS:
					if (!isCompleted)
					{
						// The test value 13, like 7, 131 and 134 elsewhere, belongs to a 3Union
						// case. Its trailing comment repeats the argument.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_W_DS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundPracticePuzzles,
							4100,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 13) // 13
							);
					}
					else
					{
						// Completed form; the four ContentString ids must stay in the same order
						// as in the incomplete branch above.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_W_DS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper09,
							ChallengeImage.ForegroundPracticePuzzles,
							4100,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// RowShift with NoRepeatedColumns3 on BackgroundSmallCopper10 at 4100.
				case ChallengeAndMedalId.B3_PP3Star_11_RS_CB:
					if (!isCompleted)
					{
						// The test ends in 1536, the largest final value anywhere in this method.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RS_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper10,
							ChallengeImage.ForegroundPracticePuzzles,
							4100,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRowShift, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1536) // 1536
							);
					}
					else
					{
						// Completed form of RS_CB with the same 13 leading arguments as the call
						// above.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RS_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper10,
							ChallengeImage.ForegroundPracticePuzzles,
							4100,
							StringId.Quest3StarPracticePuzzleModifier,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRowShift, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// The first of five B30 ids in this method. Each of them differs from the B3
				// pattern in exactly three places:
				// StringId.Quest3StarPracticePuzzleModifierNoMismatch instead of
				// Quest3StarPracticePuzzleModifier, statsBPP3StarWithReset instead of
				// statsBPP3Star, and false instead of true as the test's third argument.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W:
					if (!isCompleted)
					{
						// Completion is still tested against TotalPracticePuzzleVictories3Star
						// with 11, but with false and a final value of 5. The starting value is
						// read from that same stat, so a change of stat type must be applied to
						// both calls.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundPracticePuzzles,
							4100,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierWildcards),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3StarWithReset,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star,11, false, 5)
							);
					}
					else
					{
						// The completed B30 form still uses the NoMismatch quest string, but it
						// has no stats source, so the WithReset difference appears only in the
						// incomplete branch.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallCopper11,
							ChallengeImage.ForegroundPracticePuzzles,
							4100,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierWildcards),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// Back to the B3 pattern. The small backgrounds move to the Silver series from
				// here, starting at Silver02, and the number is 4125, the only case with that
				// value.
				case ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT:
					if (!isCompleted)
					{
						// ColumnFlip with SecondShotPassThrough, with a test value of 384 and,
						// unlike most B3 cases, no trailing comment restating it.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundPracticePuzzles,
							4125,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierColumnFlip, 
								StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,	
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 384)  
							);
					}
					else
					{
						// Completed form of CF_SSPT with BackgroundSmallSilver02 and 4125.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver02,
							ChallengeImage.ForegroundPracticePuzzles,
							4125,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierColumnFlip, 
								StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// The second B30 id: ShotBlockers with TogglingBlockers on BackgroundSmallSilver03
				// at 4150, built with the NoMismatch quest string.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB:
					if (!isCompleted)
					{
						// Takes statsBPP3StarWithReset and a test of
						// (TotalPracticePuzzleVictories3Star, 11, false, 6), following the three
						// B30 differences noted at the first B30 case.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver03,
							ChallengeImage.ForegroundPracticePuzzles,
							4150,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, 														
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierTogglingBlockers),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3StarWithReset,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 6)
							);
					}
					else
					{
						// Completed form; the quest id stays NoMismatch and must match the
						// incomplete branch.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver03,
							ChallengeImage.ForegroundPracticePuzzles,
							4150,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierTogglingBlockers),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// RepeatedColorLock with SecondShotPassThrough on BackgroundSmallSilver05 at 4150,
				// a regular B3 case with statsBPP3Star and true.
				case ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT:
					if (!isCompleted)
					{
						// The test ends in 272; no trailing comment restates it here.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver05,
							ChallengeImage.ForegroundPracticePuzzles,
							4150,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRepeatedColorLock, 
								StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 272)
							);
					}
					else
					{
						// Completed form of RCL_SSPT; same 13 arguments as above.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver05,
							ChallengeImage.ForegroundPracticePuzzles,
							4150,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRepeatedColorLock, 
								StringId.ConfigurationModifierSecondShotPassThrough),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// Three modifiers (ShotBlockers, Wildcards, ColumnFlip) on
				// BackgroundSmallSilver06, the third consecutive case at 4150.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_W_CF:
					if (!isCompleted)
					{
						// The test ends in 131, close to the 134 of SB_FB_CF. The two cases share
						// ShotBlockers and ColumnFlip but differ in their middle modifier id.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_W_CF,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundPracticePuzzles,
							4150,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 131) // 131
							);
					}
					else
					{
						// Completed form; the ContentString order ShotBlockers, Wildcards,
						// ColumnFlip must match the incomplete branch.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_W_CF,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver06,
							ChallengeImage.ForegroundPracticePuzzles,
							4150,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierColumnFlip),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219
							);
					}
				// RepeatedColorLock with Sprouts on BackgroundSmallSilver07, the only case at
				// 4175.
				case ChallengeAndMedalId.B3_PP3Star_11_RCL_S:
					if (!isCompleted)
					{
						// Regular B3 test ending in 48, which the trailing comment repeats.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver07,
							ChallengeImage.ForegroundPracticePuzzles,
							4175,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRepeatedColorLock, 
								StringId.ConfigurationModifierSprouts),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 48) // 48
							);
					}
					else
					{
						// Completed form of RCL_S with BackgroundSmallSilver07 and 4175.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver07,
							ChallengeImage.ForegroundPracticePuzzles,
							4175,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierRepeatedColorLock, 
								StringId.ConfigurationModifierSprouts),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// The number reaches 4200 here, and the next five cases keep it. This case uses
				// three modifiers: TogglingBlockers, Wildcards, NoRepeatedColumns3.
				case ChallengeAndMedalId.B3_PP3Star_11_FB_W_CB:
					if (!isCompleted)
					{
						// The test ends in 517, the largest final value among the three-modifier
						// cases in this method.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_W_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver09,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 517) // 517
							);
					}
					else
					{
						// Completed form of FB_W_CB with BackgroundSmallSilver09 and 4200.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_W_CB,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver09,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierNoRepeatedColumns3),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// The third B30 id: ShotBlockers with RepeatedColorLock on
				// BackgroundSmallSilver10, using the NoMismatch quest string.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL:
					if (!isCompleted)
					{
						// Takes statsBPP3StarWithReset and a test of (stat, 11, false, 18); 18 is
						// the largest final value among the five B30 cases.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver10,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, 							
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierRepeatedColorLock),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3StarWithReset,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 18)
							);
					}
					else
					{
						// Completed form; the quest id stays NoMismatch, with no stats source or
						// test.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallSilver10,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierRepeatedColorLock),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// The fourth B30 id and the first to use the Gold small backgrounds (Gold01),
				// pairing TogglingBlockers with DoubleShot at 4200.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS:
					if (!isCompleted)
					{
						// Takes statsBPP3StarWithReset and a test ending in false, 12; like every
						// B30 case, it has no trailing comment after the test.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold01,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3StarWithReset,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 12)
							);
					}
					else
					{
						// Completed form of the B30 FB_DS challenge with BackgroundSmallGold01.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold01,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierTogglingBlockers, 
								StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// A B3 case with three modifiers (ShotBlockers, Wildcards, Sprouts) on
				// BackgroundSmallGold02 at 4200.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_W_S:
					if (!isCompleted)
					{
						// Regular test with true and 35, which the trailing comment repeats.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_W_S,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold02,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierSprouts),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 35) // 35
							);
					}
					else
					{
						// Completed form of SB_W_S; the four ContentString ids match the
						// incomplete branch.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_W_S,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold02,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierSprouts),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// The fifth and last B30 id: ShotBlockers with Wildcards on BackgroundSmallGold03,
				// the sixth consecutive case at 4200.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W:
					if (!isCompleted)
					{
						// The test ends in false, 3, the smallest final value in the method.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold03,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards),														
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3StarWithReset,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 3)
							);
					}
					else
					{
						// Completed form of the B30 SB_W challenge; the blank line before the
						// closing parenthesis adds no argument, so the call still passes 13.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold03,
							ChallengeImage.ForegroundPracticePuzzles,
							4200,
							StringId.Quest3StarPracticePuzzleModifierNoMismatch,
							new ContentString(
								StringId.ConfigurationModifier2Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards),														
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							
							);
					}
				// The number rises to 4225, its highest value here. This is a three-modifier case:
				// ShotBlockers, Wildcards, RepeatedColorLock on BackgroundSmallGold05.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_W_RCL:
					if (!isCompleted)
					{
						// Shares ShotBlockers and Wildcards with SB_W_S and SB_W_DS and differs
						// only in the third modifier id; its test ends in 19.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_W_RCL,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold05,
							ChallengeImage.ForegroundPracticePuzzles,
							4225,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierRepeatedColorLock),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 19) // 19
							);
					}
					else
					{
						// Completed form of SB_W_RCL with BackgroundSmallGold05 and 4225.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_W_RCL,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold05,
							ChallengeImage.ForegroundPracticePuzzles,
							4225,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierRepeatedColorLock),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// The last mapped id: ShotBlockers, Wildcards and DoubleShot on
				// BackgroundSmallGold06 at 4225.
				case ChallengeAndMedalId.B3_PP3Star_11_SB_W_DS:
					if (!isCompleted)
					{
						// The test passes 11 twice, once as its second argument (shared by every
						// case) and once as its final value (specific to this case). The trailing
						// //11 refers to the final one.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_W_DS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold06,
							ChallengeImage.ForegroundPracticePuzzles,
							4225,
							StringId.Quest3StarPracticePuzzleModifier, 							
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219,							
							statsBPP3Star,
							noEnhancer,
							StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
							TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 11) //11
							);
					}
					else
					{
						// Completed form of SB_W_DS with the same 13 leading arguments as the
						// incomplete branch.
						return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_W_DS,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundBigSilver02,
							Bellalin.Common.Models.Challenges.ChallengeImage.BackgroundSmallGold06,
							ChallengeImage.ForegroundPracticePuzzles,
							4225,
							StringId.Quest3StarPracticePuzzleModifier, 
							new ContentString(
								StringId.ConfigurationModifier3Union, 
								StringId.ConfigurationModifierShotBlockers, 
								StringId.ConfigurationModifierWildcards, 
								StringId.ConfigurationModifierDoubleShot),
							null,
							null,
							null,
							null,
							ChallengeBucketId.PracticePuzzlesBucket,
							1219							
							);
					}
				// Any id not listed above, including every valid id outside this group of 25,
				// returns null without checking isCompleted, so a caller has to handle a null
				// result.
				default:
					return null;
			}
		}
		#endregion
	}
}
