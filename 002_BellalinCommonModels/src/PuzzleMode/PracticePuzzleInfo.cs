using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// A world's practice puzzle: its map level, the path level it joins and its modifiers.
    /// </summary>
    public sealed class PracticePuzzleInfo
    {
        /// <summary>
        /// World passes path index 19, an empty ConfigurationModifierSettings and true for every
        /// story world.
        /// </summary>
        public PracticePuzzleInfo(Level level, int connectingLevelIndex, ConfigurationModifierSettings configurationModifierSettings, bool showModifierSelectionBeforStarting)
        {
            this.Level = level;
            this.ConnectingLevelIndex = connectingLevelIndex;
            this.ConfigurationModifierSettings = configurationModifierSettings;
            this.ShowModifierSelectionBeforStarting = showModifierSelectionBeforStarting;
        }

        public Level Level { get; private set; }

        /// <summary>
        /// This is an index into World.Levels, not a level id.
        /// </summary>
        public int ConnectingLevelIndex { get; private set; }

        public ConfigurationModifierSettings ConfigurationModifierSettings { get; private set; }

        public bool ShowModifierSelectionBeforStarting { get; private set; }
    }
}
