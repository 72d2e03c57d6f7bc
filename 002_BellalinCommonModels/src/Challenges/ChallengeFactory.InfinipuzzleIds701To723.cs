/*
 * Builds Challenge objects for a set of Infinipuzzle challenge identifiers, as one method of the
 * static partial ChallengeFactory class. GetChallenge14a switches on the identifier and returns
 * one of two Challenge shapes for each id it knows, chosen by isCompleted. The active shape
 * carries a stat selector, a gameplay enhancer (or noEnhancer) and a completion test. The
 * completed shape keeps only the display fields and passes null for those parts and for
 * personalBestMetric. Identifiers without a case come back as null, which callers must check for.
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
        /// Each call constructs a fresh Challenge, so nothing returned here is cached, though the
        /// ChallengeFactory members passed into the constructor may be shared. For every id, the
        /// two branches pass identical values for the id, both background images, the foreground
        /// image, displayOrder, quest string, value texts, bucket and groupIndex. isCompleted
        /// therefore only decides whether the tracking parts are attached.
        /// </summary>
        static private Challenge GetChallenge14a(
            ChallengeAndMedalId challengeId,
            bool isCompleted)
        {
            // Position in this switch has no effect on any result, because each case sets its own
            // displayOrder. Cases can be reordered or added anywhere, but each ChallengeAndMedalId
            // may appear only once, since C# rejects duplicate case labels.
            switch (challengeId)
            {
                // The 0-prefixed BlocksClearedModifier ids pair a target of 1 with the Singular
                // quest string and put only a modifier name in value. The 1-prefixed ids use a
                // target of 3 with the Plural string. ShotBlockers goes with bit 2 and groupIndex
                // 129 in every ShotBlockers case of this method.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB:
                {
                    // The condition is negated, so the active shape is built inside this block.
                    // The completed shape is the unconditional return that follows it, and the
                    // same layout is repeated in every case below.
                    if (!isCompleted)
                    {
                        // The active shape watches statsFInfinipuzzleAllBlocksCleared and passes
                        // noEnhancer rather than a ChallengeGameplayEnhancer. Its test comes from
                        // TestStatAgainstInfinipuzzleModifierBits with
                        // StatType.InfinipuzzleAllBlocksCleared, target 1 and modifier bit 2.
                        // value holds only the ShotBlockers name, because the Singular quest
                        // string is used and no count text is supplied.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver06,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 950,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                            value: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            value2: null,
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 129,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 2));
                    }
                    // The completed shape repeats every display argument of the active shape above
                    // with the four tracking arguments set to null. Any edit to images,
                    // displayOrder, quest string, value or groupIndex must be made in both
                    // constructor calls, or the challenge's appearance changes once it is
                    // completed.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver06,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 950,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        value: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        value2: null,
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 129,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // TogglingBlockers goes with bit 4 and groupIndex 209 in every case that names it:
                // 0FB, 1FB, the F02 timer and the F10 segment timer.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB:
                {
                    // isCompleted is only read here and never stored, so the same id can produce
                    // either shape on different calls.
                    if (!isCompleted)
                    {
                        // Differs from the 0SB active shape only in its small background,
                        // displayOrder 1050, the TogglingBlockers string, groupIndex 209 and the
                        // bit 4 passed to the test. The target count stays 1, so the Singular
                        // quest string still applies.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver11,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1050,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                            value: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            value2: null,
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 209,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 4));
                    }
                    // Completed TogglingBlockers shape. BackgroundSmallSilver11, displayOrder 1050
                    // and groupIndex 209 must stay in step with the active shape above.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver11,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1050,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        value: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        value2: null,
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 209,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // Wildcards goes with bit 1 and groupIndex 309 in all four Wildcards cases of this
                // method. This case keeps the target of 1 and the Singular quest string of its
                // 0-prefixed family.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W:
                {
                    // Both branches return, so control never falls out of a case into the next
                    // label, as C# requires for non-empty switch sections.
                    if (!isCompleted)
                    {
                        // The arguments are named, so their order and indentation do not matter to
                        // the compiler, and only the names must match the Challenge constructor
                        // parameters. The test is target 1 with bit 1, and the small background is
                        // Gold04, which 1W also uses.
                        return new Challenge(
                           challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W,
                           backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                           backgroundSmallImageId: ChallengeImage.BackgroundSmallGold04,
                           foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                           displayOrder: 1125,
                           questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                           value: new ContentString(StringId.ConfigurationModifierWildcards),
                           value2: null,
                           value3: null,
                           value4: null,
                           value5: null,
                           bucketId: ChallengeBucketId.InfinipuzzleBucket,
                           groupIndex: 309,
                           statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                           enhancer: noEnhancer,
                           personalBestMetric: null,
                           testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1));
                    }
                    // Completed Wildcards shape. BackgroundSmallGold04, displayOrder 1125 and
                    // groupIndex 309 match the active shape above.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold04,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1125,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        value: new ContentString(StringId.ConfigurationModifierWildcards),
                        value2: null,
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 309,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // RepeatedColorLock goes with bit 16 and groupIndex 409 in every RepeatedColorLock
                // case here. The count-1 version pairs the Singular quest string with the modifier
                // name alone in value.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL:
                {
                    // The active branch below is the only place this id gets a completion test, so
                    // a completed challenge carries no test.
                    if (!isCompleted)
                    {
                        // Active RepeatedColorLock shape: a target of 1 with bit 16 against
                        // InfinipuzzleAllBlocksCleared. BackgroundSmallPlatinum10 is also used by
                        // 1RCL, so the count-1 and count-3 versions share the small image but
                        // differ in displayOrder (1375 here, 2000 there).
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum10,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1375,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                            value: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            value2: null,
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 409,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 16));
                    }
                    // Completed RepeatedColorLock shape. Any display change above must be copied
                    // here to keep both shapes identical on screen-facing fields.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum10,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1375,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        value: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        value2: null,
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 409,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // Sprouts goes with bit 32 and groupIndex 509. This is the only Sprouts case in
                // this method, so no count-3, timer or segment variant of it is built here.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S:
                {
                    // The same negated split applies, with the active shape first and the
                    // completed shape as the fall-through return.
                    if (!isCompleted)
                    {
                        // Active Sprouts shape: a target of 1 with bit 32. It uses
                        // BackgroundBigCopper02 rather than Copper01, while the test still counts
                        // InfinipuzzleAllBlocksCleared.
                        return new Challenge(
                           challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S,
                           backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                           backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver06,
                           foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                           displayOrder: 1750,
                           questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                           value: new ContentString(StringId.ConfigurationModifierSprouts),
                           value2: null,
                           value3: null,
                           value4: null,
                           value5: null,
                           bucketId: ChallengeBucketId.InfinipuzzleBucket,
                           groupIndex: 509,
                           statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                           enhancer: noEnhancer,
                           personalBestMetric: null,
                           testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 32));
                    }
                    // Completed Sprouts shape, matching the active one on BackgroundBigCopper02,
                    // BackgroundSmallSilver06, displayOrder 1750 and groupIndex 509.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver06,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1750,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        value: new ContentString(StringId.ConfigurationModifierSprouts),
                        value2: null,
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 509,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // StaggeredBlockLock goes with bit 64 and groupIndex 609, and like Sprouts it has
                // only this count-1 case here.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL:
                {
                    // Only the active branch below passes statsFInfinipuzzleAllBlocksCleared,
                    // noEnhancer and the bit-64 test.
                    if (!isCompleted)
                    {
                        // Active StaggeredBlockLock shape: a target of 1 with bit 64 and
                        // displayOrder 1900. The same displayOrder value also appears on the F02
                        // Wildcards timer case below.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum01,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1900,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                            value: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            value2: null,
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 609,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 64));
                    }
                    // Completed StaggeredBlockLock shape. BackgroundSmallPlatinum01 and groupIndex
                    // 609 are repeated from the active shape.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum01,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1900,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        value: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        value2: null,
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 609,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // This is the count-3 version of 0SB. It keeps groupIndex 129 and bit 2, but
                // switches to the Plural quest string, puts the count text in value and moves the
                // ShotBlockers name to value2. The "3" text is a literal and is not derived from
                // the test target. If the target in TestStatAgainstInfinipuzzleModifierBits were
                // raised to 4 without changing the text, the text would stay at 3 while the test
                // asked for 4.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB:
                {
                    // The target 3 appears twice in the active branch, once as text and once as
                    // the test argument, and only the text survives into the completed branch.
                    if (!isCompleted)
                    {
                        // Active shape: the test is
                        // TestStatAgainstInfinipuzzleModifierBits(InfinipuzzleAllBlocksCleared, 3,
                        // 2), and value and value2 are both filled for the Plural quest string.
                        // noEnhancer is still used, so no timer or modifier is forced through an
                        // enhancer.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum01,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1225,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            value: new ContentString("3"),
                            value2: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 129,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 2));
                    }
                    // Completed 1SB shape. It keeps "3" and the ShotBlockers name in value and
                    // value2 so the completed text matches the active one.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum01,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1225,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                        value: new ContentString("3"),
                        value2: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 129,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // Count-3 TogglingBlockers case. It uses the same bit 4 and groupIndex 209 as 0FB,
                // with the Plural quest string and value "3".
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB:
                {
                    // This branch is the only one in this case that sets statFunctionData to
                    // statsFInfinipuzzleAllBlocksCleared.
                    if (!isCompleted)
                    {
                        // Active shape: a target of 3 with bit 4 and displayOrder 1500. The value
                        // text "3" must match the 3 passed to the test.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow07,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1500,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            value: new ContentString("3"),
                            value2: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 209,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 4));
                    }
                    // Completed 1FB shape. BackgroundSmallRainbow07, displayOrder 1500 and both
                    // value texts are copied from the active shape.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow07,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1500,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                        value: new ContentString("3"),
                        value2: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 209,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // Count-3 Wildcards case, with bit 1 and groupIndex 309 as in 0W. It uses
                // BackgroundBigCopper02 where 0W uses Copper01.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W:
                {
                    // As in every case here, the completed shape below is reached only when
                    // isCompleted is true.
                    if (!isCompleted)
                    {
                        // Active shape: the test is
                        // TestStatAgainstInfinipuzzleModifierBits(InfinipuzzleAllBlocksCleared, 3,
                        // 1) with displayOrder 1825. The "3" text and the test target have to
                        // change together.
                        return new Challenge(
                           challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W,
                           backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                           backgroundSmallImageId: ChallengeImage.BackgroundSmallGold04,
                           foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                           displayOrder: 1825,
                           questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                           value: new ContentString("3"),
                           value2: new ContentString(StringId.ConfigurationModifierWildcards),
                           value3: null,
                           value4: null,
                           value5: null,
                           bucketId: ChallengeBucketId.InfinipuzzleBucket,
                           groupIndex: 309,
                           statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                           enhancer: noEnhancer,
                           personalBestMetric: null,
                           testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 1));
                    }
                    // Completed 1W shape, identical to the active shape on every display field,
                    // with the four tracking arguments null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold04,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1825,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                        value: new ContentString("3"),
                        value2: new ContentString(StringId.ConfigurationModifierWildcards),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 309,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // Count-3 RepeatedColorLock case. Bit 16 and groupIndex 409 are carried over from
                // 0RCL, and the Plural quest string takes "3" and the modifier name.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL:
                {
                    // This is the same active-first split as the other cases, with nothing else
                    // read from isCompleted.
                    if (!isCompleted)
                    {
                        // Active shape: a target of 3 with bit 16 and displayOrder 2000, which is
                        // the highest displayOrder among the count-3 block cases here.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum10,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 2000,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            value: new ContentString("3"),
                            value2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 409,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 16));
                    }
                    // Completed 1RCL shape. Copper02, Platinum10, 2000 and groupIndex 409 must
                    // match the active shape above.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum10,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 2000,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                        value: new ContentString("3"),
                        value2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 409,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // RowShift goes with bit 1024 and groupIndex 709, with a target of 1 and the
                // Singular quest string. This is the largest modifier bit passed anywhere in this
                // method.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS:
                {
                    // When not completed, the bit-1024 test and statsFInfinipuzzleAllBlocksCleared
                    // are attached, and when completed both are dropped.
                    if (!isCompleted)
                    {
                        // Active RowShift shape:
                        // TestStatAgainstInfinipuzzleModifierBits(InfinipuzzleAllBlocksCleared, 1,
                        // 1024), noEnhancer and displayOrder 2125.
                        return new Challenge(
                           challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS,
                           backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                           backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow11,
                           foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                           displayOrder: 2125,
                           questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                           value: new ContentString(StringId.ConfigurationModifierRowShift),
                           value2: null,
                           value3: null,
                           value4: null,
                           value5: null,
                           bucketId: ChallengeBucketId.InfinipuzzleBucket,
                           groupIndex: 709,
                           statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                           enhancer: noEnhancer,
                           personalBestMetric: null,
                           testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1024));
                    }
                    // Completed RowShift shape. BackgroundSmallRainbow11, displayOrder 2125 and
                    // groupIndex 709 are repeated from the active shape.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow11,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 2125,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        value: new ContentString(StringId.ConfigurationModifierRowShift),
                        value2: null,
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 709,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // The F02 timer family uses the TimerSingular quest string. value holds the
                // countdown seconds ("10") rather than a count, and value2 holds the modifier
                // name. The test target stays at 1. These cases pass a real
                // ChallengeGameplayEnhancer instead of noEnhancer, so the same modifier bit
                // appears in two places: the enhancer's infinipuzzleModifierBitFlag and the test.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB:
                {
                    // Only this branch creates the ChallengeGameplayEnhancer, so a completed F02
                    // challenge carries no countdown timer.
                    if (!isCompleted)
                    {
                        // Three values must agree here: the "10" text and countdownTimerDuration
                        // 10, and the bit 2 in both the enhancer and the test. The other enhancer
                        // arguments (story level -1, startMultiplierActive false, zero progress
                        // values, PlayerType.None, rank00Active false and numSegmentsToClearToPass
                        // 0) are the same in every CountdownTimer enhancer in this method. Only
                        // the bit flag and duration vary.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum06,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1300,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                            value: new ContentString("10"),
                            value2: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 129,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                infinipuzzleStoryLevelSelected: -1,
                                startMultiplierActive: false,
                                infinipuzzleModifierBitFlag: 2,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 10),
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 2));
                    }
                    // Completed F02 ShotBlockers shape. The enhancer is null here, so no timer is
                    // attached, while "10" and the modifier name remain in value and value2.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum06,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1300,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                        value: new ContentString("10"),
                        value2: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 129,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // F02 timer case for TogglingBlockers: 10 seconds and a target of 1, with bit 4 in
                // both the enhancer and the test, and groupIndex 209.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB:
                {
                    // The active branch below is the one that builds the CountdownTimer enhancer
                    // with modifier bit 4.
                    if (!isCompleted)
                    {
                        // The enhancer's infinipuzzleModifierBitFlag 4 and the test's bit 4 must
                        // match, as must "10" and countdownTimerDuration 10. Changing one without
                        // the other would give a timer or modifier that differs from the one the
                        // test checks.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow11,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1525,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                            value: new ContentString("10"),
                            value2: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 209,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                infinipuzzleStoryLevelSelected: -1,
                                startMultiplierActive: false,
                                infinipuzzleModifierBitFlag: 4,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 10),
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 4));
                    }
                    // Completed F02 TogglingBlockers shape, with displayOrder 1525 and
                    // BackgroundSmallRainbow11 matching the active shape.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow11,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1525,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                        value: new ContentString("10"),
                        value2: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 209,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // F02 timer case for Wildcards: 10 seconds, a target of 1 and bit 1 in both
                // places, with groupIndex 309. BackgroundBigCopper02 is used here.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W:
                {
                    // The enhancer and test are attached only when isCompleted is false.
                    if (!isCompleted)
                    {
                        // Active shape with enhancer bit flag 1 and countdownTimerDuration 10,
                        // paired with
                        // TestStatAgainstInfinipuzzleModifierBits(InfinipuzzleAllBlocksCleared, 1,
                        // 1).
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold08,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1900,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                            value: new ContentString("10"),
                            value2: new ContentString(StringId.ConfigurationModifierWildcards),
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 309,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                infinipuzzleStoryLevelSelected: -1,
                                startMultiplierActive: false,
                                infinipuzzleModifierBitFlag: 1,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 10),
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1));
                    }
                    // Completed F02 Wildcards shape. BackgroundSmallGold08 and displayOrder 1900
                    // are copied from the active shape.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold08,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1900,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                        value: new ContentString("10"),
                        value2: new ContentString(StringId.ConfigurationModifierWildcards),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 309,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // F02 timer case for RepeatedColorLock: 10 seconds, a target of 1 and bit 16, with
                // groupIndex 409.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL:
                {
                    // The split is the same as in the other F02 cases, so only the active shape
                    // carries the timer.
                    if (!isCompleted)
                    {
                        // Active shape: the enhancer uses bit flag 16 and a 10-second countdown,
                        // the test uses bit 16 with target 1, and displayOrder is 2025.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow03,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 2025,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                            value: new ContentString("10"),
                            value2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 409,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                infinipuzzleStoryLevelSelected: -1,
                                startMultiplierActive: false,
                                infinipuzzleModifierBitFlag: 16,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 10),
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 16));
                    }
                    // Completed F02 RepeatedColorLock shape. It repeats BackgroundSmallRainbow03,
                    // 2025 and groupIndex 409.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow03,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 2025,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                        value: new ContentString("10"),
                        value2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 409,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // This is a plain block-clear goal with no modifier. It uses TestStat instead of
                // the modifier-bit test, and groupIndex -1, the value every case here without a
                // modifier bit or story level uses. The "5" text must equal the 5 passed to
                // TestStat.
                case ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2:
                {
                    // No enhancer is built for this id, so the active shape differs from the
                    // completed one only in statFunctionData, enhancer (noEnhancer) and the test.
                    if (!isCompleted)
                    {
                        // Active shape: statsFInfinipuzzleAllBlocksCleared with
                        // TestStat(InfinipuzzleAllBlocksCleared, 5) and the Plural quest string
                        // with the single value "5".
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallCopper05,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1600,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedPlural,
                            value: new ContentString("5"),
                            value2: null,
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: -1,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            personalBestMetric: null,
                            testStatNotBit: TestStat(StatType.InfinipuzzleAllBlocksCleared, 5));
                    }
                    // Completed plain block-clear shape, keeping "5", groupIndex -1 and
                    // displayOrder 1600.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallCopper05,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1600,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedPlural,
                        value: new ContentString("5"),
                        value2: null,
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: -1,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // Timed block-clear goal with no modifier. value "2" is the count and value2 "20"
                // is the seconds. The count matches TestStat(InfinipuzzleAllBlocksCleared, 2), and
                // the seconds match countdownTimerDuration 20. The enhancer's modifier bit flag is
                // 0 because no modifier applies.
                case ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1:
                {
                    // The timer enhancer exists only in the active branch below.
                    if (!isCompleted)
                    {
                        // Active shape: a CountdownTimer enhancer with bit flag 0 and duration 20,
                        // and the TimerPlural quest string with two numeric texts. Swapping value
                        // and value2 would not fail to compile, so their order must be kept by
                        // hand.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallCopper09,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1625,
                            questStringId: StringId.QuestInfinipuzzleBlocksClearedTimerPlural,
                            value: new ContentString("2"),
                            value2: new ContentString("20"),
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: -1,
                            statFunctionData: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                infinipuzzleStoryLevelSelected: -1,
                                startMultiplierActive: false,
                                infinipuzzleModifierBitFlag: 0,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 20),
                            personalBestMetric: null,
                            testStatNotBit: TestStat(StatType.InfinipuzzleAllBlocksCleared, 2));
                    }
                    // Completed timed block-clear shape, with "2" and "20" kept and the enhancer
                    // null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallCopper09,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1625,
                        questStringId: StringId.QuestInfinipuzzleBlocksClearedTimerPlural,
                        value: new ContentString("2"),
                        value2: new ContentString("20"),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: -1,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // Timed segment-clear goal. It watches statsFInfinipuzzleSegmentCleared and tests
                // StatType.InfinipuzzleSegmentsCleared instead of the block-clear stat. value "5"
                // matches TestStat's 5, and value2 "45" matches countdownTimerDuration 45.
                case ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1:
                {
                    // Only the active shape below selects the segment stat and builds the
                    // 45-second enhancer.
                    if (!isCompleted)
                    {
                        // Active shape: a CountdownTimer enhancer with bit flag 0 and duration 45,
                        // TestStat(InfinipuzzleSegmentsCleared, 5) and the
                        // SegmentsClearedTimerPlural quest string.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver02,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1700,
                            questStringId: StringId.QuestInfinipuzzleSegmentsClearedTimerPlural,
                            value: new ContentString("5"),
                            value2: new ContentString("45"),
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: -1,
                            statFunctionData: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                infinipuzzleStoryLevelSelected: -1,
                                startMultiplierActive: false,
                                infinipuzzleModifierBitFlag: 0,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 45),
                            personalBestMetric: null,
                            testStatNotBit: TestStat(StatType.InfinipuzzleSegmentsCleared, 5));
                    }
                    // Completed timed segment-clear shape, keeping "5", "45",
                    // BackgroundSmallSilver02 and displayOrder 1700.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver02,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1700,
                        questStringId: StringId.QuestInfinipuzzleSegmentsClearedTimerPlural,
                        value: new ContentString("5"),
                        value2: new ContentString("45"),
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: -1,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // The F10 family combines segments, a modifier and a timer, and it is the only
                // family here that fills value3. value "3" is the segment count, value2 "30" is
                // the seconds, and value3 is the modifier name. Here "3" matches the test target,
                // "30" matches countdownTimerDuration, and ShotBlockers bit 2 appears in both the
                // enhancer and the test, with groupIndex 129.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB:
                {
                    // The active branch below carries the segment stat, the 30-second enhancer and
                    // the bit-2 segment test.
                    if (!isCompleted)
                    {
                        // Active shape:
                        // TestStatAgainstInfinipuzzleModifierBits(InfinipuzzleSegmentsCleared, 3,
                        // 2) with an enhancer using bit flag 2 and duration 30. All four numbers
                        // must be edited together with the two numeric texts.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold08,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1200,
                            questStringId: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            value: new ContentString("3"),
                            value2: new ContentString("30"),
                            value3: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 129,
                            statFunctionData: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                infinipuzzleStoryLevelSelected: -1,
                                startMultiplierActive: false,
                                infinipuzzleModifierBitFlag: 2,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 30),
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 2));
                    }
                    // Completed F10 ShotBlockers shape. All three value texts remain, and the
                    // enhancer and test are null.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold08,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1200,
                        questStringId: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        value: new ContentString("3"),
                        value2: new ContentString("30"),
                        value3: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 129,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // F10 case for TogglingBlockers: 3 segments in 30 seconds with bit 4 in the
                // enhancer and the test, and groupIndex 209.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB:
                {
                    // The same negated split applies: the active shape is built in the block and
                    // the completed shape comes after it.
                    if (!isCompleted)
                    {
                        // Active shape: enhancer bit flag 4, duration 30, and the segment test
                        // with target 3 and bit 4. displayOrder is 1425 and the small background
                        // is Rainbow03.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow03,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1425,
                            questStringId: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            value: new ContentString("3"),
                            value2: new ContentString("30"),
                            value3: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 209,
                            statFunctionData: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                infinipuzzleStoryLevelSelected: -1,
                                startMultiplierActive: false,
                                infinipuzzleModifierBitFlag: 4,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 30),
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 4));
                    }
                    // Completed F10 TogglingBlockers shape, matching the active shape on every
                    // display argument.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow03,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1425,
                        questStringId: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        value: new ContentString("3"),
                        value2: new ContentString("30"),
                        value3: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 209,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // F10 case for Wildcards: 3 segments in 30 seconds with bit 1 and groupIndex 309,
                // using BackgroundBigCopper02.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W:
                {
                    // Only the active branch attaches statsFInfinipuzzleSegmentCleared here.
                    if (!isCompleted)
                    {
                        // Active shape: enhancer bit flag 1, duration 30, and
                        // TestStatAgainstInfinipuzzleModifierBits(InfinipuzzleSegmentsCleared, 3,
                        // 1). The argument indentation differs from neighbouring cases, which has
                        // no effect because the arguments are named.
                        return new Challenge(
                           challengeId: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W,
                           backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                           backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver11,
                           foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                           displayOrder: 1775,
                           questStringId: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                           value: new ContentString("3"),
                           value2: new ContentString("30"),
                           value3: new ContentString(StringId.ConfigurationModifierWildcards),
                           value4: null,
                           value5: null,
                           bucketId: ChallengeBucketId.InfinipuzzleBucket,
                           groupIndex: 309,
                           statFunctionData: statsFInfinipuzzleSegmentCleared,
                           enhancer: new ChallengeGameplayEnhancer(
                               enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                               modeType: ModeType.InfinitePuzzle,
                               infinipuzzleStoryLevelSelected: -1,
                               startMultiplierActive: false,
                               infinipuzzleModifierBitFlag: 1,
                               storyModeProgress: 0,
                               infinipuzzleProgress: 0,
                               infinipuzzleModeSelected: false,
                               playerType: PlayerType.None,
                               rank00Active: false,
                               numSegmentsToClearToPass: 0,
                               countdownTimerDuration: 30),
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 1));
                    }
                    // Completed F10 Wildcards shape. It keeps BackgroundSmallSilver11 and
                    // displayOrder 1775.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver11,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1775,
                        questStringId: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        value: new ContentString("3"),
                        value2: new ContentString("30"),
                        value3: new ContentString(StringId.ConfigurationModifierWildcards),
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 309,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // F10 case for RepeatedColorLock: 3 segments in 30 seconds with bit 16 and
                // groupIndex 409.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL:
                {
                    // This is the last modifier case in this method, and it uses the same
                    // active-first split.
                    if (!isCompleted)
                    {
                        // Active shape: enhancer bit flag 16 and duration 30, with the segment
                        // test using target 3 and bit 16, and displayOrder 1975.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum06,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 1975,
                            questStringId: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            value: new ContentString("3"),
                            value2: new ContentString("30"),
                            value3: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 409,
                            statFunctionData: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                infinipuzzleStoryLevelSelected: -1,
                                startMultiplierActive: false,
                                infinipuzzleModifierBitFlag: 16,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 30),
                            personalBestMetric: null,
                            testStatNotBit: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 16));
                    }
                    // Completed F10 RepeatedColorLock shape. BackgroundSmallPlatinum06 and
                    // groupIndex 409 are repeated from the active shape.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum06,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 1975,
                        questStringId: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        value: new ContentString("3"),
                        value2: new ContentString("30"),
                        value3: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 409,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // Story-level challenge, the only case here using ModeType.InfinitePuzzleStory and
                // QuestStoryModeLevel. The number 109 appears three times: as groupIndex, as the
                // enhancer's infinipuzzleStoryLevelSelected, and as the level passed to
                // TestLevelCompleted. The "1-10" text is a separate literal that is not computed
                // from 109.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_0:
                {
                    // Only the active shape gets the speedup enhancer, the personal-best metric
                    // and the level test.
                    if (!isCompleted)
                    {
                        // The active shape uses a BlockFallInSpeedup enhancer with
                        // startMultiplierActive true, which is the only enhancer in this method
                        // with that flag set. It also has the only non-null personalBestMetric
                        // here, taken from StartingValueFromStat on
                        // TotalMatchVictoriesStoryInfinipuzzle. The same stat type is passed to
                        // TestLevelCompleted along with level 109.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.F2_InfinipuzzleFastStory_0,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow07,
                            foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                            displayOrder: 2100,
                            questStringId: StringId.QuestStoryModeLevel,
                            value: new ContentString("1-10"),
                            value2: null,
                            value3: null,
                            value4: null,
                            value5: null,
                            bucketId: ChallengeBucketId.InfinipuzzleBucket,
                            groupIndex: 109,
                            statFunctionData: statsFInfinipuzzleFastStory,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerType: ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                modeType: ModeType.InfinitePuzzleStory,
                                infinipuzzleStoryLevelSelected: 109,
                                startMultiplierActive: true,
                                infinipuzzleModifierBitFlag: 0,
                                storyModeProgress: 0,
                                infinipuzzleProgress: 0,
                                infinipuzzleModeSelected: false,
                                playerType: PlayerType.None,
                                rank00Active: false,
                                numSegmentsToClearToPass: 0,
                                countdownTimerDuration: 6),
                            personalBestMetric: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            testStatNotBit: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 109));
                    }
                    // Completed story shape. personalBestMetric is nulled along with the other
                    // tracking arguments, while "1-10" and groupIndex 109 are kept.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.F2_InfinipuzzleFastStory_0,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper02,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallRainbow07,
                        foregroundImageId: ChallengeImage.ForegroundInfinipuzzle,
                        displayOrder: 2100,
                        questStringId: StringId.QuestStoryModeLevel,
                        value: new ContentString("1-10"),
                        value2: null,
                        value3: null,
                        value4: null,
                        value5: null,
                        bucketId: ChallengeBucketId.InfinipuzzleBucket,
                        groupIndex: 109,
                        statFunctionData: null,
                        enhancer: null,
                        personalBestMetric: null,
                        testStatNotBit: null);
                }
                // Any ChallengeAndMedalId without a case above returns null whatever isCompleted
                // is, so a newly added id gets no Challenge from this method until a case is
                // written for it.
                default:
                {
                    return null;
                }
            }
        }
    }
}
