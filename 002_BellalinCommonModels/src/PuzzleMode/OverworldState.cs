namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// Hopping and WaitAndMoveToNextLevel each return their own value from Id.
    /// </summary>
    public enum OverworldState
    {
        Bumping,
        ChangingAvatar,
        ChangingLevel,
        ChangingWorld,
        MakingSpace,
        StartLevel,
        Hopping,
        WaitAndMoveToNextLevel
    }
}
