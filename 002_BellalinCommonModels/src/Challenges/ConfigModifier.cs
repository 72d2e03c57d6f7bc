using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Modifiers under the names some infinipuzzle challenges use.
    /// </summary>
    public static class ConfigModifier
    {
        /// <summary>
        /// These are constants, so each value is copied into any code that reads it when that code
        /// is compiled; such code must be rebuilt if the enum values change.
        /// </summary>
        public const ConfigurationModifier ModifierRepeatedColorLock = ConfigurationModifier.RepeatedColorLock;
        public const ConfigurationModifier ModifierSprouts = ConfigurationModifier.Sprouts;
        public const ConfigurationModifier ModifierStaggeredBlockLock = ConfigurationModifier.StaggeredBlockLock;
        public const ConfigurationModifier ModifierRowShift = ConfigurationModifier.RowShift;
        public const ConfigurationModifier ModifierDoubleShot = ConfigurationModifier.DoubleShot;
        public const ConfigurationModifier ModifierColumnFlip = ConfigurationModifier.ColumnFlip;
        public const ConfigurationModifier ModifierSecondShotPassThrough = ConfigurationModifier.SecondShotPassThrough;
        public const ConfigurationModifier ModifierNoRepeatedColumns3 = ConfigurationModifier.NoRepeatedColumns3;
    }
}
