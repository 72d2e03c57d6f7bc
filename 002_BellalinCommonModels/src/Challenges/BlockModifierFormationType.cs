using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Modifier bits under the names some infinipuzzle challenges use; the same bits as
    /// ConfigurationModifier.
    /// </summary>
    public static class BlockModifierFormationType
    {
        /// <summary>
        /// Each const casts to ushort, so every modifier named here must fit in 16 bits. A const is
        /// copied into the assemblies that use it, so they must be rebuilt when the enum changes.
        /// </summary>
        public const ushort ShotBlockers = (ushort)ConfigurationModifier.ShotBlockers;
        /// <summary>
        /// The names differ here: TogglingBlockers is FloatingBlockers, RepeatedColors is
        /// RepeatedColorLock, and NoRepeatedColums3 is NoRepeatedColumns3.
        /// </summary>
        public const ushort TogglingBlockers = (ushort)ConfigurationModifier.FloatingBlockers;
        public const ushort RepeatedColors = (ushort)ConfigurationModifier.RepeatedColorLock;
        public const ushort Sprouts = (ushort)ConfigurationModifier.Sprouts;
        public const ushort StaggeredBlockLock = (ushort)ConfigurationModifier.StaggeredBlockLock;
        public const ushort ColumnFlip = (ushort)ConfigurationModifier.ColumnFlip;
        public const ushort SecondShotPassThrough = (ushort)ConfigurationModifier.SecondShotPassThrough;
        public const ushort NoRepeatedColums3 = (ushort)ConfigurationModifier.NoRepeatedColumns3;
    }
}
