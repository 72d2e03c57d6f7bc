using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The puzzles of a match: the selected story world and level, the current puzzle, the queue of
    /// puzzle ids and the difficulty range they are picked from. Each difficulty step raises the
    /// range until the hardest puzzles are reached.
    /// </summary>
    public sealed class PuzzleSettings
    {
        /// <summary>
        /// SelectedLevelIndex of a world's practice puzzle.
        /// </summary>
        private const int PracticePuzzleLevelIndex = 99;

        private const float DifficultyStep = 0.05f;

        private static readonly Cutscene[] NoCutscenes = new Cutscene[0];

        private float minimumPuzzleDifficulty;
        private float maximumPuzzleDifficulty;
        private int difficultySteps;

        public PuzzleSettings()
            : this(0, 0f, 1f, PuzzleFormat.None)
        {
        }

        public PuzzleSettings(int puzzleId, float minimumPuzzleDifficulty, float maximumPuzzleDifficulty, PuzzleFormat puzzleFormat)
        {
            PuzzleId = puzzleId;
            this.minimumPuzzleDifficulty = minimumPuzzleDifficulty;
            this.maximumPuzzleDifficulty = maximumPuzzleDifficulty;
            PuzzleFormat = puzzleFormat;
            AllPuzzleIds = new List<int>();
        }

        public int PuzzleId { get; set; }

        public PuzzleFormat PuzzleFormat { get; set; }

        /// <summary>
        /// Ids of the puzzles queued for the match, after the PuzzleFloor ones already removed.
        /// </summary>
        public List<int> AllPuzzleIds { get; private set; }

        public int PuzzleFloor { get; set; }

        /// <summary>
        /// How far the match has got through its puzzles; the last two queued are still ahead.
        /// </summary>
        public int PuzzlePosition
        {
            get { return PuzzleFloor + Math.Max(0, AllPuzzleIds.Count - 2); }
        }

        public float MinimumPuzzleDifficulty
        {
            get { return Math.Min(1f, minimumPuzzleDifficulty + (difficultySteps * DifficultyStep)); }
            set { minimumPuzzleDifficulty = value; }
        }

        public float MaximumPuzzleDifficulty
        {
            get { return Math.Min(1f, maximumPuzzleDifficulty + (difficultySteps * DifficultyStep)); }
            set { maximumPuzzleDifficulty = value; }
        }

        public RubberBandingType RubberBandingOverrideForPracticePuzzles { get; set; }

        public World SelectedWorld { get; set; }

        public int SelectedLevelIndex { get; set; }

        public int SelectedLevelId
        {
            get
            {
                Level level = SelectedLevel;
                return level != null ? level.Id : 0;
            }
        }

        public Cutscene[] SelectedLevelCutscenes
        {
            get
            {
                Level level = SelectedLevel;
                return level != null && level.Cutscenes != null ? level.Cutscenes : NoCutscenes;
            }
        }

        public bool IsPracticePuzzle
        {
            get { return SelectedWorld != null && SelectedLevelIndex == PracticePuzzleLevelIndex; }
        }

        public bool IsBossBattle
        {
            get { return IsSelectedLevelOfType(LevelType.BossBattle); }
        }

        /// <summary>
        /// Only standard story levels may be skipped.
        /// </summary>
        public bool CanSkipCurrentLevel
        {
            get { return IsSelectedLevelOfType(LevelType.Standard); }
        }

        private Level SelectedLevel
        {
            get
            {
                if (SelectedWorld == null)
                {
                    return null;
                }

                if (SelectedLevelIndex == PracticePuzzleLevelIndex)
                {
                    return SelectedWorld.PracticePuzzleInfo != null ? SelectedWorld.PracticePuzzleInfo.Level : null;
                }

                if (SelectedLevelIndex >= 0 && SelectedLevelIndex < SelectedWorld.Levels.Length)
                {
                    return SelectedWorld.Levels[SelectedLevelIndex];
                }

                return null;
            }
        }

        /// <summary>
        /// Moves the difficulty range one step harder.
        /// </summary>
        public void IncrementPuzzleDifficulty()
        {
            difficultySteps++;
        }

        /// <summary>
        /// Returns the difficulty range to the one that was set.
        /// </summary>
        public void ResetPuzzleDifficulty()
        {
            difficultySteps = 0;
        }

        private bool IsSelectedLevelOfType(LevelType levelType)
        {
            Level level = SelectedLevel;
            return level != null && level.LevelType == levelType;
        }
    }
}
