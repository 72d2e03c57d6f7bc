/*
 * Holds the layout of a five-column puzzle and, when asked, its list of removal columns. The data
 * comes either as ready arrays or decoded from a bit stream. The stream constructor reads in a
 * fixed order: each column's length and blocks in turn, then five flags for FloatingBlockersEven,
 * five for FloatingBlockersOdd, and finally the solution entries. Reading any part out of that
 * order shifts every later field. GetRubberBandingRemovals supplies the solution count that
 * constructor expects, or null to skip the solution, and the query methods only scan the stored
 * arrays.
 */
using System.Collections.Generic;
using CSharpUtils;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public struct PuzzleData
    {
        /// <summary>
        /// Fixes the column count for decoded puzzles. The stream carries five column records and
        /// five flags per floating-blocker array, with no count of its own.
        /// </summary>
        private const int NumberOfColumnsForPuzzles = 5;

        /// <summary>
        /// Stores the given arrays as they are, so the struct and the caller share the same array
        /// and list objects, and no lengths are checked. Chaining to this() lets the
        /// auto-properties be assigned inside a struct constructor.
        /// </summary>
        public PuzzleData(List<BlockType?>[] startingConfiguration, bool[] floatingBlockersEven, bool[] floatingBlockersOdd, int[] solution)
            : this()
        {
            this.StartingConfiguration = startingConfiguration;
            this.FloatingBlockersEven = floatingBlockersEven;
            this.FloatingBlockersOdd = floatingBlockersOdd;
            this.Solution = solution;
        }

        /// <summary>
        /// Decodes a puzzle from bitReader, moving it past every field read. rubberBandingRemovals
        /// gives how many solution entries follow the floating-blocker flags, because the stream
        /// does not store that count; it must match the data, and null means no solution is read
        /// and Solution stays null.
        /// </summary>
        public PuzzleData(BitReader bitReader, int? rubberBandingRemovals) : this()
        {
            this.StartingConfiguration = new List<BlockType?>[NumberOfColumnsForPuzzles];

            this.FloatingBlockersOdd = new bool[NumberOfColumnsForPuzzles];
            this.FloatingBlockersEven = new bool[NumberOfColumnsForPuzzles];
            this.Solution = null;

            bool hasWildcard = false;
            bool hasShotBlocker = false;

            bool hasFloatingBlocker = false;
            // Each column is read fully, length and then blocks, before the next one starts.
            for (int i = 0; i < NumberOfColumnsForPuzzles; ++i)
            {
                this.StartingConfiguration[i] = new List<BlockType?>();
                LoadColumn(bitReader, this.StartingConfiguration[i], ref hasWildcard, ref hasShotBlocker); // We basically ignore the wildcard/shot blocker information
            }

            // Ten flag bits follow the columns: one per column for the even array, then one per
            // column for the odd array.
            for (int i = 0; i < NumberOfColumnsForPuzzles; ++i)
            {
                bool evenBlocker = bitReader.ReadBit();
                this.FloatingBlockersEven[i] = evenBlocker;
                hasFloatingBlocker |= evenBlocker;
            }

            for (int i = 0; i < NumberOfColumnsForPuzzles; ++i)
            {
                bool oddBlocker = bitReader.ReadBit();
                this.FloatingBlockersOdd[i] = oddBlocker;
                hasFloatingBlocker |= oddBlocker;
            }

            if (rubberBandingRemovals != null)
            {
                int numberOfRemovals = rubberBandingRemovals.Value;

                this.Solution = new int[numberOfRemovals];

                for (int solutionIndex = 0; solutionIndex < numberOfRemovals; ++solutionIndex)
                {
                    // Each solution entry is a variable-length column index. A 2-bit value of 0, 1
                    // or 2 is the column itself, while 3 means one more bit picks column 3 (bit
                    // clear) or column 4 (bit set). For example, the value 3 followed by a set bit
                    // gives column 4 and uses three bits in all.
                    int solutionColumn = bitReader.ReadLSB(2);

                    if (solutionColumn < 3)
                    {
                        this.Solution[solutionIndex] = solutionColumn;
                    }
                    else
                    {
                        bool firstBit = bitReader.ReadBit();

                        if (firstBit)
                        {
                            this.Solution[solutionIndex] = 4;
                        }
                        else
                        {
                            this.Solution[solutionIndex] = 3;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One list per column; an entry is null where the block code fell outside the known range.
        /// </summary>
        public List<BlockType?>[] StartingConfiguration { get; private set; }
        public bool[] FloatingBlockersEven { get; private set; }
        public bool[] FloatingBlockersOdd { get; private set; }
        /// <summary>
        /// Column indices in removal order, each 0 to 4 when decoded; null when no removal count
        /// was given.
        /// </summary>
        public int[] Solution { get; private set; }

        /// <summary>
        /// Returns null when rubber banding is off, which makes the decoding constructor skip the
        /// solution. Otherwise it asks the settings for the removal count with
        /// RubberBandingType.None.
        /// </summary>
        public static int? GetRubberBandingRemovals(bool usesRubberBanding, ConfigurationModifierSettings configurationModifierSettings)
        {
            int? rubberBandingRemovals = null;

            if (usesRubberBanding)
            {
                rubberBandingRemovals = configurationModifierSettings.GetNumberOfBlocksToRemoveForRubberBanding(RubberBandingType.None);
            }

            return rubberBandingRemovals;
        }

        /// <summary>
        /// Counts, across all columns, the blocks whose type reports IsSmashable, skipping null
        /// entries. On a default-constructed struct StartingConfiguration is null, so reading its
        /// Length throws.
        /// </summary>
        public int GetNumberOfSmashableBlocks()
        {
            int numberOfSmashableBlocks = 0;

            for (int i = 0; i < this.StartingConfiguration.Length; ++i)
            {
                foreach (BlockType? blockType in this.StartingConfiguration[i])
                {
                    if (blockType != null && blockType.Value.IsSmashable())
                    {
                        numberOfSmashableBlocks++;
                    }
                }
            }

            return numberOfSmashableBlocks;
        }

        /// <summary>
        /// Checks the even array first and returns true at the first set flag in either array. It
        /// returns false only when both arrays are all clear.
        /// </summary>
        public bool HasFloatingBlocker()
        {
            for (int i = 0; i < this.FloatingBlockersEven.Length; ++i)
            {
                if (this.FloatingBlockersEven[i])
                {
                    return true;
                }
            }

            for (int i = 0; i < this.FloatingBlockersOdd.Length; ++i)
            {
                if (this.FloatingBlockersOdd[i])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads one column, where a flag bit picks the width of the length field. When the flag is
        /// set, the length is a 6-bit value (0 to 63); when clear, it is a 3-bit value plus 3, so a
        /// short column holds 3 to 10 blocks. For example, a clear flag followed by the value 2
        /// yields 5 blocks. Blocks are then appended in stream order, and the ref flags are raised
        /// when a wildcard or shot blocker appears.
        /// </summary>
        private void LoadColumn(BitReader bitReader, List<BlockType?> column, ref bool hasWildcard, ref bool hasShotBlocker)
        {
            bool shortLength = bitReader.ReadBit();

            int columnSize = shortLength ? 6 : 3;
            int numElementsInColumn = bitReader.ReadLSB(columnSize);

            if (columnSize == 3)
            {
                numElementsInColumn += 3;
            }

            for (int j = 0; j < numElementsInColumn; ++j)
            {
                BlockType? blockType = LoadBlockType(bitReader);
                column.Add(blockType);

                if (blockType == BlockType.Wildcard)
                {
                    hasWildcard = true;
                }
                else if (blockType == BlockType.ShotBlocker)
                {
                    hasShotBlocker = true;
                }
            }
        }

        /// <summary>
        /// Each block takes three bits. Values 0 to 6 map to a block type, and 7 falls to the
        /// default case and yields a null entry.
        /// </summary>
        private BlockType? LoadBlockType(BitReader bitReader)
        {
            int rank = bitReader.ReadLSB(3);

            switch (rank)
            {
                case 0: return BlockType.Red;
                case 1: return BlockType.Blue;
                case 2: return BlockType.Yellow;
                case 3: return BlockType.Green;
                case 4: return BlockType.Purple;
                case 5: return BlockType.Wildcard;
                case 6: return BlockType.ShotBlocker;
                default: return null;
            }
        }
    }
}
