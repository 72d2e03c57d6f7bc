/*
 * Builds the practice-puzzle challenges for tiers 1 to 5, mapping each challenge id to a new
 * Challenge object through one switch. Each case builds the same challenge in two forms. The open
 * form carries a stat set, a gameplay enhancer or noEnhancer, and the results of
 * StartingValueFromStat and TestCompletedPracticePuzzle. The completed form passes null for those
 * four. Within an open case, the starting value and the completion test read the same stat type,
 * so progress and success come from one victory counter. Several numbers in each case follow the
 * tier, so changing a tier means changing the shown goal, the completion count and two integer
 * arguments together.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a newly built Challenge for challengeId, or null when the id has no case in this
        /// switch. isCompleted chooses between the two forms of a case. It does not change the id,
        /// images, integer arguments, string id, goal strings or bucket, which are the same in both
        /// forms. Every call creates a new object, so two calls with the same id and flag return
        /// distinct instances that hold equal values. The switch only reads a local copy of the
        /// enum value, so the parameter itself never changes.
        /// </summary>
        private static Challenge GetChallenge1a(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            ChallengeAndMedalId id = challengeId;
            switch (id)
            {
                // Worked numbers for this case: the shown goal is "2", TestCompletedPracticePuzzle
                // gets 1, the integer after the bucket is 219 and the enhancer's integer is 299.
                // Every case below follows the same rule for a shown goal g. The count is g−1, the
                // bucket integer is 100·g+19 and the enhancer integer is 100·g+99. For example, g
                // = 4 gives 3, 419 and 499. Keep all four in step when changing a case.
                case ChallengeAndMedalId.B12_PP3StarTimer_1:
                    // The stat set, enhancer, starting value and completion test are built only on
                    // this branch. StartingValueFromStat and TestCompletedPracticePuzzle are
                    // therefore never called for a completed challenge.
                    if (!isCompleted)
                    {
                        // CountdownTimer enhancer for PracticePuzzle mode. In the timer cases only
                        // two of its arguments change besides the tier integer. The seventh
                        // follows the stat's star level: 1 with PracticePuzzleVictory1or2or3Star,
                        // 2 with PracticePuzzleVictory2or3Star, 3 with
                        // TotalPracticePuzzleVictories3Star. The last equals the second
                        // ContentString, "25" here.
                        return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 1550, Resources.StringId.Quest3StarPracticePuzzleTimer, new ContentString("2"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 219, statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 299, true, 0, 0, 3, false, Players.PlayerType.None, false, 0, 25), StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 1, true));
                    }
                    // Completed form. It passes the same display values as the open form but null
                    // for stats, enhancer, starting value and completion test, so nothing is
                    // counted or changed in play for it.
                    return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 1550, Resources.StringId.Quest3StarPracticePuzzleTimer, new ContentString("2"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 219, null, null, null, null);
                // Goal-only 2-star case. It passes no second ContentString and uses the shared
                // noEnhancer, so no gameplay change applies. Both progress and success read
                // PracticePuzzleVictory2or3Star, and the third test argument is true, as in every
                // case except the NoMismatch ones.
                case ChallengeAndMedalId.B00_PP2Star_2:
                    if (!isCompleted)
                    {
                        // Tier 2 numbers: shown goal "3", count 2, bucket integer 319.
                        return new Challenge(ChallengeAndMedalId.B00_PP2Star_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 1600, Resources.StringId.Quest2StarPracticePuzzle, new ContentString("3"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, statsBPP2or3Star, noEnhancer, StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 2, true));
                    }
                    // Same display values as the open form above. Only the last four arguments
                    // differ.
                    return new Challenge(ChallengeAndMedalId.B00_PP2Star_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 1600, Resources.StringId.Quest2StarPracticePuzzle, new ContentString("3"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, null, null, null, null);
                // 1-star timer case. It pairs the widest stat, PracticePuzzleVictory1or2or3Star,
                // with the shortest countdown value of the three timer families, 15, shown again
                // in the second ContentString.
                case ChallengeAndMedalId.B10_PP1StarTimer_2:
                    if (!isCompleted)
                    {
                        // The enhancer integer is 399, which is 100·3+99 for shown goal "3". The
                        // seventh argument is 1, matching the 1-or-2-or-3-star stat used for
                        // progress and testing.
                        return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 1625, Resources.StringId.Quest1StarPracticePuzzleTimer, new ContentString("3"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 399, true, 0, 0, 1, false, Players.PlayerType.None, false, 0, 15), StartingValueFromStat(Stats.StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory1or2or3Star, 2, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 1625, Resources.StringId.Quest1StarPracticePuzzleTimer, new ContentString("3"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, null, null, null, null);
                // 3-star goal without a timer. It uses statsBPP3Star and
                // TotalPracticePuzzleVictories3Star, the same stat as the 3-star timer cases, but
                // noEnhancer and no second ContentString.
                case ChallengeAndMedalId.B01_PP3Star_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B01_PP3Star_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 1700, Resources.StringId.Quest3StarPracticePuzzle, new ContentString("3"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 2, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B01_PP3Star_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 1700, Resources.StringId.Quest3StarPracticePuzzle, new ContentString("3"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, null, null, null, null);
                // NoMismatch 2-star case. It differs from the plain 2-star case in two ways: it
                // uses statsBPP2or3StarWithReset instead of statsBPP2or3Star, and it passes false
                // as the third argument to TestCompletedPracticePuzzle. These two changes go
                // together in every NoMismatch case.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_2:
                    if (!isCompleted)
                    {
                        // The starting value still reads PracticePuzzleVictory2or3Star, the same
                        // counter that the non-reset 2-star cases use. Only the stat set and the
                        // third test argument differ.
                        return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 1750, Resources.StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("3"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, statsBPP2or3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 2, false));
                    }
                    return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 1750, Resources.StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("3"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, null, null, null, null);
                // 2-star timer case. The countdown value is 20, between the 1-star value of 15 and
                // the 3-star value of 25. The seventh enhancer argument is 2.
                case ChallengeAndMedalId.B11_PP2StarTimer_2:
                    if (!isCompleted)
                    {
                        // The timer value appears twice, as ContentString "20" and as the last
                        // enhancer argument 20. Both must change together.
                        return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 1800, Resources.StringId.Quest2StarPracticePuzzleTimer, new ContentString("3"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 399, true, 0, 0, 2, false, Players.PlayerType.None, false, 0, 20), StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 2, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 1800, Resources.StringId.Quest2StarPracticePuzzleTimer, new ContentString("3"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, null, null, null, null);
                // NoMismatch 3-star case. It pairs statsBPP3StarWithReset with a false third test
                // argument and reads TotalPracticePuzzleVictories3Star for both the starting value
                // and the test.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 1825, Resources.StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("3"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 2, false));
                    }
                    return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 1825, Resources.StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("3"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, null, null, null, null);
                // Last tier-2 case. Its open form uses the same enhancer layout as tier 1 with the
                // tier integer raised from 299 to 399.
                case ChallengeAndMedalId.B12_PP3StarTimer_2:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 1900, Resources.StringId.Quest3StarPracticePuzzleTimer, new ContentString("3"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 399, true, 0, 0, 3, false, Players.PlayerType.None, false, 0, 25), StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 2, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 1900, Resources.StringId.Quest3StarPracticePuzzleTimer, new ContentString("3"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 319, null, null, null, null);
                // Tier 3 starts here. The shown goal is "4", the completion count is 3, the bucket
                // integer is 419 and the enhancer integer is 499. The seven families repeat in the
                // same order as tier 2.
                case ChallengeAndMedalId.B00_PP2Star_3:
                    if (!isCompleted)
                    {
                        // The completion count 3 is one below the shown goal "4", following the
                        // same offset as every other case.
                        return new Challenge(ChallengeAndMedalId.B00_PP2Star_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 1900, Resources.StringId.Quest2StarPracticePuzzle, new ContentString("4"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, statsBPP2or3Star, noEnhancer, StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 3, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B00_PP2Star_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 1900, Resources.StringId.Quest2StarPracticePuzzle, new ContentString("4"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, null, null, null, null);
                // Tier-3 1-star timer. The countdown value stays 15 in every tier. Only the
                // tier-derived numbers change.
                case ChallengeAndMedalId.B10_PP1StarTimer_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 1975, Resources.StringId.Quest1StarPracticePuzzleTimer, new ContentString("4"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 499, true, 0, 0, 1, false, Players.PlayerType.None, false, 0, 15), StartingValueFromStat(Stats.StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory1or2or3Star, 3, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 1975, Resources.StringId.Quest1StarPracticePuzzleTimer, new ContentString("4"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, null, null, null, null);
                // Tier-3 3-star goal without a timer, following the same pattern as the tier-2
                // case with goal "4" and count 3.
                case ChallengeAndMedalId.B01_PP3Star_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B01_PP3Star_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 2000, Resources.StringId.Quest3StarPracticePuzzle, new ContentString("4"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 3, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B01_PP3Star_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 2000, Resources.StringId.Quest3StarPracticePuzzle, new ContentString("4"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, null, null, null, null);
                // Tier-3 NoMismatch 2-star case. It keeps the WithReset stat set and the false
                // third test argument.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 2050, Resources.StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("4"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, statsBPP2or3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 3, false));
                    }
                    return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 2050, Resources.StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("4"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, null, null, null, null);
                // Tier-3 2-star timer. The enhancer integer is 499 and the countdown value is 20.
                case ChallengeAndMedalId.B11_PP2StarTimer_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 2100, Resources.StringId.Quest2StarPracticePuzzleTimer, new ContentString("4"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 499, true, 0, 0, 2, false, Players.PlayerType.None, false, 0, 20), StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 3, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 2100, Resources.StringId.Quest2StarPracticePuzzleTimer, new ContentString("4"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, null, null, null, null);
                // Tier-3 NoMismatch 3-star case, with count 3 and
                // TotalPracticePuzzleVictories3Star.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPracticePuzzles, 2125, Resources.StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("4"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 3, false));
                    }
                    return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPracticePuzzles, 2125, Resources.StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("4"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, null, null, null, null);
                // Tier-3 3-star timer. The seventh enhancer argument is 3 and the countdown value
                // is 25. The fifth Challenge argument is 2175, and this column never decreases
                // from one case to the next in this switch.
                case ChallengeAndMedalId.B12_PP3StarTimer_3:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 2175, Resources.StringId.Quest3StarPracticePuzzleTimer, new ContentString("4"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 499, true, 0, 0, 3, false, Players.PlayerType.None, false, 0, 25), StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 3, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 2175, Resources.StringId.Quest3StarPracticePuzzleTimer, new ContentString("4"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 419, null, null, null, null);
                // Tier 4 starts here. The shown goal is "5", the completion count is 4, the bucket
                // integer is 519 and the enhancer integer is 599.
                case ChallengeAndMedalId.B00_PP2Star_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B00_PP2Star_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 2200, Resources.StringId.Quest2StarPracticePuzzle, new ContentString("5"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, statsBPP2or3Star, noEnhancer, StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 4, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B00_PP2Star_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 2200, Resources.StringId.Quest2StarPracticePuzzle, new ContentString("5"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, null, null, null, null);
                // Tier-4 1-star timer. Worked numbers: 100·5+99 = 599 for the enhancer and
                // 100·5+19 = 519 for the bucket integer.
                case ChallengeAndMedalId.B10_PP1StarTimer_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 2250, Resources.StringId.Quest1StarPracticePuzzleTimer, new ContentString("5"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 599, true, 0, 0, 1, false, Players.PlayerType.None, false, 0, 15), StartingValueFromStat(Stats.StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory1or2or3Star, 4, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 2250, Resources.StringId.Quest1StarPracticePuzzleTimer, new ContentString("5"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, null, null, null, null);
                // The fifth Challenge argument, 2250, repeats the previous case's value. This
                // column never decreases but is not strictly increasing, so 1900 and 2250 each
                // appear twice.
                case ChallengeAndMedalId.B01_PP3Star_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B01_PP3Star_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 2250, Resources.StringId.Quest3StarPracticePuzzle, new ContentString("5"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, statsBPP3Star, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 4, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B01_PP3Star_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 2250, Resources.StringId.Quest3StarPracticePuzzle, new ContentString("5"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, null, null, null, null);
                // Tier-4 NoMismatch 2-star case, with statsBPP2or3StarWithReset and a false third
                // test argument.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPracticePuzzles, 2300, Resources.StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("5"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, statsBPP2or3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 4, false));
                    }
                    return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPracticePuzzles, 2300, Resources.StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("5"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, null, null, null, null);
                // Tier-4 2-star timer. Its small background switches to the Rainbow series.
                case ChallengeAndMedalId.B11_PP2StarTimer_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 2325, Resources.StringId.Quest2StarPracticePuzzleTimer, new ContentString("5"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 599, true, 0, 0, 2, false, Players.PlayerType.None, false, 0, 20), StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 4, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 2325, Resources.StringId.Quest2StarPracticePuzzleTimer, new ContentString("5"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, null, null, null, null);
                // Tier-4 NoMismatch 3-star case, with count 4 against the shown goal "5".
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 2375, Resources.StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("5"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, statsBPP3StarWithReset, noEnhancer, StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 4, false));
                    }
                    return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 2375, Resources.StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("5"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, null, null, null, null);
                // Last tier-4 case. It is a 3-star timer with countdown value 25 and enhancer
                // integer 599.
                case ChallengeAndMedalId.B12_PP3StarTimer_4:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 2400, Resources.StringId.Quest3StarPracticePuzzleTimer, new ContentString("5"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 599, true, 0, 0, 3, false, Players.PlayerType.None, false, 0, 25), StartingValueFromStat(Stats.StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(Stats.StatType.TotalPracticePuzzleVictories3Star, 4, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 2400, Resources.StringId.Quest3StarPracticePuzzleTimer, new ContentString("5"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 519, null, null, null, null);
                // Tier 5 starts here. The shown goal is "6", the completion count is 5, the bucket
                // integer is 619 and the enhancer integer is 699. Only two tier-5 cases are
                // handled by this switch.
                case ChallengeAndMedalId.B00_PP2Star_5:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B00_PP2Star_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 2450, Resources.StringId.Quest2StarPracticePuzzle, new ContentString("6"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, statsBPP2or3Star, noEnhancer, StartingValueFromStat(Stats.StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory2or3Star, 5, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B00_PP2Star_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 2450, Resources.StringId.Quest2StarPracticePuzzle, new ContentString("6"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, null, null, null, null);
                // Tier-5 1-star timer and the last case in this switch. Its fifth Challenge
                // argument, 2475, is the largest in the switch.
                case ChallengeAndMedalId.B10_PP1StarTimer_5:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPracticePuzzles, 2475, Resources.StringId.Quest1StarPracticePuzzleTimer, new ContentString("6"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, Games.Modes.ModeType.PracticePuzzle, 699, true, 0, 0, 1, false, Players.PlayerType.None, false, 0, 15), StartingValueFromStat(Stats.StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(Stats.StatType.PracticePuzzleVictory1or2or3Star, 5, true));
                    }
                    return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPracticePuzzles, 2475, Resources.StringId.Quest1StarPracticePuzzleTimer, new ContentString("6"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, null, null, null, null);
                // Any id without a case above, including ids from other buckets and enum values
                // outside the declared names, ends here. Callers must check the result for null
                // before using it.
                default:
                    return null;
            }
        }
    }
}
