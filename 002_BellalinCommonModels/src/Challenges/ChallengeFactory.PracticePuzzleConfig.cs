using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// The parts of a practice puzzle modifier test: how many modifiers are joined, then the
        /// modifiers themselves.
        /// </summary>
        private enum ModifierType
        {
            Union_2,
            ShotBlockers,
            TogglingBlockers,
            Wildcards,
            RepeatedColorLock,
            Sprouts,
            StaggeredBlockLock,
            RowShift,
            DoubleShot,
            ColumnFlip,
            SecondShotPassThrough,
            NoRepeatedColumns3
        }

        /// <summary>
        /// Returns the modifier bits that a practice puzzle must have on for the test to pass.
        /// </summary>
        private static ConfigurationModifier GetTestPracticePuzzleConfig(params ModifierType[] modifierTypes)
        {
            ConfigurationModifier bits = ConfigurationModifier.None;
            for (int i = 0; i < modifierTypes.Length; i++)
            {
                bits |= ToConfigurationModifier(modifierTypes[i]);
            }

            return bits;
        }

        /// <summary>
        /// Tests a practice puzzle win on the world with every given modifier on; isExactMatch
        /// false lets a reset of the puzzle fail the test.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestCompletedPracticePuzzle(StatType statType, int worldIndex, bool isExactMatch, ConfigurationModifier requiredModifiers)
        {
            return TestCompletedPracticePuzzle(statType, worldIndex, isExactMatch, (ushort)requiredModifiers);
        }

        private static ConfigurationModifier ToConfigurationModifier(ModifierType modifierType)
        {
            switch (modifierType)
            {
                case ModifierType.ShotBlockers: return ConfigurationModifier.ShotBlockers;
                case ModifierType.TogglingBlockers: return ConfigurationModifier.FloatingBlockers;
                case ModifierType.Wildcards: return ConfigurationModifier.Wildcards;
                case ModifierType.RepeatedColorLock: return ConfigurationModifier.RepeatedColorLock;
                case ModifierType.Sprouts: return ConfigurationModifier.Sprouts;
                case ModifierType.StaggeredBlockLock: return ConfigurationModifier.StaggeredBlockLock;
                case ModifierType.RowShift: return ConfigurationModifier.RowShift;
                case ModifierType.DoubleShot: return ConfigurationModifier.DoubleShot;
                case ModifierType.ColumnFlip: return ConfigurationModifier.ColumnFlip;
                case ModifierType.SecondShotPassThrough: return ConfigurationModifier.SecondShotPassThrough;
                case ModifierType.NoRepeatedColumns3: return ConfigurationModifier.NoRepeatedColumns3;
                default: return ConfigurationModifier.None;
            }
        }
    }
}
