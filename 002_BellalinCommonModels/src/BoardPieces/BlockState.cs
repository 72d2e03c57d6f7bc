namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Whether a block stands or how it was destroyed.
    /// </summary>
    public enum BlockState
    {
        Idle,
        DestroyedFromShot,
        DestroyedFromLoss
    }
}
