/*
 * Builds the Challenge definitions for a set of puzzle-race challenge ids. GetChallenge20a
 * switches on the id and returns a newly constructed Challenge, or null when the id is not one of
 * its cases. Each case yields one of two shapes, chosen by isCompleted. The open shape carries the
 * stat group, gameplay enhancer, starting-value function and test function. The completed shape
 * keeps only the artwork, price, name parts, bucket and display priority. Both shapes of a case
 * repeat the same display literals, and the shared helpers StartingValueFromStat, TestStat,
 * TestStatAndResetStartingValueWhenQueried, statsGPuzzleRaceMatchVictories and noEnhancer are
 * static members of ChallengeFactory.
 */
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
        /// Maps one ChallengeAndMedalId to its Challenge, and isCompleted selects which constructor
        /// shape is used. Each call builds a new Challenge object, so two calls for the same id
        /// never return the same instance. Ids without a case here produce null rather than an
        /// exception, which lets a caller try several group methods in turn.
        /// </summary>
        private static Challenge GetChallenge20a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case shares one frame: big background BackgroundBigCopper01, foreground
            // ForegroundPuzzleRace, nameExtra1 StringId.PuzzleRace, bucket PuzzleRaceBucket and
            // stat group statsGPuzzleRaceMatchVictories. Only the small background, price, name
            // template, later name parts, display priority and stat checks vary. Case order has no
            // effect, because C# rejects duplicate labels and each case returns from both of its
            // branches.
            switch (challengeId)
            {
                #region G20

                // One win over a human. The name template QuestMultiplayerMatchVictoryOverPlayer
                // is filled with PuzzleRace, "1" and PlayerHuman. The test checks
                // TotalMatchVictoriesOverAnyHumanPuzzleRace against 1, so the count shown and the
                // count tested are both 1. These are two separate literals, and a change to one
                // has to be made to the other.
                case ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_0:
                    // An open challenge is given the tracking fields. StartingValueFromStat and
                    // TestStat both name TotalMatchVictoriesOverAnyHumanPuzzleRace. Every case in
                    // this switch but one pairs its starting-value stat with the first stat its
                    // test checks. The threshold is 1, so the plain TestStat helper is used.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver04,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1600,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.PlayerHuman),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1)
                        );
                    // The completed shape repeats Silver04, price 1600, the three name parts and
                    // priority -1 from the open branch. It passes no stat group, enhancer,
                    // starting-value function or test function. If the artwork, price or wording
                    // is edited above, the same edit belongs here, or an id would look different
                    // before and after completion.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver04,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1600,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.PlayerHuman),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // Two wins over humans. nameExtra2 "2" with PlayerHumanPlural matches the
                // threshold 2 passed to the test. In every case shown, a threshold above 1 goes
                // through TestStatAndResetStartingValueWhenQueried and a threshold of 1 goes
                // through TestStat. Here it is 2, so the reset variant is used.
                case ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_1:
                    // The stat for the starting value and the test is the same as in the
                    // single-win case above. The two ids therefore differ in threshold (1 versus
                    // 2), test helper, small background (Silver04 versus Platinum03) and price
                    // (1600 versus 2400).
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum03,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2400,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("2"),
                            nameExtra3: new ContentString(StringId.PlayerHumanPlural),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            testStatFunction: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 2)
                        );
                    // Completed two-win shape. Platinum03, 2400, "2" and the plural
                    // PlayerHumanPlural mirror the open branch, so the finished entry is labelled
                    // with the same count of humans as the one being played for.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum03,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2400,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("2"),
                        nameExtra3: new ContentString(StringId.PlayerHumanPlural),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // Timed win. This is the only case in this switch that builds a
                // ChallengeGameplayEnhancer of its own; every other case passes noEnhancer. Its
                // enhancer uses type CountdownTimer with mode PuzzleRace. The other constructor
                // arguments are literals whose meaning is defined by ChallengeGameplayEnhancer.
                case ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_0:
                    // The displayed "60" in nameExtra2 and countdownTimerFromSeconds: 60 are
                    // separate literals: changing the timer means changing both, or the name would
                    // state one limit while the enhancer applies another. The test counts
                    // TotalMatchVictoriesPuzzleRace with threshold 1, which, unlike the other
                    // cases, names no opponent type.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver07,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1725,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryTimer,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("60"),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: new ChallengeGameplayEnhancer
                            (
                                gameplayEnhanceType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.PuzzleRace,
                                puzzleRaceMinNumberOfColorsOverride: -1,
                                puzzleRaceBoardJunkIsPresent: true,
                                numberOfBlockersToDropInInitialPuzzleRaceBoard: 0,
                                numberOfBlockersToDropOverTimeInPuzzleRaceBoard: 0,
                                numberOfCreaturesToRemoveForBotPuzzleRaceMatches: 0,
                                persistResetBlockerSprout: false,
                                cardType: PlayerType.None,
                                hasCardEnhancer: false,
                                cardEnhancerNumberOfGroupsBonus: 0,
                                countdownTimerFromSeconds: 60
                            ),
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesPuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesPuzzleRace, 1)
                        );
                    // The completed timed challenge drops the enhancer along with the stat
                    // functions. Only the open shape carries the 60-second setting, and the "60"
                    // in nameExtra2 remains for display. Silver07 and price 1725 mirror the open
                    // branch.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver07,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1725,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryTimer,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("60"),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // First of the G031 cases: a win over a human while a modifier is used. The
                // template QuestMultiplayerMatchVictoryOverPlayerUsingModifier takes four parts:
                // PuzzleRace, "1", PlayerHuman and the modifier label, here
                // ConfigurationModifierShotBlockers.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_0:
                    // The test receives two stat/threshold pairs:
                    // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace with 1, and
                    // ConsecutiveMatchPlaysUsingShotBlockers with 1. How the pairs combine is
                    // decided inside TestStat. Priority 129 matches the bot version G030_..._0,
                    // which carries the same ShotBlockers label and stat.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver06,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1675,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.PlayerHuman),
                            nameExtra4: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 129,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1)
                        );
                    // Completed ShotBlockers-over-human shape. Silver06, 1675, all four name parts
                    // and priority 129 are repeated. Dropping nameExtra4 here would leave the
                    // modifier out of the finished name.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver06,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1675,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.PlayerHuman),
                        nameExtra4: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 129
                    );

                // G031 with the TogglingBlockers label. Its test pairs the human-win stat with
                // ConsecutiveMatchPlaysUsingFloatingBlockers. The label shown and the stat checked
                // carry different names, so the mapping between them lives only in this case and
                // its bot counterpart G030_..._12.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_4:
                    // Priority 209, Silver09, price 1825. The first stat pair is unchanged from
                    // the ShotBlockers case; only the label, the second stat, the artwork, price
                    // and priority differ.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver09,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1825,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.PlayerHuman),
                            nameExtra4: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 209,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                        );
                    // Completed TogglingBlockers-over-human shape, mirroring Silver09, 1825 and
                    // priority 209.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver09,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1825,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.PlayerHuman),
                        nameExtra4: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 209
                    );

                // G031 with Wildcards. The label is ConfigurationModifierWildcards and the second
                // stat is ConsecutiveMatchPlaysUsingWildcards with 1. The same label and stat
                // appear in G03_..._2, which has no opponent in its name.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_8:
                    // Priority 309 is shared with G03_..._2. Gold08, price 2225. In the G031 cases
                    // the price rises with priority: 129 gives 1675, 209 gives 1825, 309 gives
                    // 2225 and 409 gives 2325. A new G031 entry would need its own price set by
                    // hand, because nothing computes it from priority.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold08,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2225,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.PlayerHuman),
                            nameExtra4: new ContentString(StringId.ConfigurationModifierWildcards),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 309,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                        );
                    // Completed Wildcards-over-human shape, mirroring Gold08, 2225 and priority
                    // 309.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold08,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2225,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.PlayerHuman),
                        nameExtra4: new ContentString(StringId.ConfigurationModifierWildcards),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 309
                    );

                // G031 with RepeatedColorLock. This is the last of the human modifier cases in
                // this switch, with the highest G031 priority, 409.
                case ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_12:
                    // The second stat is ConsecutiveMatchPlaysUsingRepeatedColorLock with 1. The
                    // first stat and its threshold of 1 stay as in the other G031 cases. Gold11
                    // and price 2325.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold11,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2325,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.PlayerHuman),
                            nameExtra4: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 409,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                        );
                    // Completed RepeatedColorLock-over-human shape, mirroring Gold11, 2325 and
                    // priority 409.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold11,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2325,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.PlayerHuman),
                        nameExtra4: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 409
                    );

                // G03: a win with a modifier against any opponent. The template
                // QuestMultiplayerMatchVictoryUsingModifier takes two parts, PuzzleRace and the
                // modifier label, with no count and no opponent. nameExtra2 therefore holds a
                // label here, not a number.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_2:
                    // The first stat is TotalMatchVictoriesConsecutivePuzzleRace, which names no
                    // opponent, unlike the human-only stat of G031. It is paired with
                    // ConsecutiveMatchPlaysUsingWildcards with 1. Priority 309, Silver02, price
                    // 1475.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver02,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1475,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString(StringId.ConfigurationModifierWildcards),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 309,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                        );
                    // Completed Wildcards shape. The two name parts, Silver02, 1475 and priority
                    // 309 mirror the open branch.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver02,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1475,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString(StringId.ConfigurationModifierWildcards),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 309
                    );

                // G03 with RepeatedColorLock. Its label and priority 409 match G031_..._12, as the
                // Wildcards pair does at 309.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_3:
                    // Silver05, price 1600. In the G03 cases price follows priority: 309 gives
                    // 1475, 409 gives 1600, 509 gives 1950, 609 gives 2050 and 709 gives 2500. The
                    // second stat is ConsecutiveMatchPlaysUsingRepeatedColorLock with 1.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver05,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1600,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 409,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                        );
                    // Completed RepeatedColorLock shape, mirroring Silver05, 1600 and priority
                    // 409.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver05,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1600,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 409
                    );

                // G03 with Sprouts at priority 509. The Sprouts label and
                // ConsecutiveMatchPlaysUsingSprouts appear only in this case within this switch.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_4:
                    // The open branch tests TotalMatchVictoriesConsecutivePuzzleRace with 1 and
                    // ConsecutiveMatchPlaysUsingSprouts with 1. Gold01, price 1950.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold01,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1950,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString(StringId.ConfigurationModifierSprouts),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 509,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                        );
                    // Completed Sprouts shape, mirroring Gold01, 1950 and priority 509.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold01,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1950,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString(StringId.ConfigurationModifierSprouts),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 509
                    );

                // G03 with StaggeredBlockLock at priority 609. The label
                // ConfigurationModifierStaggeredBlockLock is paired with
                // ConsecutiveMatchPlaysUsingStaggeredBlockLock.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_5:
                    // Gold04, price 2050. Apart from the modifier label, stat, artwork, price and
                    // priority, the open shape is identical to the other G03 cases.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold04,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2050,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 609,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1)
                        );
                    // Completed StaggeredBlockLock shape, mirroring Gold04, 2050 and priority 609.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold04,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2050,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 609
                    );

                // G03 with RowShift. It has the highest priority in this switch, 709, and the
                // highest price, 2500.
                case ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_6:
                    // Platinum05. The second stat ConsecutiveMatchPlaysUsingRowShift with 1 is
                    // checked alongside the consecutive-win stat with 1.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum05,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2500,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString(StringId.ConfigurationModifierRowShift),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 709,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1)
                        );
                    // Completed RowShift shape, mirroring Platinum05, 2500 and priority 709.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum05,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2500,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString(StringId.ConfigurationModifierRowShift),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 709
                    );

                // Random-modifier win. The "2" in nameExtra2 is the number shown by
                // QuestMultiplayerMatchVictoryUsingRandomModifier. It corresponds to the 2 in the
                // name ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, not to a threshold, since
                // both thresholds passed are 1. That is why TestStat, not the reset variant, is
                // used.
                case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_0:
                    // Priority 209, Gold03, price 2025. The first stat is the same consecutive-win
                    // stat as in the G03 cases, and it is also used for the starting value.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold03,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2025,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("2"),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 209,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers, 1)
                        );
                    // Completed two-random-modifier shape, mirroring Gold03, 2025, "2" and
                    // priority 209.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold03,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2025,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("2"),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 209
                    );

                // Three or more random modifiers. "3" corresponds to
                // ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, and the thresholds remain 1
                // and 1.
                case ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_1:
                    // Priority 309 and Gold05. The price of 2100 is a step above the 2025 of the
                    // two-modifier case. The structure is otherwise unchanged.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold05,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2100,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("3"),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 309,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers, 1)
                        );
                    // Completed three-random-modifier shape, mirroring Gold05, 2100, "3" and
                    // priority 309.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold05,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2100,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryUsingRandomModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("3"),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 309
                    );

                // G030, the bot counterpart of G031_..._0. nameExtra3 is RobotMedium instead of
                // PlayerHuman, and the first stat is
                // TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace instead of the
                // human-only stat.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_0:
                    // It has the same ShotBlockers label, second stat and priority 129 as the
                    // human version. Gold06 and price 2125, against 1675 there, so this bot
                    // version is priced higher than its human counterpart.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold06,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2125,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.RobotMedium),
                            nameExtra4: new ContentString(StringId.ConfigurationModifierShotBlockers),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 129,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingShotBlockers, 1)
                        );
                    // Completed ShotBlockers-over-bot shape, mirroring Gold06, 2125, RobotMedium
                    // and priority 129.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold06,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2125,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.RobotMedium),
                        nameExtra4: new ContentString(StringId.ConfigurationModifierShotBlockers),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 129
                    );

                // Bot counterpart of G031_..._4. The TogglingBlockers label is again paired with
                // the FloatingBlockers stat, at priority 209, with the medium-or-harder
                // consecutive bot stat first.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_12:
                    // Gold10, price 2300, against 1825 for the human version. Both thresholds are
                    // 1, so plain TestStat is used.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold10,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2300,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.RobotMedium),
                            nameExtra4: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: 209,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                        );
                    // Completed TogglingBlockers-over-bot shape, mirroring Gold10, 2300 and
                    // priority 209.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold10,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2300,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.RobotMedium),
                        nameExtra4: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: 209
                    );

                // Three wins over easy bots. "3" and RobotEasyPlural fill the name, and the
                // threshold 3 on TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace matches them.
                // The threshold is above 1, so TestStatAndResetStartingValueWhenQueried is used.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_3:
                    // Priority -1 like the other count-only cases, Silver03, price 1525. The
                    // starting value and the test read the same easy-bot stat; it has no
                    // Consecutive in its name, unlike the G03/G030 stats.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver03,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1525,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("3"),
                            nameExtra3: new ContentString(StringId.RobotEasyPlural),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            testStatFunction: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 3)
                        );
                    // Completed three-easy-bot shape, mirroring Silver03, 1525, "3" and
                    // RobotEasyPlural.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver03,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1525,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("3"),
                        nameExtra3: new ContentString(StringId.RobotEasyPlural),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // Rb variant of the case above. The stat, threshold 3 and name parts are the same,
                // but the template is QuestMultiplayerMatchVictoryOverPlayerRubberBanding and a
                // second pair is added: ConsecutiveMatchPlaysWithRubberBandingEnabled with 1.
                case ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_3:
                    // TestStatAndResetStartingValueWhenQueried takes the extra stat pair here in
                    // the same argument order that TestStat uses in the modifier cases.
                    // Platinum02, price 2400, against 1525 for the plain version.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum02,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2400,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("3"),
                            nameExtra3: new ContentString(StringId.RobotEasyPlural),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            testStatFunction: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    // Completed rubber-banding easy-bot shape, mirroring Platinum02, 2400 and the
                    // rubber-banding template.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum02,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2400,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("3"),
                        nameExtra3: new ContentString(StringId.RobotEasyPlural),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // Two wins over medium bots. "2", RobotMediumPlural and threshold 2 on
                // TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace agree with each other.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_4:
                    // The threshold of 2 is above 1, so the reset-when-queried helper is used, as
                    // for the two-human case. Silver11, price 1900.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver11,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1900,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("2"),
                            nameExtra3: new ContentString(StringId.RobotMediumPlural),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace),
                            testStatFunction: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 2)
                        );
                    // Completed two-medium-bot shape, mirroring Silver11, 1900, "2" and
                    // RobotMediumPlural.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver11,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1900,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("2"),
                        nameExtra3: new ContentString(StringId.RobotMediumPlural),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // One win over a hard bot. "1" with the singular RobotHard, and threshold 1 with
                // plain TestStat on TotalMatchVictoriesOverHardBotOrHarderPuzzleRace.
                case ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_5:
                    // Platinum04, price 2450. The starting value reads the same hard-bot stat the
                    // test checks.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum04,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2450,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.RobotHard),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderPuzzleRace, 1)
                        );
                    // Completed hard-bot shape, mirroring Platinum04, 2450 and RobotHard.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum04,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2450,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.RobotHard),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // Rubber-banding variant of G01_..._0. It has the same human-win stat and
                // threshold 1, plus ConsecutiveMatchPlaysWithRubberBandingEnabled with 1. Because
                // the threshold is 1, it stays on TestStat, whereas G00Rb with threshold 3 uses
                // the reset variant.
                case ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_0:
                    // Gold02, price 2000, against 1600 for the plain single-human win. The name
                    // uses the rubber-banding template with the same three parts.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold02,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2000,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.PlayerHuman),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverAnyHumanPuzzleRace, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    // Completed rubber-banding human shape, mirroring Gold02, 2000 and its
                    // template.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold02,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2000,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.PlayerHuman),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // No-resets win over a medium bot. The third test argument,
                // PuzzleRaceResetsInSession, is passed without a threshold after it. In the other
                // cases of this switch, every second stat is followed by a 1.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_2:
                    // This three-argument TestStat call is a separate overload from the
                    // four-argument modifier form, and the way it uses the bare stat is defined in
                    // TestStat. Silver08, price 1775, threshold 1 on the medium-or-harder bot
                    // stat.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver08,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1775,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("1"),
                            nameExtra3: new ContentString(StringId.RobotMedium),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    // Completed no-resets medium-bot shape, mirroring Silver08, 1775 and
                    // QuestMultiplayerMatchVictoryOverPlayerNoResets.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver08,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1775,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("1"),
                        nameExtra3: new ContentString(StringId.RobotMedium),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // No resets across three easy-bot wins. Threshold 3 with the bare
                // PuzzleRaceResetsInSession goes through the reset-when-queried helper, following
                // the same above-1 pattern.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_3:
                    // Gold09, price 2250. The name parts "3" and RobotEasyPlural match the
                    // threshold and the stat, as in G00_..._3.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold09,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2250,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("3"),
                            nameExtra3: new ContentString(StringId.RobotEasyPlural),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace),
                            testStatFunction: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace, 3, StatType.PuzzleRaceResetsInSession)
                        );
                    // Completed no-resets easy-bot shape, mirroring Gold09, 2250, "3" and
                    // RobotEasyPlural.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold09,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2250,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("3"),
                        nameExtra3: new ContentString(StringId.RobotEasyPlural),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // Handicap win without resets. The singular template gets only PuzzleRace, so no
                // count is shown. The test takes five arguments:
                // TotalMatchVictoriesConsecutivePuzzleRace with 1,
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1, and then the bare
                // PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_0:
                    // Platinum01, price 2375. This is the only case here that combines a
                    // stat/threshold pair with the no-resets stat in one test call.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum01,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2375,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsSingular,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1, StatType.PuzzleRaceResetsInSession)
                        );
                    // The completed handicap shape passes only nameExtra1, matching the open one,
                    // because the singular template takes no further parts.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallPlatinum01,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2375,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryHandicappingNoResetsSingular,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // Handicap win at level 2 or 3. The "2" in nameExtra2 corresponds to
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3, not to a threshold, because both
                // thresholds are 1, so TestStat is used.
                case ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_1:
                    // This is the only case that passes null as startingValueSqlFunction. Every
                    // other case passes StartingValueFromStat of the first stat its test checks.
                    // Silver10, price 1825, with the plural handicap template.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver10,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 1825,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryHandicappingPlural,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("2"),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: null,
                            testStatFunction: TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                        );
                    // Completed level-2-or-3 handicap shape, mirroring Silver10, 1825 and "2".
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallSilver10,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 1825,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryHandicappingPlural,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("2"),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                // Three easy-bot wins under handicap. "3" and RobotEasyPlural go with threshold 3,
                // and nameExtra4 "2" goes with ConsecutiveMatchPlaysUsingHandicapLevel2or3 with 1.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_1:
                    // Threshold 3 puts this case on TestStatAndResetStartingValueWhenQueried with
                    // a second stat pair, like G00Rb. The first stat is
                    // TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace, which is also
                    // used for the starting value. Gold07, price 2175.
                    if (!isCompleted)
                        return new Challenge
                        (
                            challengeId: challengeId,
                            backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                            backgroundSmallImageId: ChallengeImage.BackgroundSmallGold07,
                            foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                            price: 2175,
                            nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            nameExtra1: new ContentString(StringId.PuzzleRace),
                            nameExtra2: new ContentString("3"),
                            nameExtra3: new ContentString(StringId.RobotEasyPlural),
                            nameExtra4: new ContentString("2"),
                            bucketId: ChallengeBucketId.PuzzleRaceBucket,
                            displayPriority: -1,
                            statTypeGroupId: statsGPuzzleRaceMatchVictories,
                            gameplayEnhancer: noEnhancer,
                            startingValueSqlFunction: StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace),
                            testStatFunction: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                        );
                    // The completed shape keeps all four name parts, including nameExtra4 "2", so
                    // the finished name is filled from the same values as the open one. Gold07,
                    // 2175 and priority -1 mirror the open branch.
                    return new Challenge
                    (
                        challengeId: challengeId,
                        backgroundBigImageId: ChallengeImage.BackgroundBigCopper01,
                        backgroundSmallImageId: ChallengeImage.BackgroundSmallGold07,
                        foregroundImageId: ChallengeImage.ForegroundPuzzleRace,
                        price: 2175,
                        nameStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        nameExtra1: new ContentString(StringId.PuzzleRace),
                        nameExtra2: new ContentString("3"),
                        nameExtra3: new ContentString(StringId.RobotEasyPlural),
                        nameExtra4: new ContentString("2"),
                        bucketId: ChallengeBucketId.PuzzleRaceBucket,
                        displayPriority: -1
                    );

                #endregion
            }

            // This point is reached for an id that has no case here; GetChallenge then asks the
            // next group.
            return null;
        }

        #endregion

    }
}
