using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// The test helpers in the argument names some challenge builders use.
    /// </summary>
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// These overloads only reorder arguments into the interleaved stat, count form. The Nth
        /// stat gets the Nth count, so swapping counts at a call site moves thresholds between
        /// stats.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestCompletedPracticePuzzle(StatType statType, bool shouldTest3Star, int puzzleIndex)
        {
            return TestCompletedPracticePuzzle(statType, puzzleIndex, shouldTest3Star);
        }

        private static Challenge.TestCompletedDelegate TestStat(StatType statType, StatType statType1, int count, int count1)
        {
            return TestStat(statType, count, statType1, count1);
        }

        private static Challenge.TestCompletedDelegate TestStat(StatType statType, StatType statType1, StatType statType2, int count, int count1, int count2)
        {
            return TestStat(statType, count, statType1, count1, statType2, count2);
        }

        private static Challenge.TestCompletedDelegate TestStat(StatType statType, StatType statType1, StatType statType2, StatType statType3, int count, int count1, int count2)
        {
            // The fourth stat has no count and is forwarded alone after the third pair.
            return TestStat(statType, count, statType1, count1, statType2, count2, statType3);
        }

        private static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statType, StatType statType1, int count, int count1)
        {
            return TestStatAndResetStartingValueWhenQueried(statType, count, statType1, count1);
        }

        private static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statType, StatType statType1, StatType statType2, int count, int count1)
        {
            // Here the third stat is forwarded without a count.
            return TestStatAndResetStartingValueWhenQueried(statType, count, statType1, count1, statType2);
        }

        private static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statType, StatType statType1, StatType statType2, int count, int count1, int count2)
        {
            return TestStatAndResetStartingValueWhenQueried(statType, count, statType1, count1, statType2, count2);
        }
    }
}
