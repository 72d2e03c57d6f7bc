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
        /// <summary>
        /// Thirty levels fill three rows of ten, so the bosses at indices 9, 19 and 29 each end a
        /// row.
        /// </summary>
        private const int LevelsPerRow = 10;
        /// <summary>
        /// Rows below 2 are left free; with thirty levels the path uses rows 2 to 4.
        /// </summary>
        private const int FirstRow = 2;
        /// <summary>
        /// This is an index into Levels, not a level id. Every settings list needs at least 20
        /// entries, or the lookup in the constructor throws IndexOutOfRangeException. In the story
        /// list, index 19 is the second boss battle.
        /// </summary>
        private const int PracticePuzzleConnectingLevelIndex = 19;

        protected World(int index, AvatarType player, BackgroundType background, Music music, StatType clearedStat, List<MatchModeSettings> levelSpecificMatchModeSettings)
        {
            // Index must be set before the loop, because GetLevelId reads it.
            this.Index = index;
            this.Player = player;
            this.Background = background;
            this.Music = music;
            this.ClearedStat = clearedStat;
            // The list is kept by reference, but Levels is sized only here, so entries added to
            // the list later get no map level.
            this.LevelSpecificMatchModeSettings = levelSpecificMatchModeSettings;

            this.Levels = new Level[levelSpecificMatchModeSettings.Count];
            for (int i = 0; i < this.Levels.Length; i++)
            {
                // Even rows run left to right over columns 1 to 10, and odd rows run right to left
                // from 10 to 1. So index 9 (row 0, column 10) sits next to index 10 (row 1, column
                // 10), and column 0 is never used by the path.
                int row = i / LevelsPerRow;
                int column = row % 2 == 0 ? 1 + i % LevelsPerRow : LevelsPerRow - i % LevelsPerRow;
                this.Levels[i] = new Level(this.GetLevelId(i), column, FirstRow + row, ToLevelType(levelSpecificMatchModeSettings[i]));
            }

            // For index 19 the row is 1 and the column is 10 − 9 = 1, so the practice puzzle takes
            // the free column 0 on map row 3. Its path index of 99 gives world index 0 the id 199,
            // above every path id below 99.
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

        /// <summary>
        /// The level list of a story world, kept under that world's stats, with its avatar in the human seat of each boss battle.
        /// </summary>
        protected static List<MatchModeSettings> GetStoryLevelSpecificMatchModeSettings(AvatarType player, StatType puzzleTime, StatType resetsBeforeSolving, StatType dateStarted,
            StatType easiestPuzzle, StatType easiestPuzzleAttempts, StatType hardestPuzzle, StatType hardestPuzzleAttempts, StatType bossBattleTime, StatType infinipuzzleTime)
        {
            // The order of this list fixes the path: puzzles 0–8, a boss at 9, puzzles 10–18, a
            // boss at 19, puzzles 20–27, the infinipuzzle at 28 and a boss at 29, thirty entries
            // in all. Moving an entry moves its map cell and its level id.
            List<MatchModeSettings> settings = new List<MatchModeSettings>();

            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.RowShift), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.SecondShotPassThrough), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.NoRepeatedColumns3), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.Sprouts), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.StaggeredBlockLock), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.NoRepeatedColumns3), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.ColumnFlip), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.StaggeredBlockLock), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));

            // Every call builds fresh modifier settings, so no boss shares them with another boss
            // or another world.
            ConfigurationModifierSettings modifierA = new ConfigurationModifierSettings();
            modifierA.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);

            // The three bosses step these ranges up: A uses 0,0,1,1,1,1, B uses 0,0,2,2,2,2 and C
            // uses 1,1,2,2,3,3.
            modifierA.SetMinMaxRanges(0, 0, 1, 1, 1, 1);

            // Seat 0 holds the world's own avatar under Local control, and the other three seats
            // are hard robots; the two arrays line up seat by seat.
            settings.Add(new BossBattleSettings(modifierA, new AvatarType?[] {player, AvatarType.SnowQueen, AvatarType.QueenOfHearts, AvatarType.JungleKing}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard}, 0, BossOrientation.PassingHorizontal, 3, bossBattleTime, resetsBeforeSolving));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.SecondShotPassThrough), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.ColumnFlip), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.SecondShotPassThrough), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.DoubleShot), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.NoRepeatedColumns3), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.SecondShotPassThrough), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));

            ConfigurationModifierSettings modifierB = new ConfigurationModifierSettings();
            modifierB.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);

            modifierB.SetMinMaxRanges(0, 0, 2, 2, 2, 2);

            settings.Add(new BossBattleSettings(modifierB, new AvatarType?[] {player, AvatarType.SausageKing, AvatarType.QueenBee, AvatarType.LichKing}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3, bossBattleTime, resetsBeforeSolving));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.ColumnFlip), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.ColumnFlip), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            // From this level on, puzzle levels take three modifiers instead of two.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.DoubleShot, ConfigurationModifier.RepeatedColorLock), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.ColumnFlip), puzzleTime, resetsBeforeSolving, dateStarted, easiestPuzzle, easiestPuzzleAttempts, hardestPuzzle, hardestPuzzleAttempts));

            // ToLevelType maps every infinipuzzle to the three-segment type, whatever its
            // settings.
            settings.Add(new InfinipuzzleSettings(new ConfigurationModifierSettings(), infinipuzzleTime, resetsBeforeSolving));

            // The final boss adds ShotBlockers, FloatingBlockers and Wildcards to the eight
            // modifiers the earlier bosses draw from.
            ConfigurationModifierSettings modifierC = new ConfigurationModifierSettings();
            modifierC.SetModifier(ConfigurationModifier.ShotBlockers, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.FloatingBlockers, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.Wildcards, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);

            modifierC.SetMinMaxRanges(1, 1, 2, 2, 3, 3);

            // Only the final boss uses TransitioningUp, and it passes 5 where the other bosses
            // pass 3.
            settings.Add(new BossBattleSettings(modifierC, new AvatarType?[] {player, AvatarType.QueenOfTheNile, AvatarType.GoblinKing, AvatarType.SeaQueen}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard }, 0, BossOrientation.TransitioningUp, 5, bossBattleTime, resetsBeforeSolving));
            return settings;
        }

        private int GetLevelId(int pathIndex)
        {
            // The id is the zero-based world index plus one, times 100, plus the path index: world
            // index 1 with path index 5 gives 205. Path indices up to 99 stay within the world's
            // own hundred.
            return (this.Index + 1) * 100 + pathIndex;
        }

        /// <summary>
        /// Any other settings type, including PuzzleLevelSettings, maps to Standard.
        /// </summary>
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
