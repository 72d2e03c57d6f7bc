/*
 * Builds the Challenge definition for each of 25 practice-puzzle challenge IDs. Every definition
 * is tied to the TotalPracticePuzzleVictories3Star stat, puzzleId 1219 and the
 * PracticePuzzlesBucket. A caller passes an ID and a completion flag. The switch picks the
 * matching definition, and the flag decides whether the returned Challenge carries its tracking
 * functions or only its display data. Two patterns repeat. The 15 B30 NoMismatch entries pass
 * isExactMatch false and statsBPP3StarWithReset. The 10 B3 entries pass isExactMatch true and
 * statsBPP3Star. No state is kept between calls, and each call constructs new objects.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		
		/// <summary>
		/// Returns the definition for challengeId, or null when the ID is not one of the 25 cases
		/// below. isCompleted chooses between an active definition, which has a completion test, a
		/// starting value, a status value and a medalization function, and a display-only
		/// definition that has none of these. For example, (B30_PP3StarNoMismatch_11_W_RS, true)
		/// gives a Challenge with BackgroundBigGold01, BackgroundSmallCopper01, order 4400 and no
		/// test. An ID outside the block gives null whatever the flag is, so callers must check for
		/// null.
		/// </summary>
		private static Challenge GetChallenge3b(ChallengeAndMedalId challengeId, bool isCompleted)
		{
            // Every case ends in a return, so control never falls through, and the textual order
            // of the cases has no effect on the result. A new ID added to the enum for this block
            // needs its own case here; otherwise the default branch returns null for it.
            switch (challengeId)
            {
                // B30 NoMismatch entry whose test config is Union_2, TogglingBlockers and
                // RowShift. The two modifier strings after ConfigurationModifier2Union list the
                // same modifiers in the same order. Its order value 4250 is the lowest in this
                // block: every later case uses 4275 or more.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS:
                // The conditional operator evaluates only the branch it selects. So
                // TestCompletedPracticePuzzle, GetTestPracticePuzzleConfig and
                // StartingValueFromStat run only when isCompleted is false, and each of them is
                // invoked immediately while the Challenge is built. The completed branch drops the
                // four function arguments. It compiles only because the Challenge constructor
                // treats them as optional or has an overload without them. Trace for isCompleted
                // false: the test reads TotalPracticePuzzleVictories3Star with 11 and isExactMatch
                // false.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallGold08,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4250,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.TogglingBlockers,ModifierType.RowShift)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallGold08,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4250,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // First B3 entry. Its test config has four modifiers: Union_2, ShotBlockers,
                // Wildcards and NoRepeatedColumns3. It requires isExactMatch true and is shown
                // through ConfigurationModifier3Union followed by three modifier strings. It
                // shares order 4275 with the next three cases. This method sets no tie-break
                // between them.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_W_CB:
                // The description here is Quest3StarPracticePuzzleModifier, without the NoMismatch
                // suffix; every B3 case uses it. Each case in this block has its own medal image,
                // here BackgroundSmallGold09, while the background image is shared across many
                // cases. Any change to images, order or strings must be made in both branches.
                // Otherwise a challenge looks different once it is completed.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_W_CB,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallGold09,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4275,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierNoRepeatedColumns3),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.Wildcards,ModifierType.NoRepeatedColumns3)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_W_CB,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallGold09,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4275,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierNoRepeatedColumns3),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, TogglingBlockers and SecondShotPassThrough with a
                // non-exact match, at order 4275. Like all 15 B30 cases it passes
                // statsBPP3StarWithReset as its status value. All 10 B3 cases pass statsBPP3Star
                // instead.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT:
                // The literal 11 passed to TestCompletedPracticePuzzle equals the _11_ in the ID
                // name. Every case in this block passes 11 together with puzzleId 1219. Cases
                // differ only in modifiers, images, order, description and the exact-match flag.
                // statsBPP3StarWithReset and noEnhancer are referenced without being called here,
                // so whatever they hold is handed to the Challenge as is.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallGold10,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4275,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.TogglingBlockers,ModifierType.SecondShotPassThrough)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallGold10,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4275,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B3 entry whose extra modifiers are ShotBlockers, TogglingBlockers and
                // DoubleShot, with an exact match required. It is the last of the four cases at
                // order 4275. It is also the first case in the block with a platinum medal image,
                // after three gold ones.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_DS:
                // StartingValueFromStat receives the same StatType that the completion test reads,
                // TotalPracticePuzzleVictories3Star. That keeps the starting value and the test on
                // one counter. With isCompleted true the returned Challenge holds only the ID, the
                // three images, order 4275, the description, a four-string ContentString, the
                // bucket and puzzleId 1219.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_DS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum01,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4275,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierDoubleShot),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.TogglingBlockers,ModifierType.DoubleShot)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_DS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum01,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4275,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierDoubleShot),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, Wildcards and ColumnFlip, non-exact, order 4275.
                // ConfigurationModifierWildcards and ConfigurationModifierColumnFlip appear in the
                // same order as the modifiers after Union_2 in GetTestPracticePuzzleConfig. Every
                // case in this block keeps that alignment, and an edit to one list should keep it.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF:
                // The medal image is BackgroundSmallPlatinum02. Every active branch in this block
                // passes noEnhancer as medalizationFunction, so medalization does not differ
                // between these challenges. The ContentString and the test config are built again
                // on each call: the method caches nothing, so two calls return distinct Challenge
                // instances.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum02,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4275,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierColumnFlip),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.Wildcards,ModifierType.ColumnFlip)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum02,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4275,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierColumnFlip),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // First of the five cases at order 4300. It is a B30 entry testing Union_2,
                // ShotBlockers and SecondShotPassThrough with isExactMatch false.
                // SecondShotPassThrough is also used by three other cases here: the FB_SSPT,
                // FB_W_SSPT, SB_W_SSPT, SB_FB_SSPT and W_SSPT IDs.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT:
                // Three-argument call to GetTestPracticePuzzleConfig. B3 cases pass four
                // ModifierType values to the same method, so it accepts both counts. The completed
                // branch keeps bucketId and puzzleId, so a finished challenge still carries the
                // PracticePuzzlesBucket and puzzle 1219 even without its test.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum04,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.SecondShotPassThrough)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum04,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, TogglingBlockers and ColumnFlip, non-exact, order
                // 4300. It and the W_CF case are the only two entries here that use ColumnFlip.
                // Both are B30 entries with the same description and status function.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF:
                // Medal image BackgroundSmallPlatinum05 and background BackgroundBigSilver02. The
                // completed branch builds a new ContentString with the same three string IDs as
                // the active branch. Keeping the two branches' argument lists identical is what
                // makes a challenge render the same before and after completion.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum05,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierColumnFlip),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.TogglingBlockers,ModifierType.ColumnFlip)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum05,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierColumnFlip),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B3 entry testing Union_2, TogglingBlockers, Wildcards and SecondShotPassThrough
                // with an exact match, at order 4300. It sits among B30 entries with the same
                // order value, so order does not separate the two families. Only the ID pattern,
                // description, exact-match flag and status function do.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_SSPT:
                // Trace for isCompleted false: the Challenge gets BackgroundSmallPlatinum06, order
                // 4300, and a test on TotalPracticePuzzleVictories3Star with 11 and isExactMatch
                // true over four modifiers. It also gets a starting value from that stat,
                // statsBPP3Star and noEnhancer. For isCompleted true the same images and order
                // come back with none of those four functions.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_FB_W_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum06,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.TogglingBlockers,ModifierType.Wildcards,ModifierType.SecondShotPassThrough)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_FB_W_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum06,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, Wildcards and NoRepeatedColumns3, non-exact, order
                // 4300. B3_PP3Star_11_SB_W_CB uses the same two modifiers plus ShotBlockers, and
                // that case requires an exact match.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CB:
                // The medal image is BackgroundSmallPlatinum08. NoRepeatedColumns3 is displayed
                // through StringId.ConfigurationModifierNoRepeatedColumns3 in each case that tests
                // it. Renaming either the ModifierType or the StringId affects only the line where
                // it appears, so both lists must be checked together.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CB,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum08,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierNoRepeatedColumns3),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.Wildcards,ModifierType.NoRepeatedColumns3)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CB,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum08,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierNoRepeatedColumns3),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // Last of the five cases at order 4300. It is a B30 entry testing Union_2,
                // ShotBlockers and Sprouts with isExactMatch false. Sprouts appears in three cases
                // in this block: this one, SB_FB_S and FB_W_S.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S:
                // The medal image is BackgroundSmallPlatinum09, and the background is still
                // BackgroundBigSilver02. The active branch passes statsBPP3StarWithReset, in line
                // with the other B30 entries. Switching it to statsBPP3Star would break the
                // pairing between the two families that this block otherwise keeps for every case.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum09,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierSprouts),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.Sprouts)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum09,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4300,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierSprouts),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B3 entry testing Union_2, ShotBlockers, Wildcards and SecondShotPassThrough with
                // an exact match. It is the only case in this block with order 4325, between the
                // 4300 group and the 4350 group.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_W_SSPT:
                // The medal image is BackgroundSmallPlatinum11, the last platinum image used here.
                // The four-string ContentString starts with ConfigurationModifier3Union, as in
                // every B3 case. The three strings after it match the modifiers after Union_2 in
                // the test config.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_W_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum11,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4325,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.Wildcards,ModifierType.SecondShotPassThrough)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_W_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallPlatinum11,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4325,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B3 entry testing Union_2, ShotBlockers, TogglingBlockers and
                // SecondShotPassThrough, exact match, order 4350. It is the first of three cases
                // at 4350 and the first to use a rainbow medal image.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_SSPT:
                // The medal image is BackgroundSmallRainbow01. The active branch's completion test
                // is built by a direct call to TestCompletedPracticePuzzle when this case is
                // reached, not later. So an exception from that call or from
                // GetTestPracticePuzzleConfig would surface here, and only for unfinished
                // challenges.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow01,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4350,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.TogglingBlockers,ModifierType.SecondShotPassThrough)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow01,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4350,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, Wildcards and SecondShotPassThrough, non-exact, order
                // 4350. It shares Wildcards and SecondShotPassThrough with B3_PP3Star_11_SB_W_SSPT
                // and B3_PP3Star_11_FB_W_SSPT, which each add one more modifier and require an
                // exact match.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT:
                // The medal image is BackgroundSmallRainbow02. Trace for isCompleted true: the
                // result has order 4350, the NoMismatch description and three display strings,
                // with no completion test. Any code reading the test function from this result
                // must allow for it being absent.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow02,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4350,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.Wildcards,ModifierType.SecondShotPassThrough)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow02,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4350,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierSecondShotPassThrough),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                
                // B3 entry testing Union_2, ShotBlockers, TogglingBlockers and RepeatedColorLock,
                // exact match. It is the last of the three cases at order 4350. RepeatedColorLock
                // is used only here and in the W_RCL case.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RCL:
                // The medal image is BackgroundSmallRainbow04. The completed branch repeats
                // ConfigurationModifierRepeatedColorLock in its ContentString. Without it the
                // finished challenge would list one modifier fewer than the active one, because
                // the display strings are not derived from the test config.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RCL,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow04,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4350,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierRepeatedColorLock),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.TogglingBlockers,ModifierType.RepeatedColorLock)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RCL,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow04,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4350,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierRepeatedColorLock),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B3 entry testing Union_2, ShotBlockers, TogglingBlockers and Sprouts, exact
                // match. It is the first of four cases at order 4375. It adds TogglingBlockers to
                // the modifiers of B30_PP3StarNoMismatch_11_SB_S.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_S:
                // The medal image is BackgroundSmallRainbow05. In both branches the description is
                // Quest3StarPracticePuzzleModifier and the configElements lead with
                // ConfigurationModifier3Union. These two values distinguish B3 entries in what is
                // displayed, while isExactMatch true and statsBPP3Star distinguish them in
                // tracking.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_S,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow05,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4375,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierSprouts),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.TogglingBlockers,ModifierType.Sprouts)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_S,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow05,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4375,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierSprouts),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, ShotBlockers and RowShift, non-exact, order 4375.
                // RowShift appears in five cases here: FB_RS, this one, SB_FB_RS, W_RS and
                // FB_W_RS.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS:
                // The medal image is BackgroundSmallRainbow07. StartingValueFromStat is called
                // with TotalPracticePuzzleVictories3Star in every active branch of this block. All
                // these challenges therefore start from the same stat, whatever their modifiers,
                // and only the completion test applies the modifier config.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow07,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4375,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.RowShift)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow07,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4375,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B3 entry testing Union_2, ShotBlockers, TogglingBlockers and RowShift, exact
                // match, order 4375. Its modifiers are those of the SB_RS case just above plus
                // TogglingBlockers. They are also those of the first case, FB_RS, plus
                // ShotBlockers.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RS:
                // The medal image is BackgroundSmallRainbow08. Trace for isCompleted false: the
                // test gets 11, isExactMatch true and a four-modifier config, the status value is
                // statsBPP3Star, and the order is 4375. Passing isCompleted true returns the same
                // order and images with no test.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow08,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4375,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.TogglingBlockers,ModifierType.RowShift)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow08,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4375,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, Wildcards and RepeatedColorLock, non-exact. It is the
                // last of the four cases at order 4375. Apart from its modifiers, its tracking
                // arguments match those of every other B30 case here.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL:
                // The medal image is BackgroundSmallRainbow10. Arguments are passed by name, so
                // the order of the named arguments in the source does not decide which parameter
                // receives each value. Reordering lines is harmless, but a misspelled name fails
                // to compile.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow10,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4375,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierRepeatedColorLock),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.Wildcards,ModifierType.RepeatedColorLock)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow10,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4375,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierRepeatedColorLock),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, ShotBlockers and NoRepeatedColumns3, non-exact, order
                // 4400. It is the last case to use BackgroundBigSilver02. All six later cases use
                // BackgroundBigGold01.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CB:
                // The medal image is BackgroundSmallRainbow11, the last rainbow image used here.
                // The completed branch ends after puzzleId with no trailing comma. Adding a
                // parameter to only one branch would make the two constructions diverge without
                // any compile error, since the omitted parameters are optional.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CB,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow11,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4400,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierNoRepeatedColumns3),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.NoRepeatedColumns3)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CB,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigSilver02,
                    medalImageId:ChallengeImage.BackgroundSmallRainbow11,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4400,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierNoRepeatedColumns3),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, Wildcards and RowShift, non-exact, order 4400. It is
                // the first case with BackgroundBigGold01 as its background and the first with a
                // copper medal image.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS:
                // The medal image is BackgroundSmallCopper01. Both branches use the same
                // background and medal images, so the background change at this case holds whether
                // or not the challenge is completed. This case is the one traced in the method
                // comment for isCompleted true.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper01,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4400,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.Wildcards,ModifierType.RowShift)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper01,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4400,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, ShotBlockers and StaggeredBlockLock, non-exact. It is
                // the last of the three cases at order 4400 and the only case in this block that
                // uses StaggeredBlockLock.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL:
                // The medal image is BackgroundSmallCopper03.
                // ConfigurationModifierStaggeredBlockLock is the display string for
                // ModifierType.StaggeredBlockLock. Both appear only in this case, so any change to
                // that modifier's display or test affects no other challenge in this method.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper03,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4400,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierStaggeredBlockLock),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.StaggeredBlockLock)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper03,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4400,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierStaggeredBlockLock),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B3 entry testing Union_2, TogglingBlockers, Wildcards and Sprouts, exact match.
                // It is the first of three cases at order 4425, which mixes B3 and B30 entries
                // again.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_S:
                // The medal image is BackgroundSmallCopper04. The four ModifierType values passed
                // to GetTestPracticePuzzleConfig are listed in the same order as the display
                // strings after ConfigurationModifier3Union: TogglingBlockers, Wildcards, then
                // Sprouts.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_FB_W_S,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper04,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4425,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierSprouts),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.TogglingBlockers,ModifierType.Wildcards,ModifierType.Sprouts)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_FB_W_S,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper04,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4425,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierSprouts),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B30 entry testing Union_2, ShotBlockers and DoubleShot, non-exact, order 4425.
                // DoubleShot otherwise appears only in B3_PP3Star_11_SB_FB_DS, which adds
                // TogglingBlockers and requires an exact match.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS:
                // The medal image is BackgroundSmallCopper06. Trace for isCompleted false: the
                // result is order 4425, the NoMismatch description, and a test of 11 three-star
                // practice victories with isExactMatch false over Union_2, ShotBlockers and
                // DoubleShot, tracked with statsBPP3StarWithReset.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper06,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4425,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierDoubleShot),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.ShotBlockers,ModifierType.DoubleShot)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper06,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4425,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierShotBlockers,
                        StringId.ConfigurationModifierDoubleShot),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // B3 entry testing Union_2, TogglingBlockers, Wildcards and RowShift, exact match.
                // It is the last of the three cases at order 4425. It adds TogglingBlockers to the
                // modifiers of the W_RS case.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_RS:
                // The medal image is BackgroundSmallCopper07. As in every B3 case, the active
                // branch differs from the completed branch only by its four function arguments.
                // All other values are repeated literally and must be kept equal by hand.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_FB_W_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper07,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4425,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:true,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.TogglingBlockers,ModifierType.Wildcards,ModifierType.RowShift)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3Star,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B3_PP3Star_11_FB_W_RS,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper07,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4425,
                    description:StringId.Quest3StarPracticePuzzleModifier,
                    configElements:new ContentString(StringId.ConfigurationModifier3Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierWildcards,
                        StringId.ConfigurationModifierRowShift),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // Last case. It is a B30 entry testing Union_2, TogglingBlockers and
                // NoRepeatedColumns3, non-exact. It is the only case at order 4450, the highest
                // order value in this block.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CB:
                // The medal image is BackgroundSmallCopper08, on background BackgroundBigGold01.
                // With this case, NoRepeatedColumns3 has appeared in four cases: SB_W_CB, W_CB,
                // SB_CB and this one. Each of them keeps the StringId and ModifierType in the same
                // position in their lists.
                return !isCompleted ? new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CB,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper08,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4450,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierNoRepeatedColumns3),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219,
                    completionTestFunction:TestCompletedPracticePuzzle(
                        StatType.TotalPracticePuzzleVictories3Star,11,isExactMatch:false,GetTestPracticePuzzleConfig(ModifierType.Union_2,ModifierType.TogglingBlockers,ModifierType.NoRepeatedColumns3)),
                    startingValueFunction:StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                    statusValueFunction:statsBPP3StarWithReset,
                    medalizationFunction:noEnhancer
                    
                ) : new Challenge
                (
                    challengeId:ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CB,
                    challengeBackgroundImageId:ChallengeImage.BackgroundBigGold01,
                    medalImageId:ChallengeImage.BackgroundSmallCopper08,
                    foregroundImageId:ChallengeImage.ForegroundPracticePuzzles,
                    order:4450,
                    description:StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                    configElements:new ContentString(StringId.ConfigurationModifier2Union,
                        StringId.ConfigurationModifierTogglingBlockers,
                        StringId.ConfigurationModifierNoRepeatedColumns3),
                    bucketId:ChallengeBucketId.PracticePuzzlesBucket,
                    puzzleId:1219
                );
                // Reached for any ChallengeAndMedalId without a case above, including values added
                // to the enum later without a case here. It returns null whatever isCompleted is,
                // so the caller decides what a missing definition means.
                default:
                    return null;
            }
		}

    }

	
		
}
