namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// Values of LevelStatus.Type that the story compares against. A level at Win or above was
    /// cleared before and is being played again.
    /// </summary>
    public static class LevelStatusType
    {
        /// <summary>
        /// Not attempted yet.
        /// </summary>
        public const int Classic = 0;

        public const int LoadPreviousCheckpoint = 1;
        public const int QuitEarlyNormally = 2;
        public const int FinishedNormally = 3;

        /// <summary>
        /// Failed once; each further failed attempt adds one.
        /// </summary>
        public const int SPBase = 100;

        public const int Win = 1000000;
    }
}
