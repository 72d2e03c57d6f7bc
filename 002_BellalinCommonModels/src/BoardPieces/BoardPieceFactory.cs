/*
 * Produces the block layouts and pieces for a round: the starting board as per-column lists, each
 * new row of pooled block pieces, extra blocks slid under an existing stack, puzzle rows, and
 * ships. NewBoard creates one seeded System.Random, and CreateStartingBoard calls NewBoard.
 * CreateRow, GetSolvableConfiguration and AddAdditionalBlocks without a seed all draw from that
 * Random, so they need it to exist first, and any change to the number or order of draws changes
 * what a given seed produces. Puzzle rows pass through one queue of nullable block types, filled
 * by CreateStartingBoardFromPuzzleData and CreateNextPuzzleSegment, and each
 * CreateNextPuzzleSegment call takes one row of numberOfColumns cells from it. Two counters shared
 * by CreateRow and its helpers switch between a phase that allows shot blockers and a phase that
 * allows purple blocks.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Board piece factory. Piece factories create board pieces.
    /// </summary>
    internal class BoardPieceFactory : IBoardPieceFactory
    {
        /// <summary>
        /// Order matters here. GetSolvableConfiguration uses the first numberOfColors entries in
        /// this order. AddAdditionalBlocks draws an index below Length - 1, so the last entry,
        /// Wildcard, is never picked there.
        /// </summary>
        private static readonly BlockType[] BlockTypes = new[]
            {
                BlockType.Red, BlockType.Yellow, BlockType.Blue, BlockType.Green,
                BlockType.Purple, BlockType.Gray, BlockType.Wildcard
            };

        /// <summary>
        /// Random number generator. For board sim, we use a Random generator.
        /// We maintain the same random number generator throughout an entire round.
        /// </summary>
        private int randomSeed;
        /// <summary>
        /// Null until NewBoard runs. It is rebuilt from randomSeed on every NewBoard call, so a
        /// repeat round replays the same draws as long as the calls consume them in the same order.
        /// </summary>
        private System.Random random;

        /// <summary>
        /// Scratch flags, one per column, reset for each wildcard placement in CreateRow to mark
        /// columns that already hold a live ShotBlocker or Wildcard. It has seven entries, so the
        /// column indexes it can flag are 0 to 6.
        /// </summary>
        private bool[] tempColumnTrackingArray = new bool[7];
        private readonly IRandomHelperFactory randomHelperFactory;
        private readonly IPlayer player;
        private readonly ISoundPlayer soundPlayer;
        private readonly ISettings settings;
        private readonly IBlockTypeGenerator blockTypeGenerator;

        // The following are used to track when to add purple blocks in Marathon mode.
        private int marathonModeShotBlockersToAdd;
        /// <summary>
        /// Counts down as purples are placed, and while it is zero or below CreateRow places no
        /// purple blocks. CreateStartingBoard sets it to 0 and the shot blocker counter to 3, and
        /// each counter reaching zero refills the other to 3.
        /// </summary>
        private int marathonModePurplesToAdd;

        /// <summary>
        /// Pending puzzle cells, row after row, each row numberOfColumns entries from left to
        /// right, with null for an empty cell. The front row is the next one handed out.
        /// </summary>
        private Queue<BlockType?> puzzleSegmentQueue;
        /// <summary>
        /// The four base colors a Marathon wildcard can match. CreateRow shuffles this list in
        /// place and keeps its first few entries, so the order changes between calls.
        /// </summary>
        private List<BlockType> marathonColorsForWildcards;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="player">Player object.</param>
        /// <param name="randomHelperFactory">Random helper factory.</param>
        /// <param name="soundPlayer">Sound player.</param>
        /// <param name="settings">Settings.</param>
        /// <param name="blockTypeGenerator">The block type generator to use.</param>
        public BoardPieceFactory(
            IPlayer player,
            IRandomHelperFactory randomHelperFactory,
            ISoundPlayer soundPlayer,
            ISettings settings,
            IBlockTypeGenerator blockTypeGenerator)
        {
            // Falls back to a default factory when none is passed, so NewBoard still has a source
            // of seeds.
            this.randomHelperFactory = randomHelperFactory ?? new RandomHelperFactory();
            this.player = player;
            this.soundPlayer = soundPlayer;
            this.settings = settings;
            this.blockTypeGenerator = blockTypeGenerator;
            this.puzzleSegmentQueue = new Queue<BlockType?>();
            this.marathonColorsForWildcards = new List<BlockType>();
            marathonColorsForWildcards.Add(BlockType.Red);
            marathonColorsForWildcards.Add(BlockType.Yellow);
            marathonColorsForWildcards.Add(BlockType.Blue);
            marathonColorsForWildcards.Add(BlockType.Green);
        }

        private BoardPieceFactorySettings BoardPieceFactorySettings
        {
            get
            {
                return settings.BoardPieceFactorySettings;
            }
        }

        /// <summary>
        /// Creates the starting boards
        /// </summary>
        /// <param name="numberOfColumns">Number of columns.</param>
        /// <param name="startingNumberOfColors">Number of colors to use.</param>
        /// <param name="startingNumberOfRows">Number of rows.</param>
        /// <returns>The starting board, one list per column.</returns>
        public List<BlockType?>[] CreateStartingBoard(int numberOfColumns, int startingNumberOfColors, int startingNumberOfRows)
        {
            // One list per column. Index 0 of each list is row 0 of the generated layout.
            List<BlockType?>[] startingBoard = new List<BlockType?>[numberOfColumns];
            for (int i = 0; i < startingBoard.Length; i++)
            {
                startingBoard[i] = new List<BlockType?>();
            }

            // Starts each board in the shot blocker phase: three shot blockers must be placed
            // before the purple counter is refilled and purples become possible.
            marathonModeShotBlockersToAdd = 3;
            marathonModePurplesToAdd = 0;

            // Takes a fresh seed and clears queued puzzle rows before GetSolvableConfiguration
            // draws from the new Random.
            NewBoard(false);

            BlockType[] solvableConfiguration = GetSolvableConfiguration(numberOfColumns, startingNumberOfRows, startingNumberOfColors);

            for (int row = 0; row < startingNumberOfRows; ++row)
            {
                for (int col = 0; col < numberOfColumns; ++col)
                {
                    // The configuration is row-major, so with 7 columns the cell at row 1, column
                    // 2 is index 1 * 7 + 2 = 9.
                    startingBoard[col].Add(solvableConfiguration[(row * numberOfColumns) + col]);
                }
            }

            return startingBoard;
        }

        /// <summary>
        /// Creates the next puzzle segment.
        /// </summary>
        /// <param name="numberOfColumns">Number of columns.</param>
        public List<BlockType?> CreateNextPuzzleSegment(IPuzzleModeFactory puzzleModeFactory,
            PuzzleSettings puzzleSettings, 
            ConfigurationModifierSettings configurationModifierSettings,
            int numberOfColumns, bool isBoardEmpty, bool repopulateIfNeeded, ref byte maskForAllBlocksInFullSegment)
        {
            // With rows still queued, nothing new is added. The loop walks the whole queue once,
            // re-enqueuing each entry so the order is unchanged, and ORs in the collision mask of
            // every smashable block. The mask therefore covers every queued row, not only the row
            // returned.
            if (ContainsPendingPuzzleRows())
            {
                var queueSize = this.puzzleSegmentQueue.Count;
                
                for (int i = 0; i < queueSize; ++i)
                {
                    var block = this.puzzleSegmentQueue.Dequeue();

                    if (block.HasValue && block.Value.IsSmashable())
                    { 
                        maskForAllBlocksInFullSegment |= block.Value.GetCollisionMask();
                    }
                    
                    this.puzzleSegmentQueue.Enqueue(block);
                }                
            }
            else if (repopulateIfNeeded)
            {
                // When blocks remain on the board, a row of ShotBlockers is queued ahead of the
                // new puzzle so that it is handed out first and separates the two segments.
                if (!isBoardEmpty)
                {
                    for (int i = 0; i < numberOfColumns; ++i)
                    {
                        this.puzzleSegmentQueue.Enqueue(BlockType.ShotBlocker);
                    }
                }

                // Raised before the next puzzle is requested from the factory.
                puzzleSettings.IncrementPuzzleDifficulty();
                
                var puzzleData = GetNewInfinipuzzleSegment(puzzleModeFactory, puzzleSettings, configurationModifierSettings, numberOfColumns);

                // An empty configuration returns an empty row. A ShotBlocker row queued just above
                // stays in the queue for the next call.
                if (puzzleData.StartingConfiguration.Length == 0)
                {
                    Trace.Log(
                        TraceLevel.Warning,
                        TraceComponent.Board,
                        "No starting configuration found. Puzzle id: {0}. Puzzle format: {1}. World background: {2}. Selected level index: {3}",
                        puzzleSettings.PuzzleId,
                        puzzleSettings.PuzzleFormat,
                        puzzleSettings.SelectedWorld.Background,
                        puzzleSettings.SelectedLevelIndex);
                    return new List<BlockType?>();
                }

                // Columns can differ in height, and the tallest one sets how many rows are queued.
                int numberOfRows = 0;
                for (int y = 0; y < puzzleData.StartingConfiguration.Length; ++y)
                {
                    numberOfRows = Math.Max(numberOfRows, puzzleData.StartingConfiguration[y].Count);
                }

                // Build the segment by iterating through the puzzle configuration arrays (each array is an array of columns)
                for (int i = numberOfRows - 1; i >= 0; --i)
                {
                    // Rows go into the queue from the highest index down to 0, each visiting the
                    // columns left to right, so a tallest column of 4 queues rows 3, 2, 1, 0.
                    // Keeping rows aligned depends on StartingConfiguration having numberOfColumns
                    // entries, because exactly that many are dequeued per call.
                    for (int y = 0; y < puzzleData.StartingConfiguration.Length; ++y)
                    {
                        var startingConfiguration = puzzleData.StartingConfiguration[y];
                        // A column too short for this row leaves its cell empty.
                        var blockToAdd = i < startingConfiguration.Count ? startingConfiguration[i] : null;
                        this.puzzleSegmentQueue.Enqueue(blockToAdd);

                        if (blockToAdd.HasValue)
                        {
                            if (blockToAdd.Value.IsSmashable())
                            {
                                maskForAllBlocksInFullSegment |= blockToAdd.Value.GetCollisionMask();
                            }
                        }
                    }
                }    
            }
            else
            {
                // With nothing pending and no repopulation, the row handed out is all
                // ShotBlockers.
                for (int i = 0; i < numberOfColumns; ++i)
                {
                    this.puzzleSegmentQueue.Enqueue(BlockType.ShotBlocker);
                }
            }
            
            List<BlockType?> returnedList = new List<BlockType?>();
            
            // Hands out exactly numberOfColumns entries from the front. Queue.Dequeue throws
            // InvalidOperationException if fewer are queued.
            for (int i = 0; i < numberOfColumns; ++i)
            {
                returnedList.Add(this.puzzleSegmentQueue.Dequeue());
            }

            return returnedList;
        }
        
        /// <summary>
        /// Checks if there are pending rows, which is determined based on whether or not there
        /// are rows in the puzzleSegmentQueue.
        /// </summary>
        /// <returns>TRUE if there are pending rows, false otherwise.</returns>
        public bool ContainsPendingPuzzleRows()
        {
            // Any queued entry counts, including a ShotBlocker separator row.
            return this.puzzleSegmentQueue.Count != 0;
        }

        /// <summary>
        /// Creates the starting board from puzzle data.
        /// </summary>
        /// <param name="puzzleData">Puzzle data.</param>
        /// <param name="startingNumberOfRows">Starting number of rows.</param>
        /// <returns>Starting board.</returns>
        public List<BlockType?>[] CreateStartingBoardFromPuzzleData(PuzzleData puzzleData, int startingNumberOfRows, ref int[] solution)
        {
            // One list per puzzle column. maxRow records the tallest column before truncation.
            List<BlockType?>[] startingBoard = new List<BlockType?>[puzzleData.StartingConfiguration.Length];
            int maxRow = 0;

            for (int i = 0; i < startingBoard.Length; i++)
            {
                if (puzzleData.StartingConfiguration[i].Count > maxRow)
                {
                    maxRow = puzzleData.StartingConfiguration[i].Count;
                }

                startingBoard[i] = new List<BlockType?>();
                int j = 0;

                foreach (BlockType? value in puzzleData.StartingConfiguration[i])
                {
                    // Only the first startingNumberOfRows blocks of each column go on the starting
                    // board, and the rest are queued below.
                    if (j >= startingNumberOfRows)
                    {
                        break;
                    }

                    startingBoard[i].Add(value);
                    j++;
                }
            }

            // Cleared before refilling so that leftover rows from an earlier puzzle are not handed
            // out.
            this.puzzleSegmentQueue.Clear();

            // Example: startingNumberOfRows 5 and a tallest column of 8 queue a ShotBlocker row,
            // then rows 7, 6 and 5, which CreateNextPuzzleSegment hands out in that order.
            if (maxRow > startingNumberOfRows)
            {
                // Add black "wash" blocks to indicate new segment.
                for (int i = 0; i < startingBoard.Length; i++)
                {
                    this.puzzleSegmentQueue.Enqueue(BlockType.ShotBlocker);
                }

                // Queues rows from the bottom of the puzzle up to row startingNumberOfRows; a column
                // too short to supply a row leaves its cell empty.
                for (int row = maxRow - 1; row >= startingNumberOfRows; --row)
                {
                    for (int col = 0; col < startingBoard.Length; ++col)
                    {
                        // No more blocks to be added in this column
                        if (row < puzzleData.StartingConfiguration[col].Count)
                            this.puzzleSegmentQueue.Enqueue(puzzleData.StartingConfiguration[col][row]);
                        else
                            this.puzzleSegmentQueue.Enqueue(null);
                    }
                }
            }

            // The solution is returned through the ref parameter, replacing the caller's array
            // reference.
            solution = puzzleData.Solution;
            return startingBoard;
        }

        /// <summary>
        /// Factory method to create an IShip.
        /// </summary>
        /// <param name="pieces">The board.</param>
        /// <param name="column">The ship's initial column within the view.</param>
        /// <param name="row">The ship's initial row within the view.</param>
        /// <param name="characterIndex">The character index for the ship.</param>
        /// <param name="isThumbnail">Places the ship drawing into the thumbnail render thread, bypassing the queue.</param>
        /// <returns>The new ship.</returns>
        public IShip CreateShip(IBoard pieces, int column, int row, int characterIndex, bool isThumbnail)
        {
            // Each ship gets its own MissileFactory for this board. The flag passed after
            // characterIndex is true only when MatchModeSettings.DisplayStat has no value.
            return new Ship(player, settings, soundPlayer,
                column, row, pieces, pieces.ParticleContainer,
                new MissileFactory(settings, pieces, soundPlayer), characterIndex,
                !settings.MatchModeSettings.DisplayStat.HasValue, isThumbnail);
        }

        /// <summary>
        /// Factory method to create a row of IBlocks.
        /// </summary>
        /// <param name="board">Board.</param>
        /// <param name="isThumbnail">If true, the blocks are drawn into a static thumbnail image (used for End of Round Replay)</param>
        /// <param name="rubberBanding">Rubber banding type to use for level.</param>
        /// <returns>The row of new blocks.</returns>
        public List<IBoardPiece> CreateRow(IBoard board, int numberOfColumns,
            int rowsAdded, int startRow, bool isThumbnail, RubberBandingType rubberBanding)
        {
            List<IBoardPiece> row = new List<IBoardPiece>();

            // Both decisions are made once per row, before any column is filled.
            // AllowShotBlockerPiece reads the shot blocker counter, which this row may then
            // change.
            bool allowWildcard = AllowWildcard(board, rowsAdded, rubberBanding);
            bool allowShotBlockerPiece = AllowShotBlockerPiece(board, rowsAdded, rubberBanding);

            int wildcardColumn = 0;
            int shotBlockerColumn = 0;
        
            if (allowWildcard)
            {
                // Draws a wildcard column at most 20 times, retrying while the drawn column is
                // flagged. If every draw lands on a flagged column, the last draw is used anyway.
                int tries = 20;
                
                for (int i = 0; i < tempColumnTrackingArray.Length; ++i)
                {
                    tempColumnTrackingArray[i] = false;
                }

                // Flags columns holding an active, alive ShotBlocker or Wildcard so the wildcard
                // favors another column.
                foreach (var boardPiece in board.Pieces)
                {
                    if (boardPiece.PieceType == PieceType.Block && boardPiece.IsActive && boardPiece.IsAlive)
                    {
                        var block = boardPiece as IBlock;

                        if (block.BlockType == BlockType.ShotBlocker || block.BlockType == BlockType.Wildcard)
                        {
                            tempColumnTrackingArray[boardPiece.Column] = true;
                        }
                    }
                }
                
                do
                {
                    wildcardColumn = random.Next(numberOfColumns);
                }
                while (--tries > 0 && tempColumnTrackingArray[wildcardColumn] == true);
            }

            // Drawn independently of the wildcard column. If both land on the same column, the
            // wildcard wins, no shot blocker goes into this row, and the shot blocker counter
            // stays unchanged.
            if (allowShotBlockerPiece)
            {
                shotBlockerColumn = random.Next(numberOfColumns);
            }

            for (int column = 0; column < numberOfColumns; ++column)
            {
                if (allowWildcard && column == wildcardColumn)
                {
                    if (settings.MatchModeSettings.ModeType == ModeType.Marathon)
                    {
                        // Marathon wildcards match fewer colors as the round goes on: 4 below 20
                        // rows added, 3 below 40, then 2. Example: at 25 rows added, the mask is
                        // built from the first three colors of the freshly shuffled list.
                        var numberOfColors = rowsAdded < 20 ? 4 : rowsAdded < 40 ? 3 : 2;
                        RandomHelperExtensions.Shuffle(this.random, marathonColorsForWildcards);

                        var collisionMask = (byte)0;
                        for (int i = 0; i < numberOfColors; i++)
                        {
                            collisionMask |= marathonColorsForWildcards[i].GetCollisionMask();
                        }

                        row.Add(CreateBlock(board, column, startRow, BlockType.Wildcard, collisionMask, isThumbnail));

                    }
                    else
                    {
                        row.Add(CreateBlock(board, column, startRow, BlockType.Wildcard, isThumbnail));
                    }

                    // AllowWildcard measures its gap from this value, so the next wildcard waits
                    // the required number of rows from here.
                    board.RowAddsSinceLastWildcard = rowsAdded;
                    continue;
                }
                else if (allowShotBlockerPiece && column == shotBlockerColumn)
                {
                    row.Add(CreateBlock(board, column, startRow, BlockType.ShotBlocker, isThumbnail));
                    // Counting this shot blocker may end the shot blocker phase and open three
                    // purple slots.
                    DecrementMarathonShotBlockerCounter();
                    continue;
                }

                var blockTypeDecided = false;
                var shouldCreateTinyMarthaBlock = false;

                // Purples are considered only in rows without a shot blocker, and only once
                // rowsAdded reaches RandomPurpleBlockSpawnMinRowsAdded.
                if (!allowShotBlockerPiece)
                {
                    // Add a purple block?
                    if (rowsAdded >= settings.MatchModeSettings.RandomPurpleBlockSpawnMinRowsAdded)
                    {
                        // Finds the smallest Row among active, alive ShotBlockers. It stays 100
                        // when there are none.
                        var lowestShotBlockerRow = 100;
                        for (int i = 0; i < board.Pieces.Count; ++i)
                        {
                            if (board.Pieces[i].PieceType == PieceType.Block && 
                                board.Pieces[i].IsActive && 
                                board.Pieces[i].IsAlive &&
                                (board.Pieces[i] as IBlock).BlockType == BlockType.ShotBlocker &&
                                board.Pieces[i].Row < lowestShotBlockerRow)
                            {
                                lowestShotBlockerRow = board.Pieces[i].Row;
                            }
                        }

                        // shouldCreateTinyMarthaBlock shuts off both purple paths below. It is set
                        // when a live ShotBlocker sits at row 0 or below, or when the purple
                        // counter is spent. That counter is checked in every mode, so it gates
                        // purples outside Marathon too.
                        if (lowestShotBlockerRow <= 0 ||
                            marathonModePurplesToAdd <= 0)
                        {
                            shouldCreateTinyMarthaBlock = true;
                        }

                        // The column must also pass the HasAliveBlockTypeInColumn checks for
                        // Purple with 6, ShotBlocker with 4 and Wildcard with 3.
                        if (!shouldCreateTinyMarthaBlock &&
                            !board.HasAliveBlockTypeInColumn(BlockType.Purple, column, 6, false) &&
                            !board.HasAliveBlockTypeInColumn(BlockType.ShotBlocker, column, 4, false) &&
                            !board.HasAliveBlockTypeInColumn(BlockType.Wildcard, column, 3, false))
                        {
                            // Counts live purples on the board plus any already added to this row.
                            int numberOfPurplesThatCouldBeAdded = board.GetAliveBlockCount(BlockType.Purple);
                            for (int i = 0; i < row.Count; ++i)
                            {
                                if (row[i].PieceType == PieceType.Block && (row[i] as IBlock).BlockType == BlockType.Purple)
                                {
                                    ++numberOfPurplesThatCouldBeAdded;
                                }
                            }

                            // Places a purple with probability 0.33, and only when that count is
                            // not a multiple of 3: counts of 4 or 5 allow it, 3 or 6 do not.
                            // NextDouble is drawn only when the count test passes, which affects
                            // how a seed is replayed.
                            if (numberOfPurplesThatCouldBeAdded % 3 != 0 && random.NextDouble() < 0.33f)
                            {
                                row.Add(CreateBlock(board, column, startRow, BlockType.Purple, isThumbnail));
                                blockTypeDecided = true;
                                DecrementMarathonPurpleCounter();
                            }
                        }
                    }
                }

                if (!blockTypeDecided)
                {
                    // Second purple path, reached only when the first placed nothing: a chance of
                    // RandomPurpleBlockSpawnProbability under the same column checks.
                    if (!shouldCreateTinyMarthaBlock && 
                        !allowShotBlockerPiece &&
                        rowsAdded >= settings.MatchModeSettings.RandomPurpleBlockSpawnMinRowsAdded &&
                        random.NextDouble() < settings.MatchModeSettings.RandomPurpleBlockSpawnProbability &&
                        !board.HasAliveBlockTypeInColumn(BlockType.Purple, column, 6, false) &&
                        !board.HasAliveBlockTypeInColumn(BlockType.ShotBlocker, column, 4, false) &&
                        !board.HasAliveBlockTypeInColumn(BlockType.Wildcard, column, 3, false))
                    {
                        row.Add(CreateBlock(board, column, startRow, BlockType.Purple, isThumbnail));
                        DecrementMarathonPurpleCounter();
                    }
                    else
                    {
                        BlockType randomType = BlockType.Red;

                        // Try a few times to get a random color.
                        int tryNewColorTries = 2 + random.Next(2);
                        // Makes 2 or 3 attempts. A draw is kept at once when
                        // HasAliveBlockTypeInColumn with 1 returns true or with 2 returns false.
                        // Otherwise the loop redraws, and the last draw is used when every attempt
                        // fails those tests.
                        for (int tries = 0; tries < tryNewColorTries; ++tries)
                        {
                            randomType = blockTypeGenerator.GetNextBlockType(settings, random, rowsAdded, rubberBanding);

                            if (board.HasAliveBlockTypeInColumn(randomType, column, 1, true) == true ||
                                board.HasAliveBlockTypeInColumn(randomType, column, 2, true) == false)
                            {
                                break;
                            }
                        }

                        row.Add(CreateBlock(board, column, startRow, randomType, isThumbnail));
                    }
                }
            }

            return row;
        }

        /// <summary>
        /// New board. Initalizes the random number generator. This is
        /// called once per round.
        /// </summary>
        /// <param name="repeatRound">True if this is a repeat round (e.g., use the same random seed)</param>
        public void NewBoard(bool repeatRound)
        {
            // Reset the puzzle segment queue.
            this.puzzleSegmentQueue.Clear();

            // A repeat round keeps the previous seed, so rebuilding Random from it replays the
            // same sequence.
            if (!repeatRound)
            {
                randomSeed = randomHelperFactory.GetNewRandomSeed();
            }
            random = RandomHelper.GetRandomFromSeed(randomSeed);
        }

        /// <summary>
        /// Adds additional blocks, if required, to the row being added.
        /// </summary>
        /// <param name="originalCollection">Existing blocks that will be pushed if required.</param>
        /// <param name="numberOfBlocks">Number of new random blocks to add to the bottom row of the blocks</param>
        /// <param name="numberOfColumns">Number of board columns</param>
        /// <param name="randomSeed">Random seed to use for generating the new blocks.</param>
        /// <returns>The updated blocks.</returns>
        public List<BlockType?> AddAdditionalBlocks(IEnumerable<BlockType?> originalCollection, int numberOfBlocks, int? randomSeed, int numberOfColumns)
        {
            var updatedCollection = new List<BlockType?>();
            // With a seed, a separate Random is made and this.random is not touched, so the result
            // depends only on the seed and the inputs. Without one, the round's shared sequence
            // advances.
            var random = randomSeed.HasValue ? RandomHelper.GetRandomFromSeed(randomSeed.Value) : this.random;

            var i = 0;
            // Row-major grid of NumberOfRows rows. originalCollection must supply at most
            // NumberOfRows * numberOfColumns entries, in row-major order.
            var tempCollection = new BlockType?[settings.MatchModeSettings.NumberOfRows * numberOfColumns];
            foreach (var block in originalCollection)
            {
                tempCollection[i++] = block;
            }

            // Starts as the number of filled cells per column and grows as new blocks are stacked.
            // height is the largest starting count.
            var hiestIndexInColumn = new int[numberOfColumns];
            int height = 0; //tall stack

            // Find out the highest row index of any column for push!
            for (int r = 0; r < settings.MatchModeSettings.NumberOfRows; r++)
            {
                for (int c = 0; c < numberOfColumns; c++)
                {
                    if (tempCollection[r * numberOfColumns + c].HasValue)
                    {
                        hiestIndexInColumn[c]++;
                        height = Math.Max(height, hiestIndexInColumn[c]);
                    }
                }
            }

            // Example: 10 rows and a tallest column of 4 give push 6, so rows 0 to 3 are copied to
            // rows 6 to 9 and cleared, moving the stack to the highest row indexes.
            var push = settings.MatchModeSettings.NumberOfRows - height;

            // Push the rows up if there is an opening at the bottom
            if (push > 0)
            {
                for (int r = settings.MatchModeSettings.NumberOfRows - push - 1; r >= 0; r--)
                {
                    for (int c = 0; c < numberOfColumns; c++)
                    {
                        tempCollection[(r + push) * numberOfColumns + c] = tempCollection[r * numberOfColumns + c];
                        tempCollection[r * numberOfColumns + c] = null;
                    }
                }
            }

            // Blocks are added in groups of three of one type, Math.Ceiling(numberOfBlocks / 3f)
            // groups in all, so numberOfBlocks 4 gives 2 groups and 6 blocks.
            for (int i2 = 0, n = (int)Math.Ceiling(numberOfBlocks / 3f); i2 < n; i2++)
            {
                var type = BlockTypes[random.Next(BlockTypes.Length - 1)]; // everything but Wildcard
                var numberOfColumnsToFill = 0;

                // Place 3 of the same block
                while (numberOfColumnsToFill < 3)
                {
                    // Columns are drawn independently, so one column can take more than one block
                    // of the same group. A column already holding NumberOfRows - 1 or more cells
                    // is skipped.
                    var column = random.Next(numberOfColumns);

                    if (hiestIndexInColumn[column] >= (settings.MatchModeSettings.NumberOfRows - 1))
                    {
                        continue;
                    }

                    // Stacks on top of the column's cells: with 10 rows and 3 cells filled, the
                    // block goes into row 10 - 3 - 1 = 6.
                    tempCollection[((settings.MatchModeSettings.NumberOfRows - hiestIndexInColumn[column] - 1) * numberOfColumns) + column] = type;
                    hiestIndexInColumn[column]++;
                    numberOfColumnsToFill++;
                }
            }

            // lowestIndex ends as the last row holding any block, and hiestIndex as the last row
            // holding none. isRowEmpty is set when a row does hold a block.
            int lowestIndex = 0, hiestIndex = settings.MatchModeSettings.NumberOfRows - 1;
            for (int row = 0; row < settings.MatchModeSettings.NumberOfRows; row++)
            {
                var isRowEmpty = false;

                for (int col = 0; col < numberOfColumns; ++col)
                {
                    if (tempCollection[(row * numberOfColumns) + col].HasValue)
                    {
                        lowestIndex = row;
                        isRowEmpty = true;
                    }
                }

                if (!isRowEmpty)
                {
                    hiestIndex = row;
                }
            }

            // Copies rows hiestIndex + 1 through lowestIndex in row-major order. Example: 10 rows
            // with blocks only in rows 5 to 9 give hiestIndex 4 and lowestIndex 9, so rows 5 to 9
            // are returned.
            for (int i2 = lowestIndex + 1, i3 = hiestIndex + 1; i3 < i2; i3++)
            {
                for (int j = 0; j < numberOfColumns; j++)
                {
                    updatedCollection.Add(tempCollection[(i3 * numberOfColumns) + j]);
                }
            }

            return updatedCollection;
        }

        /// <summary>
        /// Creates a block.
        /// </summary>
        /// <param name="pieces">Pieces.</param>
        /// <param name="column">Column.</param>
        /// <param name="row">Row.</param>
        /// <param name="blockType">Block type.</param>
        /// <returns>IBlock</returns>
        private IBlock CreateBlock(IBoard pieces, 
            int column,
            int row, 
            BlockType blockType,
            bool isThumbnail)
        {
            // Blocks come from PoolManager, with the Marathon flag taken from the current mode.
            return PoolManager.GetNewBlock(settings, this.player.Profile, column, row, pieces, pieces.ParticleContainer, blockType, false, false, settings.MatchModeSettings.ModeType == ModeType.Marathon, isThumbnail, false);
        }

        private IBlock CreateBlock(IBoard pieces, 
            int column,
            int row, 
            BlockType blockType,
            byte blockTypeMask,
            bool isThumbnail)
        {
            var block = CreateBlock(pieces, column, row, blockType, isThumbnail);
            // Narrows the block's collision mask. CreateRow uses this overload for Marathon
            // wildcards.
            block.BlockTypeCollisionMask = blockTypeMask;
            
            return block;
        }

        /// <summary>
        /// Marathon spawns shot blockers on a schedule that tightens as rowsAdded grows, and only
        /// while the shot blocker counter is positive. Example: 12 rows gives 12 % 6 == 0, so
        /// allowed; 25 gives 25 % 5 == 0, so allowed; 170 gives 170 % 17 == 0, so allowed although
        /// 170 is not a multiple of 3.
        /// </summary>
        private bool AllowShotBlockerPiece(IBoard board, int rowsAdded,
           RubberBandingType rubberBanding)
        {
            if (settings.MatchModeSettings.ModeType == ModeType.Marathon)
            {
                if (this.marathonModeShotBlockersToAdd <= 0)
                {
                    return false;
                }

                if (rowsAdded < 6)
                {
                    return false;
                }
                else if (rowsAdded < 17)
                {
                    return rowsAdded % 6 == 0;
                }
                else if (rowsAdded < 30)
                {
                    return rowsAdded % 5 == 0;
                }
                else if (rowsAdded < 70)
                {
                    return rowsAdded % 4 == 0;
                }
                else if (rowsAdded < 120)
                {
                    return rowsAdded % 3 == 0;
                }
                else if (rowsAdded < 180)
                {
                    return rowsAdded % 3 == 0 || rowsAdded % 17 == 0;
                }
                else if (rowsAdded < 250)
                {
                    return rowsAdded % 3 == 0 || rowsAdded % 11 == 0;
                }
                else
                {
                    return rowsAdded % 3 == 0 || rowsAdded % 7 == 0;
                }
            }
            else if (settings.MatchModeSettings.ModeType == ModeType.Elimination)
            {
                // Elimination ignores the counter and goes by rubber banding. Factors 3 and 4 use
                // the Marathon schedule, factor 5 starts at 4 rows with smaller divisors, and
                // other factors fall through to false.
                switch (rubberBanding)
                {
                    case RubberBandingType.ExtraBlocksFactor3:
                    case RubberBandingType.ExtraBlocksFactor4:
                        if (rowsAdded < 6)
                        {
                            return false;
                        }
                        else if (rowsAdded < 17)
                        {
                            return rowsAdded % 6 == 0;
                        }
                        else if (rowsAdded < 30)
                        {
                            return rowsAdded % 5 == 0;
                        }
                        else if (rowsAdded < 70)
                        {
                            return rowsAdded % 4 == 0;
                        }
                        else if (rowsAdded < 120)
                        {
                            return rowsAdded % 3 == 0;
                        }
                        else if (rowsAdded < 180)
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 17 == 0;
                        }
                        else if (rowsAdded < 250)
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 11 == 0;
                        }
                        else
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 7 == 0;
                        }
                    case RubberBandingType.ExtraBlocksFactor5:
                        if (rowsAdded < 4)
                        {
                            return false;
                        }
                        else if (rowsAdded < 17)
                        {
                            return rowsAdded % 5 == 0;
                        }
                        else if (rowsAdded < 30)
                        {
                            return rowsAdded % 4 == 0;
                        }
                        else if (rowsAdded < 70)
                        {
                            return rowsAdded % 3 == 0;
                        }
                        else if (rowsAdded < 120)
                        {
                            return rowsAdded % 3 == 0;
                        }
                        else if (rowsAdded < 180)
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 17 == 0;
                        }
                        else if (rowsAdded < 250)
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 11 == 0;
                        }
                        else
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 7 == 0;
                        }
                }
            }

            // Every other mode and banding type gets no shot blockers.
            return false;
        }

        /// <summary>
        /// A wildcard is allowed once rowsAdded minus board.RowAddsSinceLastWildcard reaches a
        /// required gap that depends on mode and progress.
        /// </summary>
        private bool AllowWildcard(IBoard board, int rowsAdded, RubberBandingType rubberBanding)
        {
            int numberThatMustBeAdded;

            if (settings.MatchModeSettings.ModeType == ModeType.Marathon)
            {
                if (rowsAdded < 5)
                {
                    numberThatMustBeAdded = 5;
                }
                else if (rowsAdded < 15)
                {
                    numberThatMustBeAdded = 2;
                }
                else
                {
                    numberThatMustBeAdded = 3;
                }
            }
            else
            {
                if (rowsAdded < 10)
                {
                    numberThatMustBeAdded = 10;
                }
                else if (rowsAdded < 18)
                {
                    numberThatMustBeAdded = 3;
                }
                else if (rowsAdded < 28)
                {
                    numberThatMustBeAdded = 2;
                }
                else if (rowsAdded < 36)
                {
                    numberThatMustBeAdded = 3;
                }
                else if (rowsAdded < 45)
                {
                    numberThatMustBeAdded = 4;
                }
                else
                {
                    numberThatMustBeAdded = 5;
                }
            }

            // Example outside Marathon: rowsAdded 20 with the last wildcard at 17 gives a gap of
            // 3, which meets the 2 required from 18 to 27 rows.
            var canAddWildcard = (rowsAdded - board.RowAddsSinceLastWildcard) >=
                numberThatMustBeAdded;

            if (canAddWildcard)
            {
                // Elimination with rubber banding factor 2, 4 or 5 never gets wildcards.
                if (settings.MatchModeSettings.ModeType == ModeType.Elimination)
                {
                    switch (rubberBanding)
                    {
                        case RubberBandingType.ExtraBlocksFactor2:
                        case RubberBandingType.ExtraBlocksFactor4:
                        case RubberBandingType.ExtraBlocksFactor5:
                            canAddWildcard = false;
                            break;
                    }
                }

            }

            return canAddWildcard;
        }

        /// <summary>
        /// Step of the purple phase. Once the purple count is spent, the shot blocker phase
        /// restarts at 3, and each further call while the count is zero or below sets it to 3
        /// again.
        /// </summary>
        private void DecrementMarathonPurpleCounter()
        {
            --this.marathonModePurplesToAdd;
            
            if (this.marathonModePurplesToAdd <= 0)
            {
                this.marathonModeShotBlockersToAdd = 3;
            }
        }

        /// <summary>
        /// The last shot blocker of a phase opens three purple slots.
        /// </summary>
        private void DecrementMarathonShotBlockerCounter()
        {
            --this.marathonModeShotBlockersToAdd;
            
            if (this.marathonModeShotBlockersToAdd <= 0)
            {
                this.marathonModePurplesToAdd = 3;
            }
        }

        /// <summary>
        /// Gets a Bellalin infinipuzzle segment.
        /// </summary>
        /// <param name="puzzleModeFactory">Puzzle mode factory.</param>
        /// <param name="puzzleSettings">Puzzle settings.</param>
        /// <param name="configurationModifierSettings">Configuration modifier settings.</param>
        /// <param name="numberOfColumns">Number of columns.</param>
        /// <returns>Puzzle data.</returns>
        private PuzzleData GetNewInfinipuzzleSegment(IPuzzleModeFactory puzzleModeFactory,
            PuzzleSettings puzzleSettings, 
            ConfigurationModifierSettings configurationModifierSettings,
            int numberOfColumns)
        {   
            // The ID is stored on puzzleSettings before GetPuzzle reads those settings. A new
            // RandomHelper is used instead of the round's Random field, so choosing a puzzle does
            // not advance that sequence.
            puzzleSettings.PuzzleId = puzzleModeFactory
                .GetNextPuzzleID(new RandomHelper(), puzzleSettings, configurationModifierSettings);
            return puzzleModeFactory.GetPuzzle(puzzleSettings, configurationModifierSettings);
        }

        /// <summary>
        /// Fills the grid one block at a time: it picks a random start column, scans cyclically to
        /// the first column not yet full, and places the block at that column's next free row.
        /// Colors change every three blocks, cycling through the first numberOfColors entries of
        /// BlockTypes. numberRemaining starts at the total mod 3, so the first color takes that
        /// leftover. Example: 7 by 4 is 28 cells, so the starting color gets 1 block and nine
        /// groups of 3 follow; with 21 cells the first block already uses the next color.
        /// </summary>
        private BlockType[] GetSolvableConfiguration(int numberOfColumns, int numberOfRows, int numberOfColors)
        {
            int numberRemaining = (numberOfColumns * numberOfRows) % 3;
            int solutionColor = random.Next(numberOfColors);

            int[] currBlockTotals = new int[numberOfColumns];
            for (int i = 0; i < currBlockTotals.Length; ++i)
            {
                currBlockTotals[i] = 0;
            }

            var blocks = new BlockType[numberOfRows * numberOfColumns];
            int currCol = 0;

            bool found;
            do
            {
                currCol = random.Next(numberOfColumns);
                found = true;
                // found stays true only when the scan finds every column full, which ends the
                // outer loop.
                for (int i = 0; i < numberOfColumns && found != false; ++i)
                {
                    int col = (currCol + i) % numberOfColumns;
                    if (currBlockTotals[col] < numberOfRows)
                    {
                        found = false;
                        if (numberRemaining <= 0)
                        {
                            numberRemaining = 3;
                            solutionColor = (solutionColor + 1) % numberOfColors;
                        }
                        --numberRemaining;
                        blocks[(currBlockTotals[col] * numberOfColumns) + col] = BlockTypes[solutionColor];
                        ++currBlockTotals[col];
                    }
                }
            }
            while (found != true);

            return blocks;
        }

        private int GetRubberBandFactor(RubberBandingType rubberBandingType)
        {
            switch (rubberBandingType)
            {
                case RubberBandingType.ExtraBlocksFactor1: return 1;
                case RubberBandingType.ExtraBlocksFactor2: return 2;
                case RubberBandingType.ExtraBlocksFactor3: return 3;
                case RubberBandingType.ExtraBlocksFactor4: return 4;
                case RubberBandingType.ExtraBlocksFactor5: return 5;
                default: return 0;
            }
        }
    }
}
