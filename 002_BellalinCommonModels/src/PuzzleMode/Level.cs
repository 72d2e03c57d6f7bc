using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// One stop on a world's map: its id (world number * 100 + path index), grid cell, type and
    /// the cutscenes that play around it.
    /// </summary>
    public sealed class Level
    {
        public Level(int id, int column, int row, LevelType levelType, params Cutscene[] cutscenes)
        {
            this.Id = id;
            this.Column = column;
            this.Row = row;
            this.LevelType = levelType;
            this.Cutscenes = cutscenes;
        }

        public int Id { get; private set; }

        public int Column { get; private set; }

        public int Row { get; private set; }

        public Vector2 Position
        {
            get { return new Vector2(this.Column, this.Row); }
        }

        public LevelType LevelType { get; private set; }

        public Cutscene[] Cutscenes { get; internal set; }

        /// <summary>
        /// Set while the level waits for the avatar's hop after it was cleared.
        /// </summary>
        public bool IsPendingHop { get; set; }

        public int TimesSquashed { get; set; }
    }
}
