using System;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Modifiers that change the rules of a board, one bit each. The three lowest bits are the
    /// props; the rest are modifiers, in the order the worlds unlock them.
    /// </summary>
    [Flags]
    public enum ConfigurationModifier
    {
        None = 0,
        ShotBlockers = 0x1,
        FloatingBlockers = 0x2,
        Wildcards = 0x4,
        RepeatedColorLock = 0x8,
        Sprouts = 0x10,
        StaggeredBlockLock = 0x20,
        RowShift = 0x40,
        DoubleShot = 0x80,
        ColumnFlip = 0x100,
        SecondShotPassThrough = 0x200,
        NoRepeatedColumns3 = 0x400
    }
}
