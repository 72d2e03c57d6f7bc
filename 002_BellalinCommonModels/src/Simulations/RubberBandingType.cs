namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// The help given to a player that is behind.
    /// </summary>
    public enum RubberBandingType
    {
        None,
        ExtraBlocksFactor1,
        ExtraBlocksFactor2,
        ExtraBlocksFactor3,
        ExtraBlocksFactor4,
        ExtraBlocksFactor5,
        DelayBeforeResetSmall,
        DelayBeforeResetMedium,
        DelayBeforeResetBig,
        RubberBanding_15,
        DrCrushCanLose,
        YouCanLoseFast,
        TeddyDropsBallsForAFewMoves
    }
}
