/*
 * Rearranges the board for row shifting, where one row at a fixed offset above the topmost puzzle
 * segment divider is rotated one column sideways with wrap-around. OnNewInfinipuzzleSegmentExposed
 * labels blocks by their index relative to that row. ShiftColumns pads columns with null
 * placeholders so the shifting row lines up at one index, rotates that row, updates each moved
 * block's Column, then strips every null. GetRowShiftGuideYPosition reports where a guide for the
 * row should sit. The row offset is a static shared by all instances.
 */
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Boards
{
    public class RowShiftManager
    {
        private IBoard board;

        public RowShiftManager(IBoard board, int rowShiftIndex)
        {
            // The constructor overwrites the static offset, so the most recently constructed
            // manager sets it for every instance.
            RowShiftManager.StandardRowShiftIndex = rowShiftIndex;
            // Stays -1 until a ShiftColumns call with runLean false records the row index.
            this.RowShiftingIndex = -1;
            this.board = board;
        }

        public static int StandardRowShiftIndex { get; set; }

        public int RowShiftingIndex { get; private set; }

        /// <summary>
        /// Scans each column from its top index down and stops at a segment divider. The first
        /// row-shifting piece found is a candidate, and the one at the highest index wins, with
        /// ties keeping the earlier column. Returns that block's Y, or 0 when no column has one.
        /// Expects no null entries in the scanned range.
        /// </summary>
        public float GetRowShiftGuideYPosition()
        {
            IBlock blockToUse = null;
            int highestIndex = -1;
            for (int col = 0; col < this.board.Columns.Length; col++)
            {
                for (int block = this.board.Columns[col].Count - 1; block >= 0; block--)
                {
                    if (this.board.Columns[col][block].IsPuzzleSegmentDivider)
                    {
                        break;
                    }
                    if (this.board.Columns[col][block].RowShiftingType == RowShiftingType.RowShiftingPiece)
                    {
                        if (block <= highestIndex)
                        {
                            break;
                        }
                        highestIndex = block;
                        blockToUse = this.board.Columns[col][block];
                        break;
                    }
                }
            }

            if (blockToUse == null)
            {
                return 0f;
            }

            return blockToUse.Y;
        }

        internal void ShiftColumns(bool runLean, bool forInfinipuzzle, bool runInReverse, bool hasRemovedPuzzleSegmentDivider)
        {
            // Outside infinipuzzle mode, divider stays -1, which puts the shifting row at
            // StandardRowShiftIndex from the bottom. Otherwise divider is the topmost divider
            // index in the first column that has one.
            int divider = -1;
            if (forInfinipuzzle == true)
            {
                for (int k = 0; k < this.board.Columns.Length; k++)
                {
                    for (int i = this.board.Columns[k].Count - 1; i >= 0; i--)
                    {
                        if (this.board.Columns[k][i].IsPuzzleSegmentDivider == true)
                        {
                            divider = i;
                            break;
                        }
                    }
                    if (divider >= 0)
                    {
                        break;
                    }
                }
            }

            // Example: StandardRowShiftIndex 3 with a divider at index 5 gives rowIndex 9, and
            // with no divider it gives 3.
            int rowIndex = RowShiftManager.StandardRowShiftIndex + divider + 1;
            if (runLean == false)
            {
                this.RowShiftingIndex = rowIndex;
            }

            bool thereAreRowShiftingPieces = false;
            for (int j = 0; j < this.board.Columns.Length; j++)
            {
                for (int k = this.board.Columns[j].Count - 1; k > divider; k--)
                {
                    if (this.board.Columns[j][k].RowShiftingType == RowShiftingType.RowShiftingPiece)
                    {
                        thereAreRowShiftingPieces = true;
                        break;
                    }
                }
                if (thereAreRowShiftingPieces)
                {
                    break;
                }
            }

            // Nothing moves unless some column holds a row-shifting piece above the divider and no
            // divider has just been removed.
            if (thereAreRowShiftingPieces && !hasRemovedPuzzleSegmentDivider)
            {
                //find first RowShiftingPiece in each column
                for (int j = 0; j < this.board.Columns.Length; j++)
                {
                    int highestIndex = -1;
                    for (int k = this.board.Columns[j].Count - 1; k > divider; k--)
                    {
                        if (this.board.Columns[j][k].RowShiftingType == RowShiftingType.RowShiftingPiece)
                        {
                            highestIndex = k;
                            break;
                        }
                    }
                    // A column without a shifting piece gets null placeholders so that index
                    // rowIndex exists. They are inserted before its first NotRowShifting block
                    // above the divider, or appended if there is none. Example: rowIndex 9 and
                    // Count 7 append 3 nulls, making index 9 valid.
                    if (highestIndex == -1)
                    {
                        int tempDivider = -1;
                        for (int k = divider + 1; k < this.board.Columns[j].Count; k++)
                        {
                            if (this.board.Columns[j][k].RowShiftingType == RowShiftingType.NotRowShifting)
                            {
                                tempDivider = k;
                                break;
                            }
                        }
                        if (tempDivider != -1)
                        {
                            int blocksNeeded = rowIndex - tempDivider + 1;
                            for (int i = blocksNeeded; i > 0; i--)
                            {
                                this.board.Columns[j].Insert(tempDivider, null);
                            }
                        }
                        else
                        {
                            int blocksNeeded = rowIndex - this.board.Columns[j].Count + 1;
                            for (int i = blocksNeeded; i > 0; i--)
                            {
                                this.board.Columns[j].Add(null);
                            }
                        }
                    }
                    else
                    {
                        // A column with a shifting piece counts the run of AboveRowShiftingPiece
                        // blocks just above the divider. It then inserts StandardRowShiftIndex
                        // minus that count nulls under the piece, lifting it to rowIndex. Example:
                        // no divider, one such block at 0, the piece at 1 and an offset of 3 give
                        // two nulls, putting the piece at 3.
                        int distanceFromDivider = 0;
                        for (int i = divider + 1; i < this.board.Columns[j].Count; i++)
                        {
                            if (this.board.Columns[j][i].RowShiftingType != RowShiftingType.AboveRowShiftingPiece)
                            {
                                break;
                            }
                            distanceFromDivider++;
                        }
                        int blocksToAdd = RowShiftManager.StandardRowShiftIndex - distanceFromDivider;
                        for (int i = blocksToAdd; i > 0; i--)
                        {
                            this.board.Columns[j].Insert(highestIndex, null);
                        }
                    }
                }

                // Reverse runs the swaps left to right, so each cell of the row moves one column
                // left and column 0's entry wraps to the last column. Forward runs them right to
                // left, so each moves one column right and the last wraps to column 0. Example:
                // forward turns a,b,c,d into d,a,b,c.
                if (runInReverse)
                {
                    for (int columnToMoveFrom = 0; columnToMoveFrom < this.board.Columns.Length - 1; columnToMoveFrom++)
                    {
                        IBlock temp = this.board.Columns[columnToMoveFrom][rowIndex];
                        this.board.Columns[columnToMoveFrom][rowIndex] = this.board.Columns[columnToMoveFrom + 1][rowIndex];
                        this.board.Columns[columnToMoveFrom + 1][rowIndex] = temp;
                    }
                    // In both directions, only real blocks get their Column updated to match the
                    // cell they landed in, and placeholders are skipped.
                    for (int columnToMoveFrom = 0; columnToMoveFrom < this.board.Columns.Length; columnToMoveFrom++)
                    {
                        if(this.board.Columns[columnToMoveFrom][rowIndex] != null)
                            RowShiftManager.UpdateColumnValue(this.board.Columns[columnToMoveFrom][rowIndex], this.board.NumberOfColumns, false);
                    }
                }
                else
                {
                    for (int columnToMoveFrom = this.board.Columns.Length - 2; columnToMoveFrom >= 0; columnToMoveFrom--)
                    {
                        IBlock temp = this.board.Columns[columnToMoveFrom][rowIndex];
                        this.board.Columns[columnToMoveFrom][rowIndex] = this.board.Columns[columnToMoveFrom + 1][rowIndex];
                        this.board.Columns[columnToMoveFrom + 1][rowIndex] = temp;
                    }
                    for (int columnToMoveFrom = 0; columnToMoveFrom < this.board.Columns.Length; columnToMoveFrom++)
                    {
                        if (this.board.Columns[columnToMoveFrom][rowIndex] != null)
                            RowShiftManager.UpdateColumnValue(this.board.Columns[columnToMoveFrom][rowIndex], this.board.NumberOfColumns, true);
                    }

                }
                // Removing every null restores compact columns, including any placeholder rotated
                // into the shifting row. Walking backwards keeps RemoveAt from skipping entries.
                for (int k = 0; k < this.board.Columns.Length; k++)
                {
                    for (int j = this.board.Columns[k].Count - 1; j >= 0; j--)
                    {
                        if (this.board.Columns[k][j] == null)
                        {
                            this.board.Columns[k].RemoveAt(j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses only column 0 to find the topmost divider, then labels every block above it by
        /// index. Blocks before rowIndex become AboveRowShiftingPiece, the one at rowIndex becomes
        /// RowShiftingPiece, and those beyond it become BelowRowShiftingPiece. Expects no null
        /// entries.
        /// </summary>
        internal void OnNewInfinipuzzleSegmentExposed()
        {
            int divider = -1;
            for (int i = this.board.Columns[0].Count - 1; i >= 0; i--)
            {
                if (this.board.Columns[0][i].IsPuzzleSegmentDivider == true)
                {
                    divider = i;
                    break;
                }
            }
            int rowIndex = RowShiftManager.StandardRowShiftIndex + divider + 1;

            for (int j = 0; j < this.board.Columns.Length; j++)
            {
                for (int k = divider + 1; k < this.board.Columns[j].Count; k++)
                {
                    if (k < rowIndex)
                    {
                        this.board.Columns[j][k].RowShiftingType = RowShiftingType.AboveRowShiftingPiece;
                    }
                    else if (k == rowIndex)
                    {
                        this.board.Columns[j][k].RowShiftingType = RowShiftingType.RowShiftingPiece;
                    }
                    else
                    {
                        this.board.Columns[j][k].RowShiftingType = RowShiftingType.BelowRowShiftingPiece;
                    }
                }
            }
        }

        /// <summary>
        /// A wrapping move leaves StaggeredOffset unchanged, while every other one-column move
        /// flips it. Example: with 4 columns, a forward shift takes column 3 to 0 without a flip
        /// and column 1 to 2 with one.
        /// </summary>
        private static void UpdateColumnValue(IBlock block, int numberOfTotalColumns, bool forwardShift)
        {
            if (forwardShift)
            {
                if (block.Column == numberOfTotalColumns - 1)
                {
                    block.Column = 0;

                }
                else
                {
                    block.Column = block.Column + 1;
                    block.StaggeredOffset = !block.StaggeredOffset;
                }
            }
            else
            {
                if (block.Column == 0)
                {
                    block.Column = numberOfTotalColumns - 1;

                }
                else
                {
                    block.Column = block.Column - 1;
                    block.StaggeredOffset = !block.StaggeredOffset;
                }
            }
        }
    }
}
