using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Builds one Infinipuzzle challenge from its id. When isCompleted is false, the challenge
        /// gets stat tracking, an enhancer and a completion test. When it is true, those three are
        /// null and only the display data remains. Ids not handled here return null.
        /// </summary>
        static private Challenge GetChallenge14a(
            ChallengeAndMedalId challengeId,
            bool isCompleted)
        {
            switch (challengeId)
            {
                // Every case has two constructor calls: one for a challenge still in progress and
                // one for a finished challenge. The image, display order, quest string, values,
                // bucket and group index must match in both, or the card would look different once
                // completed.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB:
                {
                    // The in-progress form passes noEnhancer, not null. The completed form passes
                    // null for the enhancer, stats and test. The two forms should not be swapped.
                    if (!isCompleted)
                    {
                        // The last argument of the completion test is the modifier bit that must
                        // be active, here 2 for shot blockers. The middle argument is the required
                        // count, here 1. With 1, the quest uses the singular string.
                        return new Challenge(
                            id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver06,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 950,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                            descriptionContent0: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            descriptionContent1: null,
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 129,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 2));
                    }
                    // The completed form has no stat function and no test, so a finished challenge
                    // is never counted or tested again.
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver06,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 950,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        descriptionContent0: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        descriptionContent1: null,
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 129,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Toggling blockers use modifier bit 4. Group 209 links this challenge to the
                // other toggling-blocker challenges.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver11,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1050,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                            descriptionContent0: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            descriptionContent1: null,
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 209,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 4));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver11,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1050,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        descriptionContent0: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        descriptionContent1: null,
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 209,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Wildcards use modifier bit 1. Group 309 holds the wildcard variants.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                           id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W,
                           iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                           iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold04,
                           iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                           xp: 1125,
                           description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                           descriptionContent0: new ContentString(StringId.ConfigurationModifierWildcards),
                           descriptionContent1: null,
                           descriptionContent2: null,
                           descriptionContent3: null,
                           descriptionContent4: null,
                           challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                           minimumCompletedStoryLevelIdPrerequisite: 309,
                           statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                           enhancer: noEnhancer,
                           calculateStartingValue: null,
                           testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold04,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1125,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        descriptionContent0: new ContentString(StringId.ConfigurationModifierWildcards),
                        descriptionContent1: null,
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 309,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Repeated color lock uses modifier bit 16. Group 409 holds its variants.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum10,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1375,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                            descriptionContent0: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            descriptionContent1: null,
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 409,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 16));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum10,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1375,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        descriptionContent0: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        descriptionContent1: null,
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 409,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Sprouts use modifier bit 32. No other challenge here shares group 509.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                           id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S,
                           iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                           iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver06,
                           iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                           xp: 1750,
                           description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                           descriptionContent0: new ContentString(StringId.ConfigurationModifierSprouts),
                           descriptionContent1: null,
                           descriptionContent2: null,
                           descriptionContent3: null,
                           descriptionContent4: null,
                           challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                           minimumCompletedStoryLevelIdPrerequisite: 509,
                           statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                           enhancer: noEnhancer,
                           calculateStartingValue: null,
                           testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 32));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver06,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1750,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        descriptionContent0: new ContentString(StringId.ConfigurationModifierSprouts),
                        descriptionContent1: null,
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 509,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Staggered block lock uses modifier bit 64, in group 609.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum01,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1900,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                            descriptionContent0: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            descriptionContent1: null,
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 609,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 64));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum01,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1900,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        descriptionContent0: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        descriptionContent1: null,
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 609,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // The plural form of the shot-blocker challenge. The count passed to the test (3)
                // must match the "3" shown in value. The modifier name moves to value2 because the
                // plural quest string takes the count first.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB:
                {
                    if (!isCompleted)
                    {
                        // Shares group 129 with the singular and timed shot-blocker challenges.
                        // Only the display order sets where it appears among them.
                        return new Challenge(
                            id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum01,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1225,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            descriptionContent0: new ContentString("3"),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 129,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 2));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum01,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1225,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                        descriptionContent0: new ContentString("3"),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 129,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // The plural toggling-blocker challenge: 3 clears with bit 4. The shown "3" and
                // the tested 3 must change together.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow07,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1500,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            descriptionContent0: new ContentString("3"),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 209,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 4));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow07,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1500,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                        descriptionContent0: new ContentString("3"),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 209,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // The plural wildcard challenge: 3 clears with bit 1.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                           id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W,
                           iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                           iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold04,
                           iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                           xp: 1825,
                           description: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                           descriptionContent0: new ContentString("3"),
                           descriptionContent1: new ContentString(StringId.ConfigurationModifierWildcards),
                           descriptionContent2: null,
                           descriptionContent3: null,
                           descriptionContent4: null,
                           challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                           minimumCompletedStoryLevelIdPrerequisite: 309,
                           statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                           enhancer: noEnhancer,
                           calculateStartingValue: null,
                           testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 1));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold04,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1825,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                        descriptionContent0: new ContentString("3"),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierWildcards),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 309,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // The plural repeated-color-lock challenge: 3 clears with bit 16.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum10,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 2000,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                            descriptionContent0: new ContentString("3"),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 409,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 16));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum10,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 2000,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierPlural,
                        descriptionContent0: new ContentString("3"),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 409,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Row shift uses modifier bit 1024, in group 709.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                           id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS,
                           iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                           iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow11,
                           iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                           xp: 2125,
                           description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                           descriptionContent0: new ContentString(StringId.ConfigurationModifierRowShift),
                           descriptionContent1: null,
                           descriptionContent2: null,
                           descriptionContent3: null,
                           descriptionContent4: null,
                           challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                           minimumCompletedStoryLevelIdPrerequisite: 709,
                           statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                           enhancer: noEnhancer,
                           calculateStartingValue: null,
                           testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1024));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow11,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 2125,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierSingular,
                        descriptionContent0: new ContentString(StringId.ConfigurationModifierRowShift),
                        descriptionContent1: null,
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 709,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // A timed variant. The enhancer's infinipuzzleModifierBitFlag (2) must equal the
                // bit in the test, so the mode being played is the one being checked.
                // countdownTimerDuration 10 must match the "10" in value.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB:
                {
                    if (!isCompleted)
                    {
                        // The enhancer turns on the countdown and the modifier for Infinipuzzle. A
                        // story level of -1 means no story level is selected.
                        return new Challenge(
                            id: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum06,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1300,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                            descriptionContent0: new ContentString("10"),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 129,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 2,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 10),
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 2));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum06,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1300,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                        descriptionContent0: new ContentString("10"),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 129,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // The timed toggling-blocker variant. The enhancer flag 4 and the test bit 4 must
                // stay equal, and the duration 10 must stay equal to the value "10".
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow11,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1525,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                            descriptionContent0: new ContentString("10"),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 209,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 4,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 10),
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 4));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow11,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1525,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                        descriptionContent0: new ContentString("10"),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 209,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // The timed wildcard variant. Flag 1 and test bit 1 must stay equal, and the
                // duration must match the shown "10".
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold08,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1900,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                            descriptionContent0: new ContentString("10"),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierWildcards),
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 309,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 1,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 10),
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold08,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1900,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                        descriptionContent0: new ContentString("10"),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierWildcards),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 309,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // The timed repeated-color-lock variant. Flag 16 and test bit 16 must stay equal,
                // and the duration must match the shown "10".
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow03,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 2025,
                            description: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                            descriptionContent0: new ContentString("10"),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 409,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 16,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 10),
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 16));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow03,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 2025,
                        description: StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular,
                        descriptionContent0: new ContentString("10"),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 409,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // A plain clear-count challenge with no modifier. It uses TestStat instead of the
                // modifier-bit test, and a groupIndex of -1 places it in no group. The tested 5
                // must match the shown "5".
                case ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallCopper05,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1600,
                            description: StringId.QuestInfinipuzzleBlocksClearedPlural,
                            descriptionContent0: new ContentString("5"),
                            descriptionContent1: null,
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: noEnhancer,
                            calculateStartingValue: null,
                            testCompleted: TestStat(StatType.InfinipuzzleAllBlocksCleared, 5));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallCopper05,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1600,
                        description: StringId.QuestInfinipuzzleBlocksClearedPlural,
                        descriptionContent0: new ContentString("5"),
                        descriptionContent1: null,
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // A timed challenge with no modifier. The enhancer's flag is 0, so no modifier is
                // forced. value holds the count (2, which must match the test). value2 holds the
                // seconds (20, which must match countdownTimerDuration).
                case ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallCopper09,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1625,
                            description: StringId.QuestInfinipuzzleBlocksClearedTimerPlural,
                            descriptionContent0: new ContentString("2"),
                            descriptionContent1: new ContentString("20"),
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsFInfinipuzzleAllBlocksCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 20),
                            calculateStartingValue: null,
                            testCompleted: TestStat(StatType.InfinipuzzleAllBlocksCleared, 2));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallCopper09,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1625,
                        description: StringId.QuestInfinipuzzleBlocksClearedTimerPlural,
                        descriptionContent0: new ContentString("2"),
                        descriptionContent1: new ContentString("20"),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Counts cleared segments instead of blocks. The stat function is
                // statsFInfinipuzzleSegmentCleared, and the test reads
                // InfinipuzzleSegmentsCleared. 5 segments within 45 seconds, and both numbers must
                // match the values shown.
                case ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver02,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1700,
                            description: StringId.QuestInfinipuzzleSegmentsClearedTimerPlural,
                            descriptionContent0: new ContentString("5"),
                            descriptionContent1: new ContentString("45"),
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 45),
                            calculateStartingValue: null,
                            testCompleted: TestStat(StatType.InfinipuzzleSegmentsCleared, 5));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver02,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1700,
                        description: StringId.QuestInfinipuzzleSegmentsClearedTimerPlural,
                        descriptionContent0: new ContentString("5"),
                        descriptionContent1: new ContentString("45"),
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Segments with a modifier and a timer. value is the count (3), value2 is the
                // seconds (30, equal to countdownTimerDuration), and value3 is the modifier name.
                // The enhancer flag 2 must equal the test bit.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold08,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1200,
                            description: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            descriptionContent0: new ContentString("3"),
                            descriptionContent1: new ContentString("30"),
                            descriptionContent2: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 129,
                            statsToWatch: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 2,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 30),
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 2));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold08,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1200,
                        description: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        descriptionContent0: new ContentString("3"),
                        descriptionContent1: new ContentString("30"),
                        descriptionContent2: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 129,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Segment timer with toggling blockers. Count 3 and 30 seconds, with flag and test
                // bit both set to 4.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow03,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1425,
                            description: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            descriptionContent0: new ContentString("3"),
                            descriptionContent1: new ContentString("30"),
                            descriptionContent2: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 209,
                            statsToWatch: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 4,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 30),
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 4));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow03,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1425,
                        description: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        descriptionContent0: new ContentString("3"),
                        descriptionContent1: new ContentString("30"),
                        descriptionContent2: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 209,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Segment timer with wildcards. Count 3 and 30 seconds, with flag and test bit
                // both set to 1.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                           id: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W,
                           iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                           iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver11,
                           iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                           xp: 1775,
                           description: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                           descriptionContent0: new ContentString("3"),
                           descriptionContent1: new ContentString("30"),
                           descriptionContent2: new ContentString(StringId.ConfigurationModifierWildcards),
                           descriptionContent3: null,
                           descriptionContent4: null,
                           challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                           minimumCompletedStoryLevelIdPrerequisite: 309,
                           statsToWatch: statsFInfinipuzzleSegmentCleared,
                           enhancer: new ChallengeGameplayEnhancer(
                               enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                               modeType: ModeType.InfinitePuzzle,
                               storyLevelId: -1,
                               activeAfterFirstMismatch: false,
                               requiredModifierBits: 1,
                               minimumRandomModifiers: 0,
                               requiredMinimumPracticePuzzleStars: 0,
                               requiresRubberBandingToBeEnabled: false,
                               minimumCompetitorLevel: PlayerType.None,
                               competitorMustBeHigherRanked: false,
                               minimumNumberOfCompetitors: 0,
                               value: 30),
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 1));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver11,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1775,
                        description: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        descriptionContent0: new ContentString("3"),
                        descriptionContent1: new ContentString("30"),
                        descriptionContent2: new ContentString(StringId.ConfigurationModifierWildcards),
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 309,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Segment timer with repeated color lock. Count 3 and 30 seconds, with flag and
                // test bit both set to 16.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL:
                {
                    if (!isCompleted)
                    {
                        return new Challenge(
                            id: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum06,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 1975,
                            description: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            descriptionContent0: new ContentString("3"),
                            descriptionContent1: new ContentString("30"),
                            descriptionContent2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 409,
                            statsToWatch: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.InfinitePuzzle,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: false,
                                requiredModifierBits: 16,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 30),
                            calculateStartingValue: null,
                            testCompleted: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 16));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum06,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 1975,
                        description: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        descriptionContent0: new ContentString("3"),
                        descriptionContent1: new ContentString("30"),
                        descriptionContent2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 409,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // A story-mode challenge. The number 109 appears as the groupIndex, as the
                // enhancer's selected story level and as the level passed to TestLevelCompleted,
                // so all three must change together. The enhancer uses the InfinitePuzzleStory
                // mode and the BlockFallInSpeedup type.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_0:
                {
                    if (!isCompleted)
                    {
                        // Unlike the other challenges, this one has a personal-best metric taken
                        // from the story victories stat. It is dropped in the completed form like
                        // the other tracking data.
                        return new Challenge(
                            id: ChallengeAndMedalId.F2_InfinipuzzleFastStory_0,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow07,
                            iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                            xp: 2100,
                            description: StringId.QuestStoryModeLevel,
                            descriptionContent0: new ContentString("1-10"),
                            descriptionContent1: null,
                            descriptionContent2: null,
                            descriptionContent3: null,
                            descriptionContent4: null,
                            challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 109,
                            statsToWatch: statsFInfinipuzzleFastStory,
                            enhancer: new ChallengeGameplayEnhancer(
                                enhancerTyper: ChallengeGameplayEnhancerType.BlockFallInSpeedup,
                                modeType: ModeType.InfinitePuzzleStory,
                                storyLevelId: 109,
                                activeAfterFirstMismatch: true,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 6),
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            testCompleted: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 109));
                    }
                    return new Challenge(
                        id: ChallengeAndMedalId.F2_InfinipuzzleFastStory_0,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper02,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallRainbow07,
                        iconForegroundTexture: ChallengeImage.ForegroundInfinipuzzle,
                        xp: 2100,
                        description: StringId.QuestStoryModeLevel,
                        descriptionContent0: new ContentString("1-10"),
                        descriptionContent1: null,
                        descriptionContent2: null,
                        descriptionContent3: null,
                        descriptionContent4: null,
                        challengeBucketId: ChallengeBucketId.InfinipuzzleBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 109,
                        statsToWatch: null,
                        enhancer: null,
                        calculateStartingValue: null,
                        testCompleted: null);
                }
                // Ids handled by other partial methods of ChallengeFactory end up here and return
                // null, so callers must treat null as "not handled here".
                default:
                {
                    return null;
                }
            }
        }
    }
}
