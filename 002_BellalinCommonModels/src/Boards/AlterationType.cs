namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// A change made to a board, kept so that it can be reversed.
    /// </summary>
    public enum AlterationType
    {
        AddBlock,
        RemoveBlock,
        AddFloatingBlock,
        AddBlockToPattern,
        IncrementRow,
        DecrementRow,
        ColumnFlip,
        RowShift,
        DecrementCountdownBlockerNumber,
        IncrementNumberOfBlocksShot,
        PatternColorChanged,
        RepeatedColorLockPreviousColorChanged,
        ToggleBlockCanBeDestroyedState,
        ToggleBlockPassThroughState,
        ToggleStaggeredState,
        WildcardBlockTypeMaskChanged
    }
}
