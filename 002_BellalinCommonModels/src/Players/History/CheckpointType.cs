namespace Bellalin.Common.Models.Players.History
{
    /// <summary>
    /// Checkpoint is 0 and so the default; CheckpointInfo also names a type that RecordCheckpoint
    /// takes.
    /// </summary>
    public enum CheckpointType
    {
        Checkpoint,
        CheckpointInfo,
    }
}
