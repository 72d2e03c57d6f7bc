namespace Bellalin.Common.Models.Players.History
{
    /// <summary>
    /// The record type in the high nibble of a history byte; ResetPuzzle is a whole byte.
    /// </summary>
    public enum HistoryType : byte
    {
        None = 0,
        Move = 16,
        MoveAndFire = 32,
        MoveAndMiss = 48,
        MoveAndWhiff = 64,
        AddRows = 80,
        PlayerDefeated = 96,
        AddPuzzleSegment = 112,
        BonusCheckpoint = 128,
        ResetPuzzle = 240,
    }
}
