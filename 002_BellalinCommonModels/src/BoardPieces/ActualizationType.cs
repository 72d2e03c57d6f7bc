namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// What changed on the board, so that a piece updates its position.
    /// </summary>
    public enum ActualizationType
    {
        TotalRefresh,
        NonBlockMovement,
        AnyBlockAdded,
        SelfBlockAdded,
        AnyBlockRemoved,
        SelfBlockRemoved,
        AboveBlockRemoved,
        TripletRemoved,
        BoardClearing,
        ForceLockState
    }
}
