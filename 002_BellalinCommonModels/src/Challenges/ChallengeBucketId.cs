namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// One bit each, so that a set of just-used buckets fits in a ushort.
    /// </summary>
    public enum ChallengeBucketId
    {
        StoryBucket = 1,
        PracticePuzzlesBucket = 2,
        MinimumMovementsBucket = 4,
        MarathonBucket = 8,
        HeartbeatBucket = 16,
        InfinipuzzleBucket = 32,
        PuzzleRaceBucket = 64,
        TugOfWarBucket = 128,
        BattleBucket = 256
    }
}
