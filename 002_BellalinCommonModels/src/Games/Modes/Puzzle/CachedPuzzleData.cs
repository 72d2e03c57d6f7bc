using System;

namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    /// <summary>
    /// One entry of PuzzleDataCache: where a puzzle was read from and what was read.
    /// </summary>
    public struct CachedPuzzleData
    {
        public Int32 FileIndex;
        public Int32 BitOffset;
        public Int32? RubberBandingRemovals;
        public PuzzleData PuzzleData;
    }
}
