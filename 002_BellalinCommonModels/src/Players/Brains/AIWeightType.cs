namespace Bellalin.Common.Models.Players.Brains
{
    /// <summary>
    /// Names one of the weight tables of AISettings that the puzzle brain scores shots with.
    /// </summary>
    public enum AIWeightType
    {
        /// <summary>
        /// There are no explicit values, so members number from 0 in order. Inserting or reordering
        /// shifts every later value wherever the numbers are stored or compared.
        /// </summary>
        AboveBlockDifferentWeight,
        AllBlocksOfOneColorAlongBottomWeight,
        ColumnContainingOnlyOneColorWeight,
        CountdownBlockerSameColorInColumnWeight,
        GappedColumnWeight,
        RepeatedColorLockColorProportionWeight,
        SecondShotPassThroughGapWeight,
        ShootThroughFloatingBlockerWeight,
        SproutsNonwellWeightForNextShots,
        SproutsWellWeightForFirstShot,
        StaggeredBlockLockAboveBlockSameWeight,
        WildcardPriorityWeight2Colors,
        WildcardPriorityWeight3Colors,
        WildcardPriorityWeight4Colors,
        RowShiftingRowPriorityWeight,
        StaggeredBlockLockMajorityBlockWeight,
        NumberOfColorGapsWeight,
        ColorCumulativeDifferentialWeight,
        ShotBlockerColumnAvoidenceWeight,
    }
}
