using System;
using System.Collections.Generic;

using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Players.Brains
{
    /// <summary>
    /// Graph of board states seen by a computer player, keyed by a hash of the base board at the
    /// last completed triplet merged with the triplet's shots, so reaching the same state twice
    /// reuses one node and failures can propagate back along every parent.
    /// </summary>
    class MemoryGraph
    {
        private WeightedNode root;
        private WeightedNode currentNode;
        private WeightedNode nodeAtRootOfPreviousTriplet;
        private int firstShotInTripletColumnIndex;
        private int secondShotInTripletColumnIndex;
        private Dictionary<int, WeightedNode> allNodes;
        private int lastTripletCompleteBaseHash;
        /// <summary>
        /// Six rows of three column indices: the triplet just played plus up to five reorderings;
        /// -1 marks an unused row.
        /// </summary>
        private int[][] tempPermutationArray;
        private List<ushort> idValuesInCurrentChainSinceLastReset;
        /// <summary>
        /// Incremented on every weight query so each recursive walk gets a fresh marker and visits
        /// a node at most once, even through cycles.
        /// </summary>
        private short rollingRecursiveTerminator;
        private int blocksRemovedSinceLastShotBlocker;
        private int lastShotBlockerCount;

        /// <summary>
        /// Only the permutation buffer and the two collections are allocated here; nodes come from
        /// the pool.
        /// </summary>
        public MemoryGraph()
        {
            // Constructors should only initialize memory that is used every calculation
            // Lazy-initialize objects that are only used occasionally to avoid needless non-gen2 GCs

            tempPermutationArray = new int[6][];
            for (int i = 0; i < tempPermutationArray.Length; ++i)
            {
                tempPermutationArray[i] = new int[3];
            }
            allNodes = new Dictionary<int, WeightedNode>();
            idValuesInCurrentChainSinceLastReset = new List<ushort>();
        }

        /// <summary>
        /// Avoids cross-generational references. Prevents unnecessary non-gen2 GCs
        /// </summary>
        public void GCFlush()
        {
            if (root != null)
            {
                root.GCFlush();
                root = null;
            }
            if (currentNode != null)
            {
                currentNode.GCFlush();
                currentNode = null;
            }
            if (nodeAtRootOfPreviousTriplet != null)
            {
                nodeAtRootOfPreviousTriplet.GCFlush();
                nodeAtRootOfPreviousTriplet = null;
            }
            allNodes.Clear();
            idValuesInCurrentChainSinceLastReset.Clear();
        }

        /// <summary>
        /// clearForRespawn keeps the graph, the unique id counter and the walk marker, so a
        /// respawned character still avoids earlier failures; otherwise the whole graph is dropped
        /// and a fresh pooled root is taken.
        /// </summary>
        public void Clear(ISimulation simulation, bool clearForRespawn)
        {
            firstShotInTripletColumnIndex = -1;
            secondShotInTripletColumnIndex = -1;
            // Starts far above the three-shot window checked by
            // HasShotBlockerThatMightBeRemovedWithinThreeShotsOrPreviouslyRemovedShotBlocker, so
            // no blocker counts as recently removed.
            blocksRemovedSinceLastShotBlocker = 100;

            if (!clearForRespawn)
            {
                // The following members are reset completely only at the start of a new game/level.
                // When a character respawns, these members are left as-is from the characters previous existence.
                rollingRecursiveTerminator = 0;

                // Dispose of this memory to avoid allocating anything in Gen2 that may crossreference
                WeightedNode.SharedUniqueId = 0;
                GCFlush();
                
                root = PoolManager.GetNewWeightedNode();
            }

            // Reset these regardless
            idValuesInCurrentChainSinceLastReset.Clear();
            currentNode = root;
            nodeAtRootOfPreviousTriplet = root;

            // With no simulation the base hash and blocker count keep their old values.
            if (simulation != null)
            {
                lastTripletCompleteBaseHash = this.HashColumns(simulation.Board.Columns);
                lastShotBlockerCount = this.GetShotBlockerCount(simulation);
            }
        }

        /// <summary>
        /// Returns 1000 for unexplored moves, 1 for neutral or still-open ones and 0 for moves
        /// known to lead toward failure.
        /// </summary>
        public float GetWeightMultiplier(int potentualNextColumnIndex)
        {
            return currentNode.GetWeightMultiplier(potentualNextColumnIndex, ++rollingRecursiveTerminator);
        }

        /// <summary>
        /// Marks the current node as a failure and pushes distances back to all parents; the chain
        /// list is emptied so later nodes may be linked again.
        /// </summary>
        public void OnNoWayToStartATriplet(ISimulation simulation)
        {
            // A failure node should always mark itself as StepsFromFailure=0
            currentNode.SetStepsFromFailureRecursive(0, true, 0);
            idValuesInCurrentChainSinceLastReset.Clear();
        }

        /// <summary>
        /// Must be called for every shot in order; Pattern.Count tells where in the triplet this
        /// shot falls (0, 1 or 2 shots already taken).
        /// </summary>
        public void OnRemoveAtColumn(ISimulation simulation, int columnIndex, bool[] columnPossibilities, bool isSecondShotOfDoubleShot)
        {
            // A shot into a disallowed column leaves the graph untouched rather than recording a
            // path that cannot be played.
            if (!columnPossibilities[columnIndex])
            {
                // If the brain put in an invalid shot for any reason, we would fail to track the next shot thrown
                return;
            }

            // This function is called between every shot, and we always keep track of the current node until the game ends
            // At the start of a new triplet, attach a new node to a node at the base of this new triplet
            // Key to dictionary outside of object derived from:
            //      1) Incomplete tiles in any column but one
            //      2) Potentially removable shot blockers
            //      3) Row-shift-specific hash
            //      3) First potentail shot in a triplet (sorted order depending on modifiers)
            //      4) Second potentail shot in a triplet (sorted order depending on modifiers)

            if (isSecondShotOfDoubleShot)
            {
                // The second shot of a double shot has only one follow-up.
                currentNode.PossibleChildrenCount = 1;
            }
            else
            {
                sbyte columnCount = 0;
                for (int i = 0; i < simulation.Board.Columns.Length; ++i)
                {
                    if (columnPossibilities[i])
                    {
                        columnCount++;
                    }
                }
                // Keeps the largest number of allowed columns ever seen at this node, so a later
                // narrower choice does not hide children still to explore.
                currentNode.PossibleChildrenCount = (sbyte)Math.Max(currentNode.PossibleChildrenCount, columnCount);
            }

            // The base hash is taken only before the first shot of a triplet, so all three shots
            // share one board key.
            if (simulation.Pattern.Pattern.Count == 0)
            {
                lastTripletCompleteBaseHash = this.HashColumns(simulation.Board.Columns);
            }

            // If we remove the last shot blocker, this is an interesting configurations
            int shotBlockerCount = this.GetShotBlockerCount(simulation);
            // Counts shots since the blocker count last changed; any change, up or down, restarts
            // it at zero.
            if (shotBlockerCount == lastShotBlockerCount)
            {
                blocksRemovedSinceLastShotBlocker++;
            }
            else
            {
                blocksRemovedSinceLastShotBlocker = 0;
                lastShotBlockerCount = shotBlockerCount;
            }

            int thirdShotInTriplet = -1;
            switch (simulation.Pattern.Pattern.Count)
            {
                case 0:
                    firstShotInTripletColumnIndex = columnIndex;
                    break;
                case 1:
                    secondShotInTripletColumnIndex = columnIndex;
                    break;
                case 2:
                    thirdShotInTriplet = columnIndex;
                    break;
            }
            currentNode = AddChildNode(currentNode, simulation, columnIndex, firstShotInTripletColumnIndex, secondShotInTripletColumnIndex, thirdShotInTriplet);

            // If node does not exist with the right parent, or if node has already been part of this triplet, do not link nodes together
            // If linked together, it would mean we started the same triplet twice and has the potenetial to infinite recurse
            if (!idValuesInCurrentChainSinceLastReset.Contains(currentNode.UniqueId))
            {
                idValuesInCurrentChainSinceLastReset.Add(currentNode.UniqueId);

                // Completed a triplet
                // Ensure that the other permutations will result in valid connections in the graph
                // We do not want to travel third column possibility 1->3 after second shot (column 1)
                // Ensure that the other branches of the children of this new base node exist
                if (simulation.Pattern.Pattern.Count == 2)
                {
                    BuildGraphUponEndingTriplet(simulation, columnIndex);
                }
            }
        }

        /// <summary>
        /// Returns the existing child for the column, else a node with the same state hash from
        /// elsewhere in the graph (linking it as a child), else a new node.
        /// </summary>
        private WeightedNode AddChildNode(WeightedNode parentNode, ISimulation simulation, int columnIndex, int firstShotInTriplet, int secondShotInTriplet, int thirdShotInTriplet)
        {
            WeightedNode childNode = parentNode.GetChild(columnIndex, simulation);
            if (childNode == null)
            {
                // If two paths lead to the same board setup and triplet, we have multiple references to children of the two parent nodes
                // Therefore, we can path a node with a usual parent chain, but it can also connect to a node whose parent chain is not usual.
                // A broken back-chain means information of a failure cannot propagate backwards.
                // We cannot update those reference, they are value types.
                int childNodeHash = this.MergeHash(lastTripletCompleteBaseHash, this.HashFirstThreeColumns(simulation, firstShotInTriplet, secondShotInTriplet, thirdShotInTriplet));
                if (allNodes.ContainsKey(childNodeHash))
                {
                    childNode = allNodes[childNodeHash];
                    // Nodes on the current chain are not relinked, so the current path gains no
                    // cycle.
                    if (!idValuesInCurrentChainSinceLastReset.Contains(childNode.UniqueId))
                    {
                        childNode.AddParentAndLinkChildIfIsNotAlreadyParent(parentNode, columnIndex);
                    }
                }
                else
                {
                    childNode = parentNode.AddNode(columnIndex);
                    allNodes.Add(childNodeHash, childNode);
                }
            }
            return childNode;
        }

        /// <summary>
        /// After a triplet ends, builds the other shot orders of the same three columns from the
        /// previous triplet's root so they lead to the same base node through the shared hash.
        /// </summary>
        private void BuildGraphUponEndingTriplet(ISimulation simulation, int thirdColumnIndex)
        {
            GetPermutationsExcludingCreationTriplet(simulation, thirdColumnIndex);

            // We do not need to recreate the triple that resulted in this base node
            for (int i = 1; i < tempPermutationArray.Length; ++i)
            {
                if (tempPermutationArray[i][0] == -1)
                {
                    break;
                }

                WeightedNode node1 = this.AddChildNode(nodeAtRootOfPreviousTriplet, simulation, tempPermutationArray[i][0], tempPermutationArray[i][0], -1, -1);
                WeightedNode node2 = this.AddChildNode(
                    node1,
                    simulation,
                    tempPermutationArray[i][1],
                    tempPermutationArray[i][0],
                    tempPermutationArray[i][1],
                    -1);

                this.AddChildNode(node2, simulation, tempPermutationArray[i][2], tempPermutationArray[i][0], tempPermutationArray[i][1], tempPermutationArray[i][2]);
            }

            // The node just reached becomes the root for the next triplet's permutations.
            nodeAtRootOfPreviousTriplet = currentNode;

            firstShotInTripletColumnIndex = -1;
            secondShotInTripletColumnIndex = -1;
        }

        /// <summary>
        /// Counts shot blockers above the last segment divider in every column, scanning from the
        /// top down.
        /// </summary>
        private int GetShotBlockerCount(ISimulation simulation)
        {
            int shotBlockerCount = 0;
            for (int i = 0; i < simulation.Board.Columns.Length; ++i)
            {
                for (int j = simulation.Board.Columns[i].Count - 1; j >= 0; --j)
                {
                    IBlock block = simulation.Board.Columns[i][j];
                    if (block.IsPuzzleSegmentDivider)
                    {
                        break;
                    }
                    if (block.BlockType == BlockType.ShotBlocker)
                    {
                        shotBlockerCount++;
                    }
                }
            }
            return shotBlockerCount;
        }

        /// <summary>
        /// True if a blocker changed within the last 3 - shotNumber shots, or if at most three
        /// smashable blocks sit at or above the highest blocker's row.
        /// </summary>
        private bool HasShotBlockerThatMightBeRemovedWithinThreeShotsOrPreviouslyRemovedShotBlocker(ISimulation simulation, int shotNumber)
        {
            if (blocksRemovedSinceLastShotBlocker <= 3 - shotNumber)
            {
                return true;
            }
            int topMostShotBlockerRow = -1;
            for (int i = 0; i < simulation.Board.Columns.Length; ++i)
            {
                for (int j = simulation.Board.Columns[i].Count - 1; j >= 0; --j)
                {
                    IBlock block = simulation.Board.Columns[i][j];
                    if (block.IsPuzzleSegmentDivider)
                    {
                        break;
                    }
                    if (block.BlockType == BlockType.ShotBlocker && block.Row > topMostShotBlockerRow)
                    {
                        topMostShotBlockerRow = block.Row;
                        // Only the topmost blocker of each column is considered.
                        break;
                    }
                }
            }

            if (topMostShotBlockerRow == -1)
            {
                return false;
            }

            int blocksBetweenPotentialShot = 0;
            for (int i = 0; i < simulation.Board.Columns.Length; ++i)
            {
                for (int j = simulation.Board.Columns[i].Count - 1; j >= 0; --j)
                {
                    IBlock block = simulation.Board.Columns[i][j];
                    if (block.IsPuzzleSegmentDivider || block.Row < topMostShotBlockerRow)
                    {
                        // Shot blockers have no effect on block floaters that are at the bottom of the screen
                        break;
                    }
                    if (block.BlockType.IsSmashable())
                    {
                        blocksBetweenPotentialShot++;
                    }
                }
            }
            return blocksBetweenPotentialShot <= 3;
        }

        /// <summary>
        /// A locked shot cannot be swapped with the others, because its position in the triplet
        /// changes the result under the enabled modifiers or board state.
        /// </summary>
        private bool ShouldPermutationLockColumn(ISimulation simulation, int columnIndex, int shotNumber)
        {
            if (simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) ||
                simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) ||
                simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift) ||
                // Node has specifically computed, otherwise we may try to fit this far out in time and sanity-check it when it's too far out to compute
                HasShotBlockerThatMightBeRemovedWithinThreeShotsOrPreviouslyRemovedShotBlocker(simulation, shotNumber))
            {
                return true;
            }

            if (shotNumber == 0 && simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
            {
                return true;
            }

            if (shotNumber == 1)
            {
                if (simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough) ||
                    simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                {
                    return true;
                }
            }

            if (shotNumber == 2)
            {
                if (simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip))
                {
                    return true;
                }
            }

            // A negative index skips the floating blocker lookup.
            if (columnIndex >= 0 && simulation.Board.FloatingBlockers[columnIndex] != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the buffer with row 0 as the played order and then only the orders that swap
        /// unlocked shots; AddPermutation drops duplicates, so repeated columns give fewer rows.
        /// </summary>
        private void GetPermutationsExcludingCreationTriplet(ISimulation simulation, int thirdColumnIndex)
        {
            for (int i = 0; i < tempPermutationArray.Length; ++i)
            {
                for (int j = 0; j < tempPermutationArray[i].Length; ++j)
                {
                    tempPermutationArray[i][j] = -1;
                }
            }
            tempPermutationArray[0][0] = this.firstShotInTripletColumnIndex;
            tempPermutationArray[0][1] = this.secondShotInTripletColumnIndex;
            tempPermutationArray[0][2] = thirdColumnIndex;
            if (this.ShouldPermutationLockColumn(simulation, this.firstShotInTripletColumnIndex, 0))
            {
                if (!this.ShouldPermutationLockColumn(simulation, this.secondShotInTripletColumnIndex, 1) &&
                    !this.ShouldPermutationLockColumn(simulation, thirdColumnIndex, 2))
                {
                    this.AddPermutation(this.firstShotInTripletColumnIndex, thirdColumnIndex, this.secondShotInTripletColumnIndex);
                }
            }
            else if (this.ShouldPermutationLockColumn(simulation, this.secondShotInTripletColumnIndex, 1))
            {
                if (!this.ShouldPermutationLockColumn(simulation, thirdColumnIndex, 2) && this.firstShotInTripletColumnIndex != this.secondShotInTripletColumnIndex && thirdColumnIndex != this.secondShotInTripletColumnIndex)
                {
                    this.AddPermutation(thirdColumnIndex, this.secondShotInTripletColumnIndex, this.firstShotInTripletColumnIndex);
                }
            }
            else
            {
                if (this.ShouldPermutationLockColumn(simulation, thirdColumnIndex, 2))
                {
                    this.AddPermutation(this.secondShotInTripletColumnIndex, this.firstShotInTripletColumnIndex, thirdColumnIndex);
                }
                else
                {
                    this.AddPermutation(this.firstShotInTripletColumnIndex, thirdColumnIndex, this.secondShotInTripletColumnIndex);
                    this.AddPermutation(this.secondShotInTripletColumnIndex, this.firstShotInTripletColumnIndex, thirdColumnIndex);
                    this.AddPermutation(this.secondShotInTripletColumnIndex, thirdColumnIndex, this.firstShotInTripletColumnIndex);
                    this.AddPermutation(thirdColumnIndex, this.firstShotInTripletColumnIndex, this.secondShotInTripletColumnIndex);
                    this.AddPermutation(thirdColumnIndex, this.secondShotInTripletColumnIndex, this.firstShotInTripletColumnIndex);
                }
            }
        }

        /// <summary>
        /// Writes into the first empty row unless the same order is already present; if all six
        /// rows are full the order is dropped.
        /// </summary>
        private void AddPermutation(int column0, int column1, int column2)
        {
            for (int i = 0; i < tempPermutationArray.Length; ++i)
            {
                if (tempPermutationArray[i][0] == column0 && tempPermutationArray[i][1] == column1 && tempPermutationArray[i][2] == column2)
                {
                    return;
                }
                if (tempPermutationArray[i][0] == -1)
                {
                    tempPermutationArray[i][0] = column0;
                    tempPermutationArray[i][1] = column1;
                    tempPermutationArray[i][2] = column2;
                    break;
                }
            }
        }

        /// <summary>
        /// Three compare-swaps leave a &lt;= b &lt;= c, e.g. (3,0,2) becomes (0,2,3).
        /// </summary>
        private void QuickSort(ref int a, ref int b, ref int c)
        {
            QuickSort(ref a, ref c);
            QuickSort(ref a, ref b);
            QuickSort(ref b, ref c);
        }

        private void QuickSort(ref int a, ref int b)
        {
            if (a > b)
            {
                int temp = b;
                b = a;
                a = temp;
            }
        }

        /// <summary>
        /// Sorts only the unlocked shots, using the same lock rules as
        /// GetPermutationsExcludingCreationTriplet, so every permitted reordering hashes alike.
        /// </summary>
        private int HashFirstThreeColumns(ISimulation simulation, int firstShotInTriplet, int secondShotInTriplet, int thirdShotInTriplet)
        {
            if (secondShotInTriplet != -1)
            {
                if (thirdShotInTriplet != -1)
                {
                    // We know it's a 3-part column
                    if (ShouldPermutationLockColumn(simulation, firstShotInTriplet, 0))
                    {
                        if (!ShouldPermutationLockColumn(simulation, secondShotInTriplet, 1) &&
                            !ShouldPermutationLockColumn(simulation, thirdShotInTriplet, 2))
                        {
                            QuickSort(ref secondShotInTriplet, ref thirdShotInTriplet);
                        }
                    }
                    else if (ShouldPermutationLockColumn(simulation, secondShotInTriplet, 1))
                    {
                        if (!ShouldPermutationLockColumn(simulation, thirdShotInTriplet, 2) &&
                            firstShotInTriplet != secondShotInTriplet && thirdShotInTriplet != secondShotInTriplet)
                        {
                            QuickSort(ref firstShotInTriplet, ref thirdShotInTriplet);
                        }
                    }
                    else
                    {
                        if (ShouldPermutationLockColumn(simulation, thirdShotInTriplet, 2))
                        {
                            QuickSort(ref firstShotInTriplet, ref secondShotInTriplet);
                        }
                        else
                        {
                            QuickSort(ref firstShotInTriplet, ref secondShotInTriplet, ref thirdShotInTriplet);
                        }
                    }
                }
                else
                {
                    if (!ShouldPermutationLockColumn(simulation, firstShotInTriplet, 0) &&
                       !ShouldPermutationLockColumn(simulation, secondShotInTriplet, 1))
                    {
                        QuickSort(ref firstShotInTriplet, ref secondShotInTriplet);
                    }
                }
            }
            // Base-5 encoding with -1 mapped to 0 for up to five columns, e.g. shots 2,0,-1 give 3
            // + 5 + 0 = 8.
            return firstShotInTriplet + 1 + 5 * (secondShotInTriplet + 1) + 25 * (thirdShotInTriplet + 1);
        }

        private int HashColumns(List<IBlock>[] columns)
        {
            int filledBlocksHash = 0;
            int incompleteBlocksPerColumnHash = 0;

            // Get index of last divider
            int lastSegmentDividerIndex = 0;
            // Only the first column is scanned for the divider, and its index is used for every
            // column.
            for (int j = columns[0].Count - 1; j >= 0; --j)
            {
                if (columns[0][j].IsPuzzleSegmentDivider)
                {
                    lastSegmentDividerIndex = j + 1;
                    break;
                }
            }

            int cumulativeTileCountFactor = 1;
            for (int i = 0; i < columns.Length; ++i)
            {
                int incompleteTilesInColumn = 0;

                for (int j = lastSegmentDividerIndex; j < columns[i].Count; ++j)
                {
                    IBlock block = columns[i][j];
                    if (!block.BlockType.IsFloatingBlocker())
                    {
                        incompleteTilesInColumn++;
                    }
                    int shotKind = 0;
                    switch (block.BlockType)
                    {
                        // This is partially hashing the RNG, which probably won't repeat anyway so this is penny-shaving
                        case BlockType.Blue:
                            shotKind = 1299709;
                            break;
                        case BlockType.Red:
                            shotKind = 1299721;
                            break;
                        case BlockType.Yellow:
                            shotKind = 1299743;
                            break;
                        case BlockType.Green:
                            shotKind = 1299763;
                            break;
                        case BlockType.Purple:
                            shotKind = 1299791;
                            break;
                        case BlockType.Wildcard:
                            shotKind = 1299811;
                            break;
                        case BlockType.ShotBlocker:
                            shotKind = 1299817;
                            break;
                        case BlockType.FloatingBlockerCountdown:
                            switch (block.CountdownBlockerNumber)
                            {
                                case 3:
                                    shotKind = 1299821;
                                    break;
                                case 2:
                                    shotKind = 1299827;
                                    break;
                                default:
                                    shotKind = 1299833;
                                    break;
                            }
                            break;
                        default: break;
                    }
                    // Mostly accurate compact board hash assuming row shift...
                    filledBlocksHash += (5 + block.Column + (columns.Length * block.Row)) * shotKind;
                }
                incompleteBlocksPerColumnHash += cumulativeTileCountFactor * incompleteTilesInColumn;
                // Each column takes one base-13 digit, so each column's count must stay below 13
                // for the digits not to collide.
                cumulativeTileCountFactor *= 13; // Tiles/column - Max combo size + 1
            }
            // The low 19 bits hold the per-column counts and bits 19 to 24 hold six bits of block
            // contents; a negative sum gives a negative remainder, which sets the high bits.
            return incompleteBlocksPerColumnHash | (filledBlocksHash % 64) << 19;
        }

        private int MergeHash(int baseHash, int tripletHash)
        {
            int incompleteBlocksPerColumnHash = baseHash & 524287;
            int filledBlocksHash = baseHash >> 19;
            // The low 19 bits are multiplied by the triplet code and the content bits shifted up
            // to bit 26; overflow and overlapping bits are possible, so distinct states can share
            // a key.
            return ((incompleteBlocksPerColumnHash) * tripletHash) | filledBlocksHash << 26;
        }
    }
}
