namespace Bellalin.Common.Models
{
    /// <summary>
    /// How a block left the board.
    /// </summary>
    public enum BlockRemovalType
    {
        NotYetRemoved,
        SuccessfulRemovalButNotEndOfTriplet,
        SuccessfulRemovalAndEndOfTriplet,
        Mismatch
    }
}
