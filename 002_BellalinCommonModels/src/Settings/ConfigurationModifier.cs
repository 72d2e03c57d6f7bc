namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Modifiers that change the rules of a board.
    /// </summary>
    public enum ConfigurationModifier
    {
        None,
        ColumnFlip,
        DoubleShot,
        FloatingBlockers,
        NoRepeatedColumns3,
        RepeatedColorLock,
        RowShift,
        SecondShotPassThrough,
        ShotBlockers,
        Sprouts,
        StaggeredBlockLock,
        Wildcards
    }
}
