namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// The kind of a block. The value of a colour or the wildcard is its bit in a collision mask,
    /// and the order is the order in which new colours come into play. OrdinaryBlock and
    /// PuzzleBlock name the last colour that comes into play in ordinary and in puzzle modes.
    /// </summary>
    public enum BlockType
    {
        Red,
        Yellow,
        Blue,
        Green,
        Purple,
        Gray,
        Wildcard,
        ShotBlocker,
        FloatingBlockerEven,
        FloatingBlockerOdd,
        FloatingBlockerCountdown,
        OrdinaryBlock = Green,
        PuzzleBlock = Purple
    }
}
