namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// The arrow on a world's map that leads to the next or previous world, at a grid position.
    /// </summary>
    public sealed class WorldTransitionArrow
    {
        public WorldTransitionArrow(float column, float row)
        {
            this.Column = column;
            this.Row = row;
        }

        public float Column { get; private set; }

        public float Row { get; private set; }
    }
}
