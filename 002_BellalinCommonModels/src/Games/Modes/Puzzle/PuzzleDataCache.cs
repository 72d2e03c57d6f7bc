/*
 * Keeps up to six recently loaded puzzles in a fixed ring of slots, keyed by file index, bit
 * offset and an optional rubber-banding removal count. GetFromCache looks a key up and AddToCache
 * writes a new key into the next slot, overwriting the oldest entry once all six slots are filled.
 * Both methods find entries through the private linear search GetIndexOf.
 */
using System;

using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public sealed class PuzzleDataCache
    {
        private CachedPuzzleData[] cachedPuzzles;
        /// <summary>
        /// Slot that the next new entry is written to.
        /// </summary>
        private int nextCachedPosition;
        /// <summary>
        /// Count of slots ever written, at most six; searches stop here so that never-filled
        /// default slots cannot match a lookup for file 0, offset 0 and no removals.
        /// </summary>
        private int maxCachedPosition;

        public PuzzleDataCache()
        {
            // Capacity is fixed at six; the modulo in AddToCache wraps writes back to slot 0 after
            // slot 5.
            this.cachedPuzzles = new CachedPuzzleData[6];
        }
        //---------------------------------------------------------

        public bool GetFromCache(Int32 fileIndex, Int32 bitOffset, Int32? rubberBandingRemovals, out PuzzleData outData)
        {
            Int32 cachedIndex = -1;
            if (this.GetIndexOf(fileIndex, bitOffset, rubberBandingRemovals, out cachedIndex))
            {
                Trace.Log(Tracing.TraceLevel.Info, Tracing.TraceComponent.Resources, "Getting Puzzle{0}-{1}-{2} from cache", fileIndex, bitOffset, rubberBandingRemovals);
                outData = this.cachedPuzzles[cachedIndex].PuzzleData;
            }
            else
            {
                // On a miss the out value is a freshly constructed PuzzleData, and only the false
                // return tells the caller it is not cached data.
                outData = new PuzzleData();
            }

            return cachedIndex != -1;
        }
        //---------------------------------------------------------

        public void AddToCache(Int32 fileIndex, Int32 bitOffset, Int32? rubberBandingRemovals, ref PuzzleData inData)
        {
            Int32 cachedIndex = -1;
            // A key that is already present is left untouched, so adding a duplicate neither
            // refreshes its data nor moves it in the ring.
            if (!this.GetIndexOf(fileIndex, bitOffset, rubberBandingRemovals, out cachedIndex))
            {
                this.cachedPuzzles[this.nextCachedPosition].FileIndex = fileIndex;
                this.cachedPuzzles[this.nextCachedPosition].BitOffset = bitOffset;
                this.cachedPuzzles[this.nextCachedPosition].RubberBandingRemovals = rubberBandingRemovals;
                this.cachedPuzzles[this.nextCachedPosition].PuzzleData = inData;

                // Example: on a fresh cache the first add writes slot 0 and sets max and next to
                // 1; after the sixth add max is 6 and next wraps to 0, so the seventh add replaces
                // slot 0.
                this.maxCachedPosition = Math.Max(this.nextCachedPosition + 1, this.maxCachedPosition);
                this.nextCachedPosition = (this.nextCachedPosition + 1) % this.cachedPuzzles.Length;
                Trace.Log(Tracing.TraceLevel.Info, Tracing.TraceComponent.Resources, "Adding Puzzle{0}-{1}-{2} to cache", fileIndex, bitOffset, rubberBandingRemovals);
            }
        }
        //---------------------------------------------------------

        private Boolean GetIndexOf(Int32 fileIndex, Int32 bitOffset, Int32? rubberBandingRemovals, out Int32 index)
        {
            index = -1;
            for (Int32 i = 0; i < this.maxCachedPosition; ++i)
            {
                // The first slot matching all three key parts wins; the nullable comparison treats
                // two nulls as equal, so a null removal count only matches an entry stored with
                // null.
                if ( this.cachedPuzzles[i].FileIndex == fileIndex &&
                     this.cachedPuzzles[i].BitOffset == bitOffset && 
                     this.cachedPuzzles[i].RubberBandingRemovals == rubberBandingRemovals)
                {
                    index = i;
                    break;
                }
            }

            return index != -1;
        }
    }
}
