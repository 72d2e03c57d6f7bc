namespace Bellalin.Common.Models.Games.Modes
{
    /// <summary>
    /// Groups the modes: story (the puzzle worlds), arcade (single player) and multiplayer.
    /// </summary>
    public static class ModeTypeExtensions
    {
        /// <summary>
        /// Each test names its modes explicitly. Any mode not named, including new ones, is false
        /// in all three and so can fall in no group.
        /// </summary>
        public static bool IsStoryMode(this ModeType modeType)
        {
            switch (modeType)
            {
                case ModeType.StandardStoryPuzzle:
                case ModeType.PracticePuzzle:
                case ModeType.PuzzleBossBattle:
                // InfinitePuzzleStory is a story mode, while InfinitePuzzle is arcade. They are
                // distinct values and never share a group.
                case ModeType.InfinitePuzzleStory:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsArcade(this ModeType modeType)
        {
            switch (modeType)
            {
                case ModeType.Marathon:
                case ModeType.Heartbeat:
                case ModeType.InfinitePuzzle:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsMultiplayer(this ModeType modeType)
        {
            switch (modeType)
            {
                case ModeType.Freeplay:
                case ModeType.Elimination:
                case ModeType.PuzzleRace:
                case ModeType.TugOfWar:
                    return true;
                default:
                    return false;
            }
        }
    }
}
