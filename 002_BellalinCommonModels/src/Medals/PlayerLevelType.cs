using Bellalin.Common.Models.PuzzleMode;

namespace Bellalin.Common.Models.Medals
{
    /// <summary>
    /// Values of LevelStatus.Type that the story medals look for: a level finished in the
    /// standard way, and a level won.
    /// </summary>
    public static class PlayerLevelType
    {
        public const int Standard = LevelStatusType.FinishedNormally;

        public const int Infinity = LevelStatusType.Win;
    }
}
