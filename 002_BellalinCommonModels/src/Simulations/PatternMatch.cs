namespace Bellalin.Common.Models.Simulations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Bellalin.Common.Models.BoardPieces;
    using Bellalin.Common.Models.Boards;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Utilities;

    /// <summary>
    /// Represents the pattern matching performed by the user.
    /// </summary>
    public class PatternMatch
    {
        /// <summary>
        /// How many blocks in a row of the same type the user must shoot to complete the pattern.
        /// </summary>
        public const int BlocksForAMatch = 3;

        /// <summary>
        /// List of available colors for use.
        /// </summary>
        public static readonly BlockType[] Colors =
            new[]
            {
                BlockType.Blue, BlockType.Green, BlockType.Purple, BlockType.Red, BlockType.Gray, BlockType.Yellow
            };

        /// <summary>
        /// Caches the best match when trying to determine the best match.
        /// </summary>
        private static readonly List<IBlock> BestMatchCache = new List<IBlock>();

        /// <summary>
        /// Used to test if a board is in an impossible situation, where there's no chance the user can win.
        /// </summary>
        /// <remarks>It's an instant discovery, trading memory space for a little of processing time.</remarks>
        private static int[] tempPossibilityCheckArray = new int[Colors.Length];

        /// <summary>
        /// Holds the board.
        /// </summary>
        private readonly IBoard board;

        /// <summary>
        /// Contains a list of blocks that are being waited to be stored.
        /// </summary>
        private readonly List<IBlock> storing = new List<IBlock>(10);

        /// <summary>
        /// The player ship.
        /// </summary>
        private readonly IShip ship;

        /// <summary>
        /// Used for stalemate checking.
        /// </summary>
        private readonly SimulationStalemate simulationStalemate;

        /// <summary>
        /// Allows for easy random factoring when needed.
        /// </summary>
        private readonly IRandomHelper random;

        /// <summary>
        /// Gets the Blocks that make up the pattern.
        /// </summary>
        /// <value>The pattern.</value>
        public List<IBlock> Pattern { get; private set; }

        /// <summary>
        /// Determines if the blocks should collect to the right or to the left when blocks are taken into storage.
        /// </summary>
        public bool CollectToTheRight { get; set; }

        /// <summary>
        /// Gets a value determining whether this instance is complete.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is complete; otherwise, <c>false</c>.
        /// </value>
        public bool IsComplete
        {
            get { return this.Pattern.Count == BlocksForAMatch; }
        }

        /// <summary>
        /// Gets the number of blocks currently shot.
        /// </summary>
        /// <value>The blocks shot in sequence.</value>
        public int CurrentBlocksShotInSequence
        {
            get { return this.Pattern.Count; }
        }

        /// <summary>
        /// Gets or sets the pattern's color.
        /// </summary>
        /// <value>The color.</value>
        public BlockType? Color { get; set; }

        /// <summary>
        /// Gets the shots remaining until the pattern is complete.
        /// </summary>
        /// <value>The shots remaining.</value>
        public int ShotsRemaining
        {
            get { return BlocksForAMatch - this.Pattern.Count; }
        }

        public PatternMatch(IBoard board, bool collectToTheRight, IShip ship, SimulationStalemate simulationStalemate, IRandomHelper random)
        {
            this.board = board;
            this.CollectToTheRight = collectToTheRight;
            this.ship = ship;
            this.simulationStalemate = simulationStalemate;
            this.random = random;
            this.Pattern = new List<IBlock>(10);
        }

        /// <summary>
        /// Raised when this pattern is collected.
        /// </summary>
        public event EventHandler<EventArgs> Collected;

        public byte GetRepresentativeBlockTypeCollisionMask()
        {
            // 255 means no block seen yet. A real block's mask always wins; a wildcard's mask is
            // used only while nothing else has set it. The last real block in the pattern decides;
            // e.g. [Wildcard, Red] gives Red's mask.
            byte collisionMask = 255;
            foreach (IBlock b in this.Pattern)
            {
                // If b is not a wildcard
                if (b.BlockType != BlockType.Wildcard)
                {
                    collisionMask = b.BlockTypeCollisionMask;
                }
                else if (collisionMask == 255)
                {
                    collisionMask = b.BlockTypeCollisionMask;
                }
            }

            return collisionMask;
        }

        /// <summary>
        /// Returns a value indicating whether or not a block matches this pattern.
        /// </summary>
        /// <param name="block">The block.</param>
        /// <returns>
        ///   <c>true</c> if the specified block matches; otherwise, <c>false</c>.
        /// </returns>
        public bool Matches(IBlock block)
        {
            // Virtual blocks are skipped, so a pattern made only of virtual blocks matches any
            // block, even one that cannot be destroyed.
            for (int index = 0; index < this.Pattern.Count; index++)
            {
                // Don't count 'virtual' blocks
                if (!this.Pattern[index].IsVirtualBlock)
                {
                    // Every real block must collide with the candidate. A block that cannot be
                    // destroyed, or lets shots pass through, never matches a non-empty real
                    // pattern.
                    if (!BlockTypeCollisionMaskHelper.CollidesWith(block.BlockTypeCollisionMask, this.Pattern[index])
                        || !block.CanBeDestroyed
                        || block.IsPassThrough)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Adds a block to the pattern.
        /// </summary>
        /// <param name="runLean">If <c>true</c>, features like block safety sweeping, undesired shot highlighting, and just general 
        /// visual candy will be refrained from by this method. Anything that operates off of the block collections will remain unaffected, and
        /// does not have to be separatedly planned, since the following method calls are supposed to work with a clean
        /// collection.</param>
        /// <param name="block">The block to add.</param>
        /// <param name="previousVirtualBlockType">Type of the previous virtual block that has been added; or null if the previous block was not virtual.</param>
        /// <param name="alterations">A record of the alterations caused by this operation.</param>
        public void Add(bool runLean, IBlock block, ref BlockType? previousVirtualBlockType, List<BoardAlteration> alterations = null)
        {
            bool madeFromVirtualBlockThatDissolved = false;
            if (!runLean)
            {
                // A lone virtual block that cannot collide with the new block is flown off and
                // dropped, so the new block starts a fresh pattern. The flag set here lets the
                // colour below be replaced even though a colour is already set.
                if (this.Pattern.Count == 1
                    && this.Pattern[0].IsVirtualBlock
                    && !BlockTypeCollisionMaskHelper.CollidesWith(block.BlockTypeCollisionMask, this.Pattern[0]))
                {
                    // Made it impossible for the virtual Block to remain compatible
                    this.Pattern[0].Fly();
                    this.Pattern[0].Actualize(ActualizationType.TotalRefresh);
                    this.Pattern.Clear();
                    previousVirtualBlockType = null;
                    madeFromVirtualBlockThatDissolved = true;
                }

                // This view indicated when it would collide with the pattern in the way it is right now
                this.ship.ShipGuide.GuideColorMask = block.BlockTypeCollisionMask;

                // Update active block for stalemate engine
                this.simulationStalemate.SetActiveBlock(block.BlockType);

                if (this.Pattern.Count == 1)
                {
                    // This view indicated the second color the user would cause the pattern to be,
                    // on the next shot.
                    this.ship.ShipGuide.DoubleShotSecondaryGuideColorMask = 255;
                }
                else
                {
                    // After the 1st block shot, start pointing to the next color this pattern would take
                    this.ship.ShipGuide.DoubleShotSecondaryGuideColorMask = block.BlockTypeCollisionMask;
                }

                // If we're the 1st block
                if (this.Pattern.Count == 0)
                {
                    // If we can combine virtual Blocks
                    if (previousVirtualBlockType != null && BlockTypeCollisionMaskHelper.CollidesWith(block.BlockTypeCollisionMask, previousVirtualBlockType.Value))
                    {
                        block.IsVirtualBlock = true;
                    }
                    else
                    {
                        previousVirtualBlockType = null;
                    }
                }
            }

            // The colour is fixed by the first real block. A wildcard colour stays open, so the
            // next block replaces it; e.g. wildcard then Red gives Red.
            if (!this.Color.HasValue ||
                this.Color == BlockType.Wildcard ||
                madeFromVirtualBlockThatDissolved)
            {
                // A change is recorded only when the colour really changes. -1 stands for "no
                // colour" so the alteration can be undone to a null colour.
                if (alterations != null
                    && (!this.Color.HasValue || this.Color != block.BlockType))
                {
                    alterations.Add(new BoardAlteration(AlterationType.PatternColorChanged, this.Color.HasValue ? (int)this.Color.Value : -1));
                }

                this.Color = block.BlockType;
            }

            if (!runLean)
            {
                // If the block is virtual
                if (block.IsVirtualBlock)
                {
                    // Used to reduce the size of virtual Blocks being enclosed into a pattern
                    previousVirtualBlockType = block.BlockType;
                }

                // The block is tracked in storing before Store is called, because OnBlockStored
                // removes it from storing and may run before Store returns.
                this.storing.Add(block);
                // The store slot is the pattern count before the add, so slots are 0, 1, 2 in shot
                // order.
                block.Store(this.Pattern.Count, this.OnBlockStored);
            }

            // The pattern is updated even in lean runs, since Matches, IsComplete and
            // ShotsRemaining all read it.
            this.Pattern.Add(block);
            if (alterations != null)
            {
                alterations.Add(new BoardAlteration(AlterationType.AddBlockToPattern, block: block));
            }

            // With three blocks the pattern is full, so the stalemate engine is left with no
            // active block.
            if (!runLean
                && this.IsComplete)
            {
                this.simulationStalemate.SetActiveBlock(null);
            }
        }

        /// <summary>
        /// Determines whether the pattern contains a bonus block.
        /// </summary>
        /// <returns><c>true</c> if the pattern contains a bonus block; otherwise, <c>false</c>.</returns>
        public bool ContainsBonusBlock()
        {
            foreach (IBlock b in this.Pattern)
            {
                if (b.IsBonusBlock)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the number of blocks in this pattern, that are not virtual.
        /// </summary>
        /// <returns>Returns the number of blocks in this pattern, that are not virtual.</returns>
        public int GetNonVirtualBlockCount()
        {
            int nonVirtualCount = 0;
            foreach (IBlock b in this.Pattern)
            {
                if (!b.IsVirtualBlock)
                {
                    nonVirtualCount++;
                }
            }

            return nonVirtualCount;
        }

        /// <summary>
        /// Disperses the blocks causing them fade away when the user loses.
        /// </summary>
        public void Disperse()
        {
            // Update active block for stalemate engine
            this.simulationStalemate.SetActiveBlock(null);

            int count = 0;
            for (int index = 0; index < this.Pattern.Count; index++)
            {
                IBlock block = this.Pattern[index];
                block.Disperse(count);

                // Blocks fired by the user can't collect in complex patterns, or after dispersion
                block.Actualize(ActualizationType.SelfBlockRemoved);

                count++;
            }

            this.Pattern.Clear();
            this.storing.Clear();
            this.Color = null;
        }

        /// <summary>
        /// Flies the away leaving the board.
        /// </summary>
        public void FlyAway()
        {
            for (int index = 0; index < this.Pattern.Count; index++)
            {
                IBlock block = this.Pattern[index];
                block.Fly();
            }

            this.Pattern.Clear();
            this.storing.Clear();
            this.Color = null;
        }

        /// <summary>
        /// Determines whether the user should fire the ship.
        /// </summary>
        /// <returns><c>true</c> if the ship should fire; otherwise, <c>false</c>.</returns>
        public bool ShouldFire()
        {
            // An empty pattern accepts any first shot.
            if (this.CurrentBlocksShotInSequence == 0)
            {
                return true;
            }

            return this.ShouldFire(this.GetTargetedBlock(this.ship.Column));
        }

        /// <summary>
        /// Determines whether the user is shooting at a different block type than the pattern requires.
        /// </summary>
        /// <returns><c>true</c> if the block targeted is not the current block type; otherwise, <c>false</c>.</returns>
        public bool IsShootingAtBlockThatIsNotActiveColor()
        {
            // if there isn't an established color, then there is no block type that is not the current block type
            if (!this.Color.HasValue)
            {
                return false;
            }

            // if there isn't a block in the way, then there is no block type that is not the current block type
            IBlock targetedBlock = this.GetTargetedBlock(this.ship.Column);
            if (targetedBlock == null)
            {
                return false;
            }

            // return whether or not the pattern match will match...
            return !this.Matches(targetedBlock);
        }

        /// <summary>
        /// Determines whether the pattern contains a reasonable target or not.
        /// </summary>
        /// <returns> <c>true</c> if this pattern has a reasonable target; otherwise, <c>false</c>.</returns>
        public bool HasReasonableTarget()
        {
            // If there isn't a block in the way
            IBlock targetedBlock = this.GetTargetedBlock(this.ship.Column);
            // Empty columns, wildcards, blockers and a wildcard-coloured pattern are never treated
            // as bad targets.
            if (targetedBlock == null
                ||
                targetedBlock.BlockType == BlockType.Wildcard
                || targetedBlock.BlockType.IsBlocker()
                || (this.Color.HasValue
                    && this.Color.Value == BlockType.Wildcard))
            {
                return true;
            }

            // If we're in the middle of a sequence, ensure it's our color
            if (this.CurrentBlocksShotInSequence > 0
                && this.CurrentBlocksShotInSequence < BlocksForAMatch)
            {
                if (this.Color.HasValue
                    && this.Color.Value == targetedBlock.BlockType)
                {
                    return true;
                }

                // If the color isn't fine, only allow it if
                // we will fire already
                return this.ShouldFire(targetedBlock);
            }

            // Allow this target if there's three of it...
            if (this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, targetedBlock.BlockType) >= BlocksForAMatch)
            {
                return true;
            }

            // and if there are three of any block type, disallow it to
            // a) Force the player complete a 'better' match, and 
            // b) Stop targeting patterns that already exist
            for (int index = 0; index < Colors.Length; index++)
            {
                BlockType blockType = Colors[index];
                if (blockType != targetedBlock.BlockType
                        && this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, blockType) >= BlocksForAMatch)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is impossible.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is impossible; otherwise, <c>false</c>.
        /// </returns>
        public bool IsImpossible()
        {
            // A board of one smashable colour can always be played, so it is never impossible.
            if (this.ContainsOnlyOneColor(this.board.Columns))
            {
                // Infinite tunneling through the first row of an all solid one-colored board
                return false;
            }

            // Check if we're working on any given color
            if (this.CurrentBlocksShotInSequence > 0
                && this.CurrentBlocksShotInSequence < BlocksForAMatch)
            {
                // A pattern of only wildcards can still be completed with any color
                if (this.Color.HasValue &&
                    this.Color.Value == BlockType.Wildcard)
                {
                    // A wildcard-only pattern fails only when no colour can supply the missing
                    // shots; e.g. one shot taken needs two of some colour.
                    int numberOfPiecesNeeded = BlocksForAMatch - this.CurrentBlocksShotInSequence;
                    if (this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, BlockType.Blue) < numberOfPiecesNeeded
                        && this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, BlockType.Gray) < numberOfPiecesNeeded
                        && this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, BlockType.Green) < numberOfPiecesNeeded
                        && this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, BlockType.Purple) < numberOfPiecesNeeded
                        && this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, BlockType.Red) < numberOfPiecesNeeded
                        && this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, BlockType.Yellow) < numberOfPiecesNeeded)
                    {
                        return true;
                    }
                }
                else if (this.Color.HasValue
                    && this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, this.Color.Value) < BlocksForAMatch - this.CurrentBlocksShotInSequence)
                {
                    return true;
                }
            }
            else
            {
                // Make sure there's three of any color
                bool hasThreeOfAnyColor = false;
                for (int index = 0; index < Colors.Length; index++)
                {
                    BlockType blockType = Colors[index];
                    if (this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, blockType) >= BlocksForAMatch)
                    {
                        hasThreeOfAnyColor = true;
                    }
                }

                // If we don't, this is impossible
                if (!hasThreeOfAnyColor)
                {
                    return true;
                }
            }

            // stopRow is the row of a shot-blocker cap shared by every column. Each column is
            // scanned top-down for its first shot blocker. A column with no blocker, or a blocker
            // on a different row, resets stopRow to -1 and ends the scan.
            int stopRow = -1;
            foreach (List<IBlock> column in this.board.Columns)
            {
                bool columnHasIncorrectCapper = false;

                bool foundShotBlocker = false;
                for (int rowIndex = column.Count - 1; rowIndex >= 0; rowIndex--)
                {
                    IBlock block = column[rowIndex];
                    if (block.BlockType == BlockType.ShotBlocker)
                    {
                        foundShotBlocker = true;
                        if (stopRow == -1)
                        {
                            // Break this cycle to start a new cycle that will establish all columns
                            // from the last column on right or left - on the same row,
                            // until the stoprow along all columns above the previous one
                            stopRow = block.Row;
                            // The first column only records the cap row. Later columns are
                            // compared against it.
                            foundShotBlocker = true;
                            break;
                        }
                        else if (stopRow == block.Row)
                        {
                            // Found our cap in this column and it matches the last column's...
                            // We're fine to not use the boolean columnHasIncorrectCapper.
                            break;
                        }
                        else
                        {
                            columnHasIncorrectCapper = true;
                            break;
                        }
                    }
                }

                if (columnHasIncorrectCapper
                    || !foundShotBlocker)
                {
                    // if this column has no blocker or an incorrect one,
                    // the check is invalid
                    stopRow = -1;
                    break;
                }
            }

            /*
             * *** - must x3
             * 
             * - - - - - - - - - - - - - 
             * - - - - - - - - S S S *** - 
             * - - - - - - - * - * - - -
             * - - - - - - - * - * - - -
             * - - - - - * *** - * S S S
             * * - - - - * - - - * - - -     <-- Fix just determined that it is row here (5),
             * * - - - S * - - - * - - *         Basically all the lower rows could have the capping blowed.
             * S - - - * * - - - * - * *
             * * - - * * * - - * * - * *        here
             * * * * * * * * * * * * * *     <-- here < - Establish a counter of all blocks going up
             * 
             * This check is on all color types, whether or not a color has been
             * determined.
             */

            for (int index = 0; index < tempPossibilityCheckArray.Length; index++)
            {
                tempPossibilityCheckArray[index] = 0;
            }

            // We are sure that all the columns have this row in common as their capping
            // (If there's a capping, these checks will run), so establish a counter of where
            // all the blocks are going to consider comparing them to the wildcards amount.
            foreach (List<IBlock> column in this.board.Columns)
            {
                // Blocks are counted from the top down to the cap row. With stopRow at -1 no block
                // matches it, so whole columns are counted.
                for (int rowIndex = column.Count - 1; rowIndex >= 0; rowIndex--)
                {
                    IBlock block = column[rowIndex];
                    if (block.BlockType == BlockType.ShotBlocker
                        && block.Row == stopRow)
                    {
                        break;
                    }

                    if (block.BlockType != BlockType.Wildcard
                        && !block.BlockType.IsBlocker())
                    {
                        // Don't update wildcards row due to the nature of wildcard comparisons - we can 
                        // just update them since they're meant to make it easier to get
                        // a run for any color that requires it up until the capping row anyway, so we
                        // can break it off into it's own one a couple lines down.
                        tempPossibilityCheckArray[GetColorArrayIndex(block.BlockType)]++;
                    }

                    // add wildcards to all color types;
                    // by the end of this sequence, wildcards will
                    // still have the actual amount of Wildcards that
                    // there are on the board.
                    if (block.BlockType == BlockType.Wildcard)
                    {
                        for (int index = 0; index < Colors.Length; index++)
                        {
                            tempPossibilityCheckArray[index]++;
                        }
                    }
                }
            }

            // Finally, compare the widest possibility found in the columns with the amount of blocks,
            // factoring in wildcards.
            // If any check reaches the amount of blocks there is, return true.
            for (int index = 0; index < Colors.Length; index++)
            {
                BlockType colorType = Colors[index];

                // Colours with no count here, wildcards included, are skipped.
                if (tempPossibilityCheckArray[GetColorArrayIndex(colorType)] == 0)
                {
                    continue;
                }

                // For each column, possibleWidth counts the colour or wildcard blocks that come
                // after a run of other colours, which in turn follows an earlier matching block.
                // The widest column is kept.
                int widestPossibility = 0;
                foreach (List<IBlock> column in this.board.Columns)
                {
                    int possibleWidth = 0;
                    bool foundNonColored = false;
                    bool hasEnoughToBeExpandable = false;
                    for (int rowIndex = column.Count - 1; rowIndex >= 0; rowIndex--)
                    {
                        IBlock block = column[rowIndex];
                        if (block.BlockType == BlockType.ShotBlocker
                            && block.Row == stopRow)
                        {
                            break;
                        }

                        // What we could find going up a column:
                        // Wildcard
                        // Non-Colored
                        // Exact Colors
                        if (block.BlockType.IsBlocker())
                        {
                            continue;
                        }

                        if (block.BlockType == colorType
                            || block.BlockType == BlockType.Wildcard)
                        {
                            if (foundNonColored)
                            {
                                if (hasEnoughToBeExpandable)
                                {
                                    possibleWidth++;
                                }
                            }

                            foundNonColored = true;
                            hasEnoughToBeExpandable = false;

                            // Continue to skip foundNonColored
                            continue;
                        }

                        // Due to the if statement cascade, we know we
                        // either found a different color or a non-color
                        // at this point.
                        if (foundNonColored)
                        {
                            // Since we've found a different colored block (either block or wildcard)
                            // at this point, okay to add + 1...  This change
                            // to foundNonColored occurs at the start of the next column anyway.
                            hasEnoughToBeExpandable = true;
                        }
                    }

                    widestPossibility = Math.Max(widestPossibility, possibleWidth);
                }

                // The board is reported impossible when three times the widest count reaches the
                // colour's total; e.g. width 2 with 6 blocks of that colour gives true.
                if (widestPossibility * BlocksForAMatch >= tempPossibilityCheckArray[GetColorArrayIndex(colorType)])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets a list of potential blocks that can lead to a win sequence.
        /// </summary>
        /// <returns>List IBlocks that make a match.</returns>
        public List<IBlock> GetPotentialPattern()
        {
            // The shared static cache is cleared and may be replaced by a new list. The returned
            // list is always a fresh copy, so callers never hold the cache.
            List<IBlock> bestMatch = BestMatchCache;
            bestMatch.Clear();

            int startColumn = random.Next(this.board.NumberOfColumns);
            // The direction is picked from random.Next() compared with 0.5, so the result depends
            // on how IRandomHelper.Next() scales its value.
            int positiveOrNegative = random.Next() > 0.5 ? 1 : -1;

            int columnIndex = startColumn;

            while (true)
            {
                IBlock bottommostBlock = this.GetTargetedBlock(columnIndex);
                if (bottommostBlock == null
                    || bottommostBlock.BlockType == BlockType.Wildcard
                    || bottommostBlock.BlockType.IsBlocker())
                {
                    // Adding NumberOfColumns keeps the modulo non-negative when stepping left;
                    // e.g. (0 - 1 + 7) % 7 = 6. The walk ends once it returns to the start column.
                    columnIndex = (columnIndex + positiveOrNegative + this.board.NumberOfColumns) % this.board.NumberOfColumns;

                    if (columnIndex == startColumn)
                    {
                        break;
                    }

                    continue;
                }

                // The column's bottom-most targetable block sets the colour mask. Valid blocks are
                // gathered from every column and ordered top row first.
                IOrderedEnumerable<IBlock> blocks = this.GetValidBlocks(columnIndex, block => BlockTypeCollisionMaskHelper.CollidesWith(bottommostBlock.BlockTypeCollisionMask, block)).OrderByDescending(block => block.Row);
                List<IBlock> currentMatch = this.GetMatchingBlocksFrom(blocks);

                // Choose a starting point
                if (!bestMatch.Any())
                {
                    bestMatch = currentMatch;
                }
                else if (this.MatchesPattern(currentMatch))
                {
                    // Favor longer matches
                    if (!this.MatchesPattern(bestMatch) || bestMatch.Count() < currentMatch.Count())
                    {
                        bestMatch = currentMatch;
                    }
                }
                else if (!this.MatchesPattern(bestMatch) && bestMatch.Count() <= currentMatch.Count())
                {
                    bestMatch = currentMatch;
                }

                columnIndex = (columnIndex + positiveOrNegative + this.board.NumberOfColumns) % this.board.NumberOfColumns;
                if (columnIndex == startColumn)
                {
                    break;
                }
            }

            // The second OrderBy is stable, so the result is sorted by column, then by row
            // descending within each column.
            return bestMatch.OrderByDescending(block => block.Row).OrderBy(block => block.Column).ToList();
        }

        /// <summary>
        /// Returns a value indicating whether this instance had a potential move that does not result in the user needing
        /// to move during the next ship move.
        /// </summary>
        /// <returns><c>true</c> if there is a potential move not resulting in tricking the user; otherwise, <c>false</c>.</returns>
        public bool HasPotentialMoveThatDoesNotResultInImmediateLoss()
        {
            // With no fixed colour, or a wildcard colour, any colour with enough reachable blocks
            // is enough. Otherwise only the pattern colour counts.
            if (this.CurrentBlocksShotInSequence == 0
                || !this.Color.HasValue
                || this.Color.Value == BlockType.Wildcard)
            {
                for (int index = 0; index < Colors.Length; index++)
                {
                    BlockType blockType = Colors[index];
                    if (this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, blockType) >= BlocksForAMatch
                                                                                                - this.CurrentBlocksShotInSequence)
                    {
                        return true;
                    }
                }
            }
            else if (this.Color.HasValue)
            {
                if (this.GetNumberOfAvailableBlocksOfColor(this.board.Columns, this.Color.Value) >= BlocksForAMatch
                                                                                                  - this.CurrentBlocksShotInSequence)
                {
                    return true;
                }
            }

            // All one color counts for infinite tunneling.
            if (this.ContainsOnlyOneColor(this.board.Columns))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the targeted block in the specified column.
        /// </summary>
        /// <param name="columnIndex">Index of the column.</param>
        /// <returns>The targeted block in the specified column., or null if there isn't one.</returns>
        public IBlock GetTargetedBlock(int columnIndex)
        {
            // This scans from the top of the column down. Pass-through, inactive and
            // missile-targeted blocks are skipped.
            for (int rowIndex = this.board.Columns[columnIndex].Count - 1; rowIndex >= 0; rowIndex--)
            {
                if (!this.board.Columns[columnIndex][rowIndex].IsPassThrough
                    && this.board.Columns[columnIndex][rowIndex].IsActive
                    && !this.board.Columns[columnIndex][rowIndex].IsScheduledToBeRemovedByMissile)
                {
                    return this.board.Columns[columnIndex][rowIndex];
                }
            }

            return null;
        }

        /// <summary>
        /// Removes the last block from the pattern, since we know it can't be in the pattern.
        /// <remarks>
        /// This doesn't really do anything to the board or the block, it just
        /// removes it from the pattern - it is used to handle impossible patterns.
        /// As an example, this previously ran in AddBlock() - if the next block would not
        /// be competible with the pattern, if the block was stored, de-active it
        /// because it can't be a part of the pattern - it is handling a case
        /// where a new block that can't be in the pattern was the only thing
        /// left to shoot.
        /// </remarks>
        /// </summary>
        internal void RemoveLastBlockFromPattern()
        {
            this.Pattern.RemoveAt(this.Pattern.Count - 1);
        }

        /// <summary>
        /// Determines whether all the non-clear blocks on the board are of the same color.
        /// </summary>
        /// <param name="columns">The columns.</param>
        /// <returns>
        ///   <c>true</c> if the blocks on the board, other than clear ones, are all the same color; otherwise, <c>false</c>.
        /// </returns>
        private bool ContainsOnlyOneColor(List<IBlock>[] columns)
        {
            // This branch reads Color.Value, so it relies on Color being set whenever the pattern
            // has blocks.
            if (this.CurrentBlocksShotInSequence > 0
                    && this.Color.Value != BlockType.Wildcard)
            {
                foreach (List<IBlock> column in columns)
                {
                    // Look for distinctiveness
                    for (int rowIndex = column.Count - 1; rowIndex >= 0; rowIndex--)
                    {
                        IBlock block = column[rowIndex];
                        // Wildcards and blocks that cannot be smashed never count as a second
                        // colour.
                        if (block.BlockType != this.Color.Value && block.BlockType != BlockType.Wildcard && block.BlockType.IsSmashable())
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                BlockType? blockType = null;
                foreach (List<IBlock> column in columns)
                {
                    // Look for distinctiveness
                    for (int rowIndex = column.Count - 1; rowIndex >= 0; rowIndex--)
                    {
                        IBlock block = column[rowIndex];
                        if (block.BlockType != BlockType.Wildcard && block.BlockType.IsSmashable())
                        {
                            if (blockType != null)
                            {
                                if (blockType.Value == block.BlockType)
                                {
                                    continue;
                                }

                                return false;
                            }

                            blockType = block.BlockType;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a value indicating if this list of blocks matches this pattern.
        /// </summary>
        /// <param name="blocks">The blocks.</param>
        /// <returns><c>true</c> if this pattern does match; otherwise, <c>false</c>.</returns>
        private bool MatchesPattern(List<IBlock> blocks)
        {
            bool matchesPattern = true;
            for (int index = 0; index < blocks.Count; index++)
            {
                if (!this.Matches(blocks[index]))
                {
                    matchesPattern = false;
                    break;
                }
            }

            return matchesPattern;
        }

        /// <summary>
        /// Gets the matching blocks from the specified blocks (on the current board).
        /// </summary>
        /// <param name="blocks">The blocks.</param>
        /// <returns>The blocks that make a matches given the specified sequence of blocks.</returns>
        private List<IBlock> GetMatchingBlocksFrom(IEnumerable<IBlock> blocks)
        {
            List<IBlock> itemsOfThisColor = new List<IBlock>();

            // Note that since the random start point is the same, upcoming columns will get functionally included in the next list
            // - this is good since matching more columns of a pattern theoretically makes it harder
            // for the game (or the user) to predict which column may get matched, making the game
            // more unpredictable
            IGrouping<int, IBlock>[] columnsOfThisColor = blocks.GroupBy(block => block.Column).ToArray();

            // If we have no block that can match our pattern...
            if (!columnsOfThisColor.Any())
            {
                return itemsOfThisColor;
            }

            // Get a random index
            int startIndex = random.Next(columnsOfThisColor.Length);
            int positiveOrNegative = random.Next() > 0.5 ? 1 : -1;

            int arrayLocation = startIndex;

            // While we haven't checked all the columns
            while (itemsOfThisColor.Count < this.ShotsRemaining)
            {
                // Add all the blocks of the column indicated at the current index
                IGrouping<int, IBlock> columnGrouping = columnsOfThisColor[arrayLocation];
                itemsOfThisColor.AddRange(columnGrouping);

                // Carefully move to the next index, rectifying negatives
                arrayLocation = (arrayLocation + positiveOrNegative + columnsOfThisColor.Length) % columnsOfThisColor.Length;
                if (arrayLocation == startIndex)
                {
                    // We've looped around the whole board, and...
                    break;
                }
            }

            // Clear the items, if we got beyond max size
            while (itemsOfThisColor.Count > this.ShotsRemaining)
            {
                itemsOfThisColor.RemoveAt(itemsOfThisColor.Count - 1);
            }

            return itemsOfThisColor;
        }

        /// <summary>
        /// Gets all valid blocks on the specified board.
        /// </summary>
        /// <param name="startColumn">The starting column.</param>
        /// <param name="matchingStrategy">A function that determines if a block should be considered a member of the list to return.</param>
        /// <returns>The valid blocks of all columns, or an empty list if the starting column has no targeted block.</returns>
        private List<IBlock> GetValidBlocks(int startColumn, Func<IBlock, bool> matchingStrategy)
        {
            List<IBlock> validBlocks = new List<IBlock>();

            // Nothing is returned unless the start column has a targetable block; otherwise that
            // column is ignored.
            if (this.GetTargetedBlock(startColumn) == null)
            {
                return validBlocks;
            }

            foreach (List<IBlock> column in this.board.Columns)
            {
                // Each column is read top-down and stops at the first block that fails the test,
                // so only the uninterrupted top run counts.
                for (int rowIndex = column.Count - 1; rowIndex >= 0; rowIndex--)
                {
                    IBlock block = column[rowIndex];
                    if (!matchingStrategy(block))
                    {
                        break;
                    }

                    validBlocks.Add(block);
                }
            }

            return validBlocks;
        }

        /// <summary>
        /// This method is called when a block is stored - when it reaches the row it would belong at the start of the pattern (this is required for clear pieces that float during descent animaion (when the user sucks up hidden blocks)).
        /// Or, if it was added at the end of the pattern, the method is simply called after it has been added.
        /// </summary>
        /// <param name="boardPiece">The block.</param>
        private void OnBlockStored(IBoardPiece boardPiece)
        {
            IBlock block = boardPiece as IBlock;
            if (this.storing.Contains(block))
            {
                this.storing.Remove(block);

                // Collection starts only when the last pending block lands and the pattern holds
                // three, so all three animate together.
                if (this.storing.Count == 0 && this.Pattern.Count == BlocksForAMatch)
                {
                    // Force all blocks to reanimate, since the overall animation may have looked off since the later block was added before the item in front of it reached its destination
                    // Blocks should not get unsynced now that we're doing this, since it overrides whatever animation they just went through, forcing them to shoot to their destination but collect with the correct timing...
                    for (int index = 0; index < this.Pattern.Count; index++)
                    {
                        IBlock patternBlock = this.Pattern[index];
                        patternBlock.Collect(this.CollectToTheRight, this.OnBlockCollected);
                    }
                }
            }
        }

        /// <summary>
        /// Called when a block is collected.
        /// </summary>
        /// <param name="boardPiece">The block.</param>
        private void OnBlockCollected(IBoardPiece boardPiece)
        {
            IBlock block = boardPiece as IBlock;
            // Collected is raised once, when the last pattern block has been removed from the
            // board.
            if (this.Pattern.Contains(block))
            {
                this.board.Remove(boardPiece);
                this.Pattern.Remove(block);

                // Notify subscribers
                if (this.Collected != null && this.Pattern.Count == 0)
                {
                    this.Collected(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Determines whether the user should fire the ship, according to the target block of the considered movement.
        /// </summary>
        /// <param name="targetedBlock">The targeted block.</param>
        /// <returns><c>true</c> if the ship should fire; otherwise, <c>false</c>.</returns>
        private bool ShouldFire(IBlock targetedBlock)
        {
            // If there isn't a block in the way
            if (targetedBlock == null
                || !targetedBlock.CanBeDestroyed
                || this.Matches(targetedBlock)
                || targetedBlock.BlockType.IsBlocker())
            {
                return true;
            }

            // This counts the matching blocks at the tops of all columns, gathered from the ship's
            // column.
            int numberOfBlocksAvailableForPattern = this.GetValidBlocks(this.ship.Column, this.Matches).Count();

            // If we're in stagger mode, don't shoot if this would get us into an unresolvable situation
            // Also, we have to return 0 as an exception (meaning if the block in question would
            // not be anything we have to match), because that would
            // cause it to be ignored (which it shouldn't).
            if (this.board.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock)
                && numberOfBlocksAvailableForPattern > 0)
            {
                return false;
            }

            // Otherwise a mismatched shot is allowed only when too few matching blocks remain to
            // finish; e.g. 2 shots left with 1 available returns true.
            return numberOfBlocksAvailableForPattern < this.ShotsRemaining;
        }

        /// <summary>
        /// Returns the number of available blocks of the specified color at the current board state.
        /// </summary>
        /// <param name="columns">The columns.</param>
        /// <param name="blockType">Type of the block.</param>
        /// <returns>The number of available blocks of the specified color.</returns>
        private int GetNumberOfAvailableBlocksOfColor(List<IBlock>[] columns, BlockType blockType)
        {
            int blocksOfThisType = 0;
            for (int i = 0; i < columns.Length; i++)
            {
                // Only the top run of each column counts, made of wildcards or the given colour;
                // the count stops at the first other block.
                for (int rowIndex = columns[i].Count - 1; rowIndex >= 0; rowIndex--)
                {
                    IBlock block = columns[i][rowIndex];
                    if (block.BlockType != blockType && block.BlockType != BlockType.Wildcard)
                    {
                        break;
                    }

                    blocksOfThisType++;
                }
            }

            return blocksOfThisType;
        }

        /// <summary>
        /// Gets an index representation of color array to use to create smaller arrays (using less memory),
        /// but also as a way to map the colors as well.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <returns>The index of the color in the SimulationMoveSequence array of color.</returns>
        /// <exception cref="NotImplementedException">thrown if the simulated color type is not accounted for.</exception>
        private int GetColorArrayIndex(BlockType color)
        {
            // The indices follow the order of Colors, so tempPossibilityCheckArray lines up with
            // it. Any other type throws.
            switch (color)
            {
                case BlockType.Blue:
                    return 0;
                case BlockType.Green:
                    return 1;
                case BlockType.Purple:
                    return 2;
                case BlockType.Red:
                    return 3;
                case BlockType.Gray:
                    return 4;
                case BlockType.Yellow:
                    return 5;
                default:
                    throw new NotImplementedException("Color not defined in GetColorArrayIndex");
            }
        }
    }
}
