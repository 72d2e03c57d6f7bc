namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// How a block is highlighted by the ship's guide.
    /// </summary>
    public enum BlockHighlightType
    {
        None,
        Standard,
        ConnectedWithAboveBlock,
        ConnectedWithBelowBlock
    }
}
