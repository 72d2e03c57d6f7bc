/*
 * Plain value bundle that RecordCheckpoint turns into checkpoint bytes in the player's history
 * buffer.
 */
namespace Bellalin.Common.Models.Players.History
{
    public struct CheckpointInfo
    {
        public CheckpointType CheckpointType { get; set; }
        public bool IsPatternVirtual { get; set; }
        public byte FirstPatternSlot { get; set; }
        public byte SecondPatternSlot { get; set; }
        public int RandomSeed { get; set; }
    }
}
