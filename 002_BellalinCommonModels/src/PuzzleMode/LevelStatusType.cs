namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// Values of LevelStatus.Type that the story compares against. A level at Win or above was
    /// cleared before and is being played again.
    /// </summary>
    public static class LevelStatusType
    {
        public const int LoadPreviousCheckpoint = 1;
        public const int QuitEarlyNormally = 2;
        public const int FinishedNormally = 3;
        public const int Win = 1000000;
    }
}
