using System.Diagnostics;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        #region Group 020

        /// <summary>
        /// Returns the catalogue entry for one challenge of this group. An id not listed in the
        /// switch reaches the assert at the end and yields null, so callers must handle a null
        /// result for ids that belong to other groups.
        /// </summary>
        private static Challenge GetChallenge20a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns, so no case falls through and the order of the cases has no
            // effect on the result.
            switch (challengeId)
            {
                #region G20

                // Each case builds the same entry twice. The first form, for a challenge not yet
                // completed, adds the stat group, gameplay enhancer, starting-value function and
                // test. The second form, for a completed challenge, carries only the display
                // fields, so no completion test is attached to it.
                case ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_0:
                    // The display fields in both branches must stay identical: artwork, price,
                    // name text, bucket and priority. If only one branch is edited, the entry will
                    // change its look or its price once the player completes it.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver04,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1600,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.PlayerHuman),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1)
                        );
                    // This is the completed form, with no stat test or starting value. The fields
                    // above must match the incomplete form of this same case.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver04,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1600,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.PlayerHuman),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case is the same as the one above but needs 2 wins. It uses the resetting
                // test, so the count starts again from the value read when the test is queried
                // instead of carrying earlier progress forward.
                case ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_1:
                    // The plural player text goes with the count of 2. If the count changes, the
                    // nameExtra3 string must change with it to keep the grammar right.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum03,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2400,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("2"),
                            descriptionContent2: new ContentString(StringId.PlayerHumanPlural),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            testCompleted: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 2)
                        );
                    // This is the completed form. Its name text and count of "2" must match the
                    // incomplete branch.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum03,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2400,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("2"),
                        descriptionContent2: new ContentString(StringId.PlayerHumanPlural),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This is the only case in this group that sets a gameplay enhancer, a 60-second
                // countdown timer. The "60" shown in the name must match
                // countdownTimerFromSeconds, or the text will not describe the timer that is
                // actually used.
                case ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_0:
                    // All other enhancer settings are neutral: no blockers, no creature removal,
                    // no card enhancer, and -1 for the colour override. Only the timer changes
                    // play.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver07,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1725,
                            description: StringId.QuestMultiplayerMatchVictoryTimer,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("60"),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: new ChallengeGameplayEnhancer
                            (
                                enhancerTyper: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.PuzzleRace,
                                storyLevelId: -1,
                                activeAfterFirstMismatch: true,
                                requiredModifierBits: 0,
                                minimumRandomModifiers: 0,
                                requiredMinimumPracticePuzzleStars: 0,
                                requiresRubberBandingToBeEnabled: false,
                                minimumCompetitorLevel: PlayerType.None,
                                competitorMustBeHigherRanked: false,
                                minimumNumberOfCompetitors: 0,
                                value: 60
                            ),
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1)
                        );
                    // This is the completed form. The timer enhancer is left out because it is
                    // only needed while the challenge is still active.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver07,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1725,
                        description: StringId.QuestMultiplayerMatchVictoryTimer,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("60"),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case needs a win over a human while the shot-blocker modifier is in use.
                // The test checks the consecutive-win stat, and also checks that the modifier's
                // consecutive-play stat is at least 1, so the win has to come in a match played
                // with the modifier.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_0:
                    // The modifier stat in the test must match nameExtra4, otherwise the text will
                    // name a different modifier from the one that is checked.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver06,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1675,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.PlayerHuman),
                            descriptionContent3: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 129,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1)
                        );
                    // This is the completed form. Its display priority of 129 must match the
                    // incomplete branch so the sort order stays the same.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver06,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1675,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.PlayerHuman),
                        descriptionContent3: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 129
                    );

                // This case uses the same pattern as the shot-blocker case. Note that the name
                // text says toggling blockers while the test checks the floating-blockers play
                // stat.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_4:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver09,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1825,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.PlayerHuman),
                            descriptionContent3: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 209,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                        );
                    // This is the completed form. Its priority of 209 and its price must match the
                    // incomplete branch.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver09,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1825,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.PlayerHuman),
                        descriptionContent3: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 209
                    );

                // This case uses the wildcard modifier against a human. Its priority of 309 is the
                // same as the non-human wildcard case below, and entries with equal priority sort
                // next to each other.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_8:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold08,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2225,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.PlayerHuman),
                            descriptionContent3: new ContentString(StringId.ConfigurationModifierWildcards),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 309,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold08,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2225,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.PlayerHuman),
                        descriptionContent3: new ContentString(StringId.ConfigurationModifierWildcards),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 309
                    );

                // This case uses the repeated colour lock modifier against a human. Its priority
                // of 409 is shared with the matching non-human case.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_12:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold11,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2325,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.PlayerHuman),
                            descriptionContent3: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 409,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold11,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2325,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.PlayerHuman),
                        descriptionContent3: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 409
                    );

                // This case needs a win with the modifier against any opponent, not only humans.
                // For that reason it tests the general consecutive-win stat, not the over-human
                // one.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_2:
                    // The name string has no opponent or count slot, so nameExtra2 holds the
                    // modifier.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver02,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1475,
                            description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierWildcards),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 309,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver02,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1475,
                        description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierWildcards),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 309
                    );

                // This case needs any win with the repeated colour lock modifier.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_3:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver05,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1600,
                            description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 409,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver05,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1600,
                        description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 409
                    );

                // This case needs any win with the sprouts modifier, and its priority is 509.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_4:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold01,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1950,
                            description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierSprouts),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 509,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold01,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1950,
                        description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierSprouts),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 509
                    );

                // This case needs any win with the staggered block lock modifier, and its priority
                // is 609.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_5:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold04,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2050,
                            description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 609,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold04,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2050,
                        description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 609
                    );

                // This case needs any win with the row shift modifier. Its priority of 709 is the
                // highest of the modifier cases here.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_6:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum05,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2500,
                            description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString(StringId.ConfigurationModifierRowShift),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 709,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum05,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2500,
                        description: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString(StringId.ConfigurationModifierRowShift),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 709
                    );

                // This case needs a win while playing with at least 2 random modifiers. The "2" in
                // the name must match the 2-or-more stat used in the test.
                case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_0:
                    // The test needs a count of 1 on the modifier stat. The threshold of 2 is part
                    // of the stat type itself and is not a value passed to the test.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold03,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2025,
                            description: StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("2"),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 209,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold03,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2025,
                        description: StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("2"),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 209
                    );

                // This case needs a win with at least 3 random modifiers. The "3" in the name
                // matches the 3-or-more stat used in the test.
                case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_1:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold05,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2100,
                            description: StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("3"),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 309,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold05,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2100,
                        description: StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("3"),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 309
                    );

                // This case needs a win over a medium or harder bot with shot blockers in use. The
                // name shows a medium bot, and the stat also counts wins over harder bots.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_0:
                    // It uses the same name template as the human cases, with the opponent given
                    // in nameExtra3.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold06,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2125,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.RobotMedium),
                            descriptionContent3: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 129,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold06,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2125,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.RobotMedium),
                        descriptionContent3: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 129
                    );

                // This case needs a win over a medium or harder bot with toggling blockers. As in
                // the human case, the test checks the floating-blockers play stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_12:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold10,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2300,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.RobotMedium),
                            descriptionContent3: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: 209,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold10,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2300,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.RobotMedium),
                        descriptionContent3: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: 209
                    );

                // This case needs 3 wins over easy or harder bots. It uses the resetting test, so
                // all three wins must be counted from the value that was current when the test was
                // queried.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_3:
                    // The count "3" in the name must stay equal to the threshold of 3 in the test.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver03,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1525,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("3"),
                            descriptionContent2: new ContentString(StringId.RobotEasyPlural),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            testCompleted: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 3)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver03,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1525,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotEasyPlural),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case is the rubber-banding version of the case above. The test also needs
                // the rubber-banding play stat to be at least 1, and the price is higher: 2400
                // compared with 1525.
                case ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_3:
                    // Both stats are checked by a single resetting test, so adding a condition
                    // does not change how the starting value is reset.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum02,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2400,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("3"),
                            descriptionContent2: new ContentString(StringId.RobotEasyPlural),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            testCompleted: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum02,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2400,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotEasyPlural),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case needs 2 wins over medium or harder bots, and uses the resetting test.
                // The plural bot text goes with the count of 2.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_4:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver11,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1900,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("2"),
                            descriptionContent2: new ContentString(StringId.RobotMediumPlural),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace),
                            testCompleted: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 2)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver11,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1900,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("2"),
                        descriptionContent2: new ContentString(StringId.RobotMediumPlural),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case needs a single win over a hard or harder bot. With a count of 1 it
                // uses the plain test, not the resetting one.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_5:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum04,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2450,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.RobotHard),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum04,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2450,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.RobotHard),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case needs a win over a human with rubber banding enabled. It uses the same
                // win stat as the first case and adds the rubber-banding condition.
                case ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_0:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold02,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2000,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.PlayerHuman),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold02,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2000,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.PlayerHuman),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case needs a win over a medium or harder bot with no resets. The reset stat
                // is passed without a count, unlike the paired stat-and-count conditions.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_2:
                    // The way a stat passed without a count is tested is set by TestStat. These
                    // cases pass no threshold for the session-reset stat.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver08,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1775,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("1"),
                            descriptionContent2: new ContentString(StringId.RobotMedium),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver08,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1775,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("1"),
                        descriptionContent2: new ContentString(StringId.RobotMedium),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case needs 3 wins over easy or harder bots with no resets. It uses the
                // resetting test with the same uncounted reset stat.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_3:
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold09,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2250,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("3"),
                            descriptionContent2: new ContentString(StringId.RobotEasyPlural),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            testCompleted: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 3, StatType.PuzzleRaceResetsInSession)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold09,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2250,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotEasyPlural),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case needs a win at handicap level 1, 2 or 3 with no resets. Its test has
                // three conditions: wins, the handicap plays stat and the reset stat.
                case ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_0:
                    // The singular name string takes only the mode, so no count text is passed.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum01,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2375,
                            description: StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsSingular,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testCompleted: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallPlatinum01,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2375,
                        description: StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsSingular,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This is the only incomplete case here that passes null as the starting-value
                // function. The win test is the same as in the other cases, but no starting value
                // is taken from a stat.
                case ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_1:
                    // The "2" in the name refers to handicap level 2 or higher, matching the
                    // Level2or3 stat. It is not a number of wins, since the win count tested is 1.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver10,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 1825,
                            description: StringId.QuestMultiplayerMatchVictoryHandicappingPlural,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("2"),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: null,
                            testCompleted: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                        );
                    // This is the completed form. Its fields must match the incomplete form above.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallSilver10,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 1825,
                        description: StringId.QuestMultiplayerMatchVictoryHandicappingPlural,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("2"),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                // This case needs 3 consecutive wins over easy or harder bots at handicap level 2
                // or 3. The "3" in nameExtra2 is the win count, and the "2" in nameExtra4 is the
                // handicap level.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_1:
                    // It uses the resetting test, so all three wins count from the value read when
                    // the test was queried.
                    if (!isCompleted)
                        return new Challenge
                        (
                            id: challengeId,
                            iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                            iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold07,
                            iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                            xp: 2175,
                            description: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            descriptionContent0: new ContentString(StringId.PuzzleRace),
                            descriptionContent1: new ContentString("3"),
                            descriptionContent2: new ContentString(StringId.RobotEasyPlural),
                            descriptionContent3: new ContentString("2"),
                            challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                            minimumCompletedStoryLevelIdPrerequisite: -1,
                            statsToWatch: statsGPuzzleRaceMatchVictories,
                            enhancer: noEnhancer,
                            calculateStartingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace),
                            testCompleted: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                        );
                    // This is the completed form. Both numbers in the name must match the
                    // incomplete branch.
                    return new Challenge
                    (
                        id: challengeId,
                        iconBackgroundBigTexture: ChallengeImage.BackgroundBigCopper01,
                        iconForegroundSmallTexture: ChallengeImage.BackgroundSmallGold07,
                        iconForegroundTexture: ChallengeImage.ForegroundPuzzleRace,
                        xp: 2175,
                        description: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        descriptionContent0: new ContentString(StringId.PuzzleRace),
                        descriptionContent1: new ContentString("3"),
                        descriptionContent2: new ContentString(StringId.RobotEasyPlural),
                        descriptionContent3: new ContentString("2"),
                        challengeBucketId: ChallengeBucketId.PuzzleRaceBucket,
                        minimumCompletedStoryLevelIdPrerequisite: -1
                    );

                #endregion
            }

            // This point is reached only for an id that has no case here. Debug builds stop at the
            // assert, while release builds return null.
            Debug.Assert(false);
            return null;
        }

        #endregion

    }
}
