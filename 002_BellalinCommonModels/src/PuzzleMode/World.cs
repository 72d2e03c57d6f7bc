using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// One world of the story: its avatar, map and the settings of each level on its path. The
    /// path snakes over three rows of ten cells, so each level sits next to the one before it;
    /// the practice puzzle sits beside the path level at index 19.
    /// </summary>
    public abstract class World
    {
        private const int LevelsPerRow = 10;
        private const int FirstRow = 2;
        private const int PracticePuzzleConnectingLevelIndex = 19;

        protected World(int index, AvatarType player, BackgroundType background, Music music, StatType clearedStat, List<MatchModeSettings> levelSpecificMatchModeSettings)
        {
            this.Index = index;
            this.Player = player;
            this.Background = background;
            this.Music = music;
            this.ClearedStat = clearedStat;
            this.LevelSpecificMatchModeSettings = levelSpecificMatchModeSettings;

            this.Levels = new Level[levelSpecificMatchModeSettings.Count];
            for (int i = 0; i < this.Levels.Length; i++)
            {
                int row = i / LevelsPerRow;
                int column = row % 2 == 0 ? 1 + i % LevelsPerRow : LevelsPerRow - i % LevelsPerRow;
                this.Levels[i] = new Level(this.GetLevelId(i), column, FirstRow + row, ToLevelType(levelSpecificMatchModeSettings[i]));
            }

            Level connectingLevel = this.Levels[PracticePuzzleConnectingLevelIndex];
            this.PracticePuzzleInfo = new PracticePuzzleInfo(
                new Level(this.GetLevelId(99), connectingLevel.Column - 1, connectingLevel.Row, LevelType.PracticePuzzle),
                PracticePuzzleConnectingLevelIndex,
                new ConfigurationModifierSettings(),
                true);
        }

        public int Index { get; private set; }

        public AvatarType Player { get; private set; }

        public BackgroundType Background { get; private set; }

        public Music Music { get; private set; }

        public StatType ClearedStat { get; private set; }

        public TransitionType TransitionInType
        {
            get { return TransitionType.SlideRight; }
        }

        public TransitionType TransitionOutType
        {
            get { return TransitionType.SlideLeft; }
        }

        public Level[] Levels { get; private set; }

        public List<MatchModeSettings> LevelSpecificMatchModeSettings { get; private set; }

        public PracticePuzzleInfo PracticePuzzleInfo { get; private set; }

        private int GetLevelId(int pathIndex)
        {
            return (this.Index + 1) * 100 + pathIndex;
        }

        private static LevelType ToLevelType(MatchModeSettings matchModeSettings)
        {
            if (matchModeSettings is BossBattleSettings)
            {
                return LevelType.BossBattle;
            }

            if (matchModeSettings is InfinipuzzleSettings)
            {
                return LevelType.InfinipuzzleThreeSegment;
            }

            return LevelType.Standard;
        }
    }
}
