/*
 * Builds Challenge objects for one block of three-star practice-puzzle challenge ids.
 * GetChallenge6b switches on the id and returns a new Challenge whose images, reward, texts and
 * tracking arguments are all fixed inside that case. Every case uses the big Platinum02
 * background, the practice-puzzle foreground and bucket, order 1219, and a ContentString that
 * starts with ConfigurationModifier3Union followed by three modifier ids. The isCompleted flag
 * decides whether the tracking arguments are built at all: when it is true they are all null, and
 * neither StartingValueFromStat nor TestCompletedPracticePuzzle is called. An id with no case here
 * yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;


namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
		 /// <summary>
		 /// Private, since no access modifier is given. Each matching call runs a new expression,
		 /// so it returns a freshly constructed Challenge. isCompleted affects only the last four
		 /// constructor arguments and never the images, reward or texts, so a completed and an
		 /// uncompleted challenge with the same id look the same but only the uncompleted one
		 /// carries progress data and a completion predicate.
		 /// </summary>
		 static Challenge GetChallenge6b(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns directly, so no case falls through and none needs a break;
            // matching is by exact enum value. The cases form two groups that keep three choices
            // together. The B30_ NoMismatch ids pair statsBPP3StarWithReset with false as the
            // third argument to TestCompletedPracticePuzzle and with the NoMismatch completion
            // text. The three B3_ ids pair statsBPP3Star with true and the plain modifier
            // completion text. The second predicate argument is 11 and the stat is
            // TotalPracticePuzzleVictories3Star in all 25 cases.
            switch (challengeId)
            {
				// At 5125 coins this is the lowest reward in the switch, and rewards never
				// decrease further down the list, ending at 5275. Traced with isCompleted false,
				// startingValue comes from
				// StartingValueFromStat(TotalPracticePuzzleVictories3Star) and completionPredicate
				// from TestCompletedPracticePuzzle(TotalPracticePuzzleVictories3Star, 11, false,
				// 133). With isCompleted true, both are null.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_CF:
					// Named arguments bind each value to its parameter by name rather than by
					// position. Of the five holographic arguments, only holographicChallengeText
					// is set here and in every other case; the default, incomplete, in-progress
					// and complete texts are passed as null.
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_CF,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallSilver10,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5125,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 133));
				// Adds DoubleShot to the ShotBlockers and TogglingBlockers pair. The last
				// predicate argument is 14, against 133 in the case above. Stat, count and flag
				// match across cases, so this last argument is the predicate input that differs
				// between them.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_DS:
					// Same construction shape as the case above. Only the id, small background
					// (Silver11), reward (5175), modifier ids and last predicate argument change.
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_DS,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallSilver11,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5175,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 14));
				// 5175 coins with the Gold01 small background, and 266 as the last predicate
				// argument. As in every case, when isCompleted is true the conditional operator
				// evaluates only its null branch. StartingValueFromStat and
				// TestCompletedPracticePuzzle therefore never run for a completed challenge.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS_SSPT:
					// ShotBlockers, DoubleShot and SecondShotPassThrough follow the shared
					// ConfigurationModifier3Union id in the challenge text. The modifier set
					// differs from every other case in the switch.
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS_SSPT,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallGold01,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5175,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 266));
				// Sprouts comes after ShotBlockers and TogglingBlockers here. The small background
				// is Gold03 and the last predicate argument is 38.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_S:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_S,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallGold03,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5175,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 38));
				// Same first two modifiers as the case above, with RepeatedColorLock in third
				// place. The last predicate argument is 22, and the reward stays at 5175.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_RCL:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_RCL,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallGold04,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5175,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 22));
				// First of the three B3_ cases. completeText is Quest3StarPracticePuzzleModifier
				// without NoMismatch, startingProgressData is statsBPP3Star rather than the
				// WithReset variant, and TestCompletedPracticePuzzle receives true as its third
				// argument with 392 as its last. Changing only one of these would leave this case
				// unlike the other B3_ cases, which keep all three together.
				case ChallengeAndMedalId.B3_PP3Star_11_DS_CF_SSPT:
					// None of the B30_ modifiers ShotBlockers, TogglingBlockers or Wildcards
					// appear in this B3_ case. It uses DoubleShot, ColumnFlip and
					// SecondShotPassThrough instead.
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B3_PP3Star_11_DS_CF_SSPT,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallGold06,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5175,
						completeText: StringId.Quest3StarPracticePuzzleModifier,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3Star,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 392));
				// The reward steps up to 5200 here and stays there through the Platinum06 case.
				// NoRepeatedColumns3 is the last modifier, and the predicate ends in 518.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_CB:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_CB,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallGold07,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5200,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierNoRepeatedColumns3),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 518));
				// Second B3_ case, again with statsBPP3Star, the plain modifier completion text
				// and true as the third predicate argument. Its last argument is 1296, the second
				// largest in the switch after 1537.
				case ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_SSPT:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_SSPT,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallGold08,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5200,
						completeText: StringId.Quest3StarPracticePuzzleModifier,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3Star,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1296));
				// StaggeredBlockLock appears here with ShotBlockers and Wildcards, on the Gold10
				// small background. The last predicate argument is 67.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_SBL:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_SBL,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallGold10,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5200,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierStaggeredBlockLock),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 67));
				// Last of the three B3_ cases, with statsBPP3Star, true and 1104. Its modifiers
				// differ from the other RepeatedColorLock/RowShift B3_ case only in
				// StaggeredBlockLock taking the place of SecondShotPassThrough, and in their
				// order.
				case ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_RS:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_RS,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallGold11,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5200,
						completeText: StringId.Quest3StarPracticePuzzleModifier,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3Star,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1104));
				// Uses the ShotBlockers and TogglingBlockers pair with ColumnFlip. Its last
				// argument is 134, one above the 133 of the first case, which pairs ColumnFlip
				// with TogglingBlockers and Wildcards instead.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_CF:
					// From here the small backgrounds move into the Platinum range, while
					// backgroundBig stays Platinum02 as in every case.
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_CF,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallPlatinum02,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5200,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 134));
				// Carries the largest last predicate argument in the switch, 1537. It is one of
				// only two NoMismatch cases whose modifiers include neither ShotBlockers nor
				// TogglingBlockers; the other is the final case.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_CB:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_CB,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallPlatinum03,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5200,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1537));
				// Wildcards and DoubleShot with TogglingBlockers, and 13 as the last predicate
				// argument. The ShotBlockers, Wildcards and DoubleShot case further down uses 11.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_DS:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_DS,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallPlatinum04,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5200,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 13));
				// TogglingBlockers, RepeatedColorLock and ColumnFlip, with 148 as the last
				// predicate argument. This is the last case at 5200 coins.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_CF:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_CF,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallPlatinum06,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5200,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 148));
				// The reward rises to 5225 here and holds through the Rainbow01 case. The last
				// predicate argument is 1027, and RowShift appears in a NoMismatch case for the
				// second time, after the NoRepeatedColumns3 one.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_RS:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_RS,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallPlatinum07,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5225,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1027));
				// Sprouts paired with TogglingBlockers and RepeatedColorLock on the Platinum09
				// small background. The last predicate argument is 52.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_S:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_S,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallPlatinum09,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5225,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 52));
				// Has the smallest last predicate argument in the switch, 11, equal to the second
				// argument. With isCompleted false, the call traced is
				// TestCompletedPracticePuzzle(TotalPracticePuzzleVictories3Star, 11, false, 11).
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_DS:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_DS,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallPlatinum10,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5225,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 11));
				// The last argument, 517, is one below the 518 of the
				// ShotBlockers/TogglingBlockers/NoRepeatedColumns3 case. Both end with
				// NoRepeatedColumns3 but differ in their second modifier and in reward (5225
				// against 5200).
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_CB:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_CB,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallRainbow01,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5225,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierNoRepeatedColumns3),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 517));
				// The reward rises to 5250 here and holds through the Rainbow05 case.
				// RepeatedColorLock and SecondShotPassThrough follow ShotBlockers, and the
				// predicate ends in 274.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_SSPT:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_SSPT,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallRainbow02,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5250,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 274));
				// TogglingBlockers, Wildcards and Sprouts, with 37 as the last argument, one below
				// the 38 of the ShotBlockers/TogglingBlockers/Sprouts case.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_S:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_S,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallRainbow03,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5250,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 37));
				// ShotBlockers, StaggeredBlockLock and SecondShotPassThrough on the Rainbow05
				// small background. The last predicate argument is 322.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_SSPT:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_SSPT,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallRainbow05,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5250,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 322));
				// The reward reaches its highest value, 5275, here and keeps it to the end of the
				// switch. The modifiers are TogglingBlockers, Sprouts and ColumnFlip, and the last
				// argument is 164.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_CF:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_CF,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallRainbow06,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5275,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 164));
				// ShotBlockers, Wildcards and SecondShotPassThrough, with 259 as the last
				// predicate argument and the Rainbow08 small background.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_SSPT:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_SSPT,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallRainbow08,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5275,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 259));
				// TogglingBlockers, RepeatedColorLock and NoRepeatedColumns3. The last argument is
				// 532, above the 517 and 518 of the other TogglingBlockers/NoRepeatedColumns3
				// cases.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_CB:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_CB,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallRainbow09,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5275,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 532));
				// Final case: Wildcards, ColumnFlip and SecondShotPassThrough, with neither
				// ShotBlockers nor TogglingBlockers. The last predicate argument is 385 and the
				// small background is Rainbow10.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_SSPT:
					return new Challenge(
						challengeAndMedalId: ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_SSPT,
						backgroundBig: ChallengeImage.BackgroundBigPlatinum02,
						backgroundSmall: ChallengeImage.BackgroundSmallRainbow10,
						foreground: ChallengeImage.ForegroundPracticePuzzles,
						rewardCoins: 5275,
						completeText: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
						holographicChallengeText: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough),
						holographicDefaultText: null,
						holographicIncompleteText: null,
						holographicInProgressText: null,
						holographicCompleteText: null,
						bucketId: ChallengeBucketId.PracticePuzzlesBucket,
						order: 1219,
						startingProgressData: isCompleted ? null : statsBPP3StarWithReset,
						inProgressData: isCompleted ? null : noEnhancer,
						startingValue: isCompleted ? null : StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
						completionPredicate: isCompleted ? null : TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 385));
			}
			// Reached only when the id matches no case above, since every case returns. The result
			// is null rather than an exception, so a caller cannot assume a non-null Challenge for
			// an arbitrary ChallengeAndMedalId.
			return null;
		}
	}
}
