/*
 * Computer-player brain that plans whenever its action queue is empty during play. It scans each
 * column's top run of matching smashable blocks, picks the block type with the best score, and
 * queues a think delay with random movement, then up to three seek-and-destroy shots ordered by
 * wrapped column distance, then a wait for missiles. It keeps lastMatchUnfinished and
 * lastMatchBlockType between plans, and these change scoring and targeting for the next plan.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Players.Brains
{
    public sealed class AIPathingBrain : BasePlayerBrain
    {
        private readonly AISettings settings;
        /// <summary>
        /// Set by the first EnqueueThinkAction after construction or Clear, so only that first
        /// think waits RoundStartTime; later thinks use the good or bad match times.
        /// </summary>
        private bool roundStarted;
        private bool lastMatchWasGood;

        /// <summary>
        /// Reference column for ShipBlockComparator; planning moves it to each chosen target in
        /// turn and then restores the real ship column.
        /// </summary>
        private int shipColumn;
        private int numberOfColumns;
        /// <summary>
        /// Cached in Think before planning; a column distance above this half-width counts as
        /// shorter the other way round.
        /// </summary>
        private float wrapDistance;

        /// <summary>
        /// True after a plan that found fewer than three targets, but never for two plans in a row;
        /// while it is set, the last type is penalised and shooting stops after the first typed
        /// target.
        /// </summary>
        private bool lastMatchUnfinished;
        private BlockType lastMatchBlockType;
        private Random random;

        public AIPathingBrain(AISettings settings, IRandomHelperFactory randomHelperFactory, IPlayer player)
            : base(player)
        {
            this.settings = settings;
            this.lastMatchUnfinished = false;
            this.lastMatchBlockType = BlockType.Wildcard;

            //Do not keep the random seed, we want the seed to be different per run
            this.random = RandomHelper.GetRandomFromSeed(randomHelperFactory.GetNewRandomSeed());
        }

        public override void SetSimulation(ISimulation simulation, int? position)
        {
            Simulation = simulation;
            if (Simulation.Ship == null || !Simulation.Ship.IsActive)
            {
                Simulation.AddShip(position.HasValue ? position.Value : -1);
            }
        }

        public override void Think(float elapsedTime)
        {
            // Nothing advances outside the Playing state or while the board still owes rows for
            // its initial configuration.
            if (Simulation.SimulationState != SimulationState.Playing || Simulation.Board.HasPendingRowToAddForInitialConfiguration)
            {
                return;
            }

            StateManager.Update(elapsedTime);

            // A new plan is made only once every queued action has finished; the column count and
            // wrap distance must be set first because the comparators used during planning read
            // them.
            if (StateManager.Count == 0)
            {
                this.numberOfColumns = Simulation.Board.NumberOfColumns;
                this.wrapDistance = Simulation.Board.NumberOfColumns / 2f;
                PlanNextThreeMoves(Simulation);
            }
        }

        public override void Clear(bool clearForRespawn)
        {
            base.Clear(clearForRespawn);

            this.lastMatchUnfinished = false;
            this.lastMatchBlockType = BlockType.Wildcard;
            this.roundStarted = false;
            this.lastMatchWasGood = false;
        }

        public override float GetDelayTime(ActionType actionType)
        {
            var time = actionType == ActionType.Fire ? settings.PostFireTime : settings.PostMoveTime;
            // With probability DelayChance, an extra uniform delay in [MinDelayTime, MaxDelayTime)
            // is added; e.g. PostMoveTime 0.2, min 0.1, max 0.5 and a draw of 0.25 give 0.2 + 0.1
            // + 0.25 * 0.4 = 0.4.
            if (random.NextDouble() < settings.DelayChance)
            {
                float minTime = settings.MinDelayTime;
                float maxTime = settings.MaxDelayTime;
                time += (float)(minTime + (random.NextDouble() * (maxTime - minTime)));
            }
            return time;
        }

        /// <summary>
        /// Scores a type by rowClosest as a fraction of NumberOfRows, in bands of at least 0.9, at
        /// least 0.8, at least 0.5, and below. In each band, a direct match beats a match with
        /// wildcards, which beats neither. Below the top band, the no-match case scores only if
        /// overallClosest's ratio is under 0.9; otherwise it stays at 0.05. Example: with 10 rows,
        /// rowClosest 8 and only a wildcard match, the weight is 0.8.
        /// </summary>
        private float GetDesiredWeight(int overallClosest, int rowClosest, bool canMatch, bool canMatchWithWildcards)
        {
            var highBlockPoint = (float)overallClosest / (float)Simulation.Board.NumberOfRows;
            var rowClosestRatio = ((float)rowClosest / (float)Simulation.Board.NumberOfRows);

            const float veryHighestPoint = .5f;
            const float highestPoint = .8f;
            const float highPoint = .9f;

            float weight = .05f;

            if (rowClosestRatio >= highPoint)
            {
                if (canMatch)
                {
                    weight = 1f;
                }
                else if (canMatchWithWildcards)
                {
                    weight = .95f;
                }
                else
                {
                    weight = .15f;
                }
            }
            else if (rowClosestRatio >= highestPoint)
            {
                if (canMatch)
                {
                    weight = .85f;
                }
                else if (canMatchWithWildcards)
                {
                    weight = .8f;
                }
                else if (highBlockPoint < highPoint)
                {
                    weight = .4f;
                }
            }
            else if (rowClosestRatio >= veryHighestPoint)
            {
                if (canMatch)
                {
                    weight = .6f;
                }
                else if (canMatchWithWildcards)
                {
                    weight = .55f;
                }
                else if (highBlockPoint < highPoint)
                {
                    weight = .35f;
                }
            }
            else // A match our piece will reach eventually
                if (canMatch)
                {
                    weight = .3f;
                }
                else if (canMatchWithWildcards)
                {
                    weight = .25f;
                }
                else if (highBlockPoint < highPoint)
                {
                    weight = .15f;
                }
            return weight;
        }

        private void EnqueueThinkAction()
        {
            if (!roundStarted)
            {
                roundStarted = true;
                StateManager.Enqueue(PoolManager.GetNewThinking(settings.RoundStartTime));
            }
            else
            {
                this.StateManager.Enqueue(PoolManager.GetNewThinking(lastMatchWasGood ? settings.PostGoodMatchTime : settings.PostBadMatchTime));
            }

            this.EnqueueNewRandomColumnMovement(random, Simulation.Ship.Column, settings.FirstRandomMovementProbability, settings.SecondaryRandomMovementProbability, settings.KnowsHowToSnap, 0);
        }

        private void EnqueueWaitForThinkResult(bool goodMatch)
        {
            lastMatchWasGood = goodMatch;
            this.StateManager.Enqueue(PoolManager.GetNewWaitingForMissiles(Simulation));
        }

        private void PlanNextThreeMoves(ISimulation simulation)
        {
            // Stays true only when no active Block piece exists anywhere on the board; then only
            // the think and random movement are queued.
            bool colIsEmpty = true;

            for (int i = 0; i < simulation.Board.Pieces.Count; i++)
            {
                var piece = simulation.Board.Pieces[i];
                if (piece.IsActive && piece.PieceType == PieceType.Block)
                {
                    colIsEmpty = false;
                    break;
                }
            }

            if (colIsEmpty)
            {
                EnqueueThinkAction();
                return;
            }

            int overallHighest = 0;
            int overallLoweset = int.MaxValue;

            var columns = new List<BlockStack>(simulation.Board.Columns.Length);
            // Indexed by (int)BlockType, so every BlockType value, Wildcard included, must be
            // below 7. counts tallies blocks by stack type, rowOfHighestOfType keeps the largest
            // LowestRow per type, and wildcardRelatedCount sums the leading wildcards of each
            // type's stacks.
            var counts = new int[7];
            var rowOfHighestOfType = new int[7];
            var weightedRow = new float[7];

            var blockAtShip = BlockType.Wildcard;
            var totalWildcards = 0;
            var wildcardRelatedCount = new int[7];

            // Stack numbers run opposite to the array index, so Columns[0] becomes Column
            // Length-1; the decrement comes before the skip so skipped columns still use up their
            // number.
            int column = simulation.Board.Columns.Length - 1;

            for (int x = 0; x < simulation.Board.Columns.Length; ++x)
            {
                var col = simulation.Board.Columns[x];
                var start = true;
                var current = new BlockStack(column);
                column -= 1;

                if (col.Count == 0 || !col[col.Count - 1].BlockType.IsSmashable())
                {
                    continue;
                }

                // Walks from the last element back toward index 0 and stops at an unsmashable
                // block or at a typed block that differs from the run's type. Example: from the
                // end, W, W, R, R, G gives WildCards 2, Depth 2, type R and four blocks, and
                // raises both counts[Wildcard] and counts[R] by 2.
                for (int i = col.Count - 1; i >= 0; i--)
                {
                    var block = col[i];
                    if (!block.BlockType.IsSmashable())
                    {
                        break;
                    }
                    else if (current.BlockType != block.BlockType && current.BlockType != BlockType.Wildcard && block.BlockType != BlockType.Wildcard)
                    {
                        break;
                    }

                    if (start)
                    {
                        start = false;
                        current.LowestRow = block.Row;
                        if (block.Row < overallLoweset)
                        {
                            overallLoweset = block.Row;
                        }

                        if (block.Row > overallHighest)
                        {
                            overallHighest = block.Row;
                        }
                    }

                    current.Blocks.Add(block);

                    // Only wildcards before the first typed block count as WildCards; later
                    // wildcards add to Depth as part of that type's run.
                    if (current.BlockType == BlockType.Wildcard && block.BlockType == BlockType.Wildcard)
                    {
                        current.WildCards += 1;
                        totalWildcards += 1;
                    }
                    else
                    {
                        current.Depth += 1;
                        if (block.BlockType != BlockType.Wildcard)
                        {
                            current.BlockType = block.BlockType;
                        }
                    }

                    counts[(int)current.BlockType] += 1;
                }

                if (current.BlockType != BlockType.Wildcard)
                {
                    weightedRow[(int)current.BlockType] += current.LowestRow * current.Depth;
                    if (rowOfHighestOfType[(int)current.BlockType] < current.LowestRow)
                    {
                        rowOfHighestOfType[(int)current.BlockType] = current.LowestRow;
                    }

                    if (simulation.Ship.Column == current.Column)
                    {
                        blockAtShip = current.BlockType;
                    }

                    wildcardRelatedCount[(int)current.BlockType] += current.WildCards;
                }

                columns.Add(current);
            }//Done preparing

            //apply weight after we know lowest and total wildcards
            for (int i = 0; i < columns.Count; ++i)
            {
                var s = columns[i];
                s.ApplyDepthWeight(overallHighest, overallLoweset);
            }//Done preparing

            // While type is still Wildcard, the first type with blocks is taken unconditionally,
            // so the initial weight of -3 is never compared.
            BlockType type = BlockType.Wildcard;
            var weight = -3f;
            int typeCount = 0;
            int typeRow = 0;

            //Decide on which category is best next to add stacks to
            for (int i = 0; i < counts.Length; ++i)
            {
                if (i != (int)BlockType.Wildcard)
                {
                    if (counts[i] > 0)
                    {
                        var count = counts[i];
                        var row = rowOfHighestOfType[i];
                        // A type can match with three of its own blocks, or with wildcards outside
                        // its own stacks; e.g. count 2, totalWildcards 3 and wildcardRelatedCount
                        // 1 give 2 + 3 - 1 = 4, which is at least 3.
                        var newWeight = GetDesiredWeight(overallHighest, row, count >= 3, count + totalWildcards - wildcardRelatedCount[i] >= 3);

                        // After a short plan, the type just fired at drops to -2; other types gain
                        // 1 for one block or more than three, gain 0.5 for two, and lose 1 for
                        // exactly three.
                        if (lastMatchUnfinished)
                        {
                            if (i == (int)lastMatchBlockType)
                            {
                                newWeight = -2f;
                            }
                            else
                            {
                                if (count == 1 || count > 3)
                                {
                                    newWeight += 1;
                                }
                                else if (count == 3)
                                {
                                    newWeight -= 1;
                                }
                                else
                                {
                                    newWeight += .5f;
                                }
                            }
                        }

                        // A later type replaces the current choice only when ChooseTypeToUse
                        // returns it, so a full tie keeps the earlier type.
                        if (type == BlockType.Wildcard || type != ChooseTypeToUse(blockAtShip, type, weight, typeCount, typeRow, (BlockType)i, newWeight, count, row))
                        {
                            type = (BlockType)i;
                            typeCount = count;
                            typeRow = row;
                            weight = newWeight;
                        }
                    }//done auto set new
                }
            }//Done deciding

            // last match match wasnt complete and we now have our first block or 3 candidates of some other block type
            var canFindWildcards = typeCount < 3 && !lastMatchUnfinished && !(totalWildcards - wildcardRelatedCount[(int)type] + typeCount < 3);

            // Targets are the chosen type's stacks, plus wildcard-bearing stacks when
            // canFindWildcards holds; e.g. typeCount 2, totalWildcards 2 and related 0 give 4,
            // which is enough.
            var activeColumns = new List<BlockStack>();
            for (int i = 0; i < columns.Count; ++i)
            {
                var stack = columns[i];
                if (stack.BlockType == type || (canFindWildcards && (stack.BlockType == BlockType.Wildcard || stack.WildCards > 0)))
                {
                    activeColumns.Add(stack);
                }
            }

            this.shipColumn = simulation.Ship.Column;

            //get the three best matching
            var futureBlocks = new List<IBlock>();
            // Each outer pass collects the stacks whose current LowestRow is largest and takes at
            // most one block from each, nearest to the previous pick first; heights are recomputed
            // on the next pass.
            while (activeColumns.Count > 0 && futureBlocks.Count < 3)
            {
                var bestCandidates = new List<BlockStack>();
                var bestHeight = int.MinValue;

                for (int i = 0; i < activeColumns.Count; ++i)
                {
                    var candidate = activeColumns[i];

                    if (bestHeight < candidate.LowestRow)
                    {
                        bestHeight = candidate.LowestRow;
                        bestCandidates.Clear();
                        bestCandidates.Add(candidate);
                    }
                    else if(bestHeight == candidate.LowestRow)
                    {
                        bestCandidates.Add(candidate);
                    }
                }//Done finding candidates with best heights

                this.shipColumn = simulation.Ship.Column;
                while (bestCandidates.Count > 0 && futureBlocks.Count < 3)
                {
                    bestCandidates.Sort(this.ShipBlockComparator);

                    var bestCandidate = bestCandidates[0];
                    bestCandidates.RemoveAt(0);
                    this.shipColumn = bestCandidate.Column;

                    var newBlock = bestCandidate.Blocks[0];

                    var done = false;
                    futureBlocks.Add(newBlock);

                    // A wildcard from the chosen type's stack uses up a leading wildcard if any
                    // remain, otherwise one unit of Depth; other stacks give up only their leading
                    // wildcards and are done when those run out.
                    if (newBlock.BlockType == BlockType.Wildcard)
                    {
                        if (bestCandidate.BlockType == type)
                        {
                            if (bestCandidate.WildCards > 0)
                            {
                                bestCandidate.WildCards -= 1;
                                done = 1 == bestCandidate.Blocks.Count;
                            }
                            else
                            {
                                bestCandidate.Depth -= 1;
                                done = 0 == bestCandidate.Depth;
                            }
                        }
                        else//matching newly added wildcards
                        {
                            bestCandidate.WildCards -= 1;
                            done = 0 == bestCandidate.WildCards;
                        }
                    }
                    else
                    {
                        bestCandidate.Depth -= 1;
                        done = 0 == bestCandidate.Depth;
                    }

                    // An unfinished stack drops the used block, and its LowestRow moves to the
                    // next block's row, which can change its rank in the next outer pass.
                    if (!done)
                    {
                        bestCandidate.Blocks.RemoveAt(0);
                        bestCandidate.LowestRow = bestCandidate.Blocks[0].Row;
                    }
                    else
                    {
                        activeColumns.Remove(bestCandidate);
                    }
                }
            }//Done getting three best columns

            // Restored so the shot order starts from the real ship column; the think and random
            // movement are queued ahead of the shots.
            this.shipColumn = simulation.Ship.Column;
            this.EnqueueThinkAction();

            bool goodMatch = futureBlocks.Count == 3;
            lastMatchBlockType = BlockType.Wildcard;
            while (futureBlocks.Count > 0)
            {
                // Shots are queued nearest first, each measured from the previous target; while
                // recovering from a short plan, the loop stops after the first typed target and
                // marks the plan not good.
                futureBlocks.Sort(this.ShipBlockComparator);

                EnqueueSeekAndDestroy(futureBlocks[0].Column, numberOfColumns, true, false, false, settings.KnowsHowToSnap, 0);
                this.shipColumn = futureBlocks[0].Column;
                if (futureBlocks[0].BlockType != BlockType.Wildcard)
                {
                    lastMatchBlockType = futureBlocks[0].BlockType;
                }

                futureBlocks.RemoveAt(0);
                if (lastMatchUnfinished && lastMatchBlockType != BlockType.Wildcard)
                {
                    goodMatch = false;
                    break;
                }
            }
            // Set only when this plan fell short and the previous one did not; e.g. a two-target
            // plan after a full one sets it, and the next plan clears it.
            lastMatchUnfinished = !goodMatch && !lastMatchUnfinished;

            this.EnqueueWaitForThinkResult(goodMatch);
        }

        /// <summary>
        /// Compares by weight, then the larger row, then the larger count, then the type under the
        /// ship, and otherwise returns type1; e.g. with equal weights and rows 7 and 5, type1 wins.
        /// </summary>
        private BlockType ChooseTypeToUse(BlockType blockAtShip, BlockType type1, float weight1, int count1, int row1, BlockType type2, float weight2, int count2, int row2)
        {
            //Weight first than use row than count then use the type align with the block
            if (weight1 > weight2)
            {
                return type1;
            }
            else if (weight2 > weight1)
            {
                return type2;
            }
            else if(row1 > row2)
            {
                return type1;
            }
            else if (row2 > row1)
            {
                return type2;
            }
            else if (count1 > count2)
            {
                return type1;
            }
            else if (count2 > count1)
            {
                return type2;
            }
            else if (blockAtShip == type1)
            {
                return type1;
            }
            else if (blockAtShip == type2)
            {
                return type2;
            }
            else
            {
                return type1;
            }
        }

        private int ShipBlockComparator(BlockStack x, BlockStack y)
        {
            return this.ShipBlockComparator(x.Column, y.Column);
        }

        private int ShipBlockComparator(IBlock x, IBlock y)
        {
            return this.ShipBlockComparator(x.Column, y.Column);
        }

        /// <summary>
        /// Distance from shipColumn wraps: a distance above wrapDistance becomes numberOfColumns
        /// minus it, so with 7 columns and the ship at 0, column 6 is 1 away and comes before
        /// column 2. Equal distances favour the smaller column, with a wrapped one shifted by a
        /// full width; with 6 columns and the ship at 0, columns 2 and 4 are both 2 away, and 2 + 6
        /// - 4 = 4 puts column 4 first.
        /// </summary>
        private int ShipBlockComparator(int xColumn, int yColumn)
        {
            var dx = System.Math.Abs(xColumn - this.shipColumn);
            var wrapX = false;
            if (dx > this.wrapDistance)
            {
                wrapX = true;
                dx = System.Math.Abs(this.numberOfColumns - dx) % this.numberOfColumns;
            }

            var dy = System.Math.Abs(yColumn - this.shipColumn);
            var wrapY = false;
            if (dy > this.wrapDistance)
            {
                wrapY = true;
                dy = System.Math.Abs(this.numberOfColumns - dy) % this.numberOfColumns;
            }

            var result = dx - dy;
            if (result == 0)// then prefer the left
            {
                result = xColumn + (wrapY ? this.numberOfColumns : 0) - (yColumn + (wrapX ? this.numberOfColumns : 0));
            }
            return result;
        }

        /// <summary>
        /// One column's top run: its blocks top-first, its type (Wildcard until a typed block is
        /// seen), its leading WildCards, the Depth of the typed part, and the LowestRow of its
        /// current first block.
        /// </summary>
        public class BlockStack
        {
            public BlockStack(int column)
            {
                this.Blocks = new List<IBlock>();
                this.Column = column;
                this.BlockType = BlockType.Wildcard;
                this.Depth = 0;
                this.WildCards = 0;
                this.LowestRow = 0;
            }

            public List<IBlock> Blocks { get; set; }

            public int Column { get; set; }

            public int Depth { get; set; }

            public int LowestRow { get; set; }

            public int WildCards { get; set; }

            public BlockType BlockType { get; set; }

            public void ApplyDepthWeight(int overallLowest, int overallHighest)
            {
            }
        }
    }
}
