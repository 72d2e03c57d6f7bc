namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// Members are numbered by position from zero; inserting one renumbers those after it.
    /// </summary>
    public enum NewRowAdditionStyle
    {
        Standard,
        FallingBlocks,
        TugOfWar,
        BurstOfSmallPuzzlesUntilLimit,
        BurstOfSmallPuzzlesInfinite,
    }
}
