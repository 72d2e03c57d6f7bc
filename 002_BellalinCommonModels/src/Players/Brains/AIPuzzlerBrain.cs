/*
 * Drives a computer-controlled player for a column-based block-matching puzzle mode by running a
 * queue of timed states and choosing which column to shoot next. Think advances the state manager
 * and, once its queue is empty, calls PlanNextMove. PlanNextMove scores every column where the
 * pattern can start or complete a triplet by multiplying many heuristic factors from AISettings,
 * picks one at random in proportion to those scores, and enqueues a seek-and-destroy followed by a
 * wait-and-think cycle. Each factor is looked up by the current pattern count and the enabled
 * configuration modifiers. The memory graph scales the scores and is told about every shot, reset
 * and respawn.
 */
namespace Bellalin.Common.Models.Players.Brains
{
    using Bellalin.Common.Models.BoardPieces;
    using Bellalin.Common.Models.Boards;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Pooling;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Simulations;
    using Bellalin.Common.Models.Utilities;
    using System;

    public sealed class AIPuzzlerBrain : BasePlayerBrain
    {
        #region Fields
        /// <summary>
        /// Upper bound for the factors that multiply one weight by itself repeatedly (gapped
        /// column, repeated color lock, color gaps, color changes). Once the running product passes
        /// 500 the loop stops and returns at once, so the result can reach roughly 500 times one
        /// more factor but does not grow without limit.
        /// </summary>
        private const float MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions = 500;

        /// <summary>
        /// False until the first EnqueueThinkAction after construction or Clear, which then waits
        /// RoundStartTime instead of a post-match time.
        /// </summary>
        private bool roundStarted;
        /// <summary>
        /// Set by EnqueueWaitForThinkResult and read by EnqueueThinkAction to pick the pause after
        /// a shot; they describe the shot just queued, not one already resolved.
        /// </summary>
        private bool lastMatchWasGood;
        private bool lastMatchWasComplete;

        /// <summary>
        /// Cached from the board in Think just before planning and passed on by RemoveAtColumn to
        /// EnqueueSeekAndDestroy.
        /// </summary>
        private int numberOfColumns;
        private float wrapDistance;

        /// <summary>
        /// Per-brain generator seeded from the factory, so each AI instance draws its own sequence
        /// for delays, column picks and random movement.
        /// </summary>
        private Random random;

        private ConfigurationModifierSettings configurationModifierSettings;

        /// <summary>
        /// Scratch counts indexed by (int)BlockType, reused by the repeated color lock weight on
        /// every call; every standard-color BlockType value must be below
        /// PatternMatch.Colors.Length or the increment goes out of range.
        /// </summary>
        private int[] tempColorCounts;
        private MemoryGraph memoryGraph;
        /// <summary>
        /// One flag per column, set by PlanNextMove for columns that pass CanStartOrCompleteTriplet
        /// (even if their final weight is zero), then handed to the memory graph when a shot is
        /// recorded.
        /// </summary>
        private bool[] columnPossibilities;

        /// <summary>
        /// Exponent applied by NormalizeWeight to every heuristic factor; 1 leaves the factors as
        /// configured.
        /// </summary>
        private float weightMultiplier;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Both per-column arrays have a fixed length of 7, and PlanNextMove indexes them by
        /// Board.Columns.Length, so a board must have at most seven columns.
        /// </summary>
        public AIPuzzlerBrain(AISettings settings, ConfigurationModifierSettings configurationModifierSettings, float weightMultiplier, IRandomHelperFactory randomHelperFactory,
            IPlayer player)
            : base(player)
        {
            this.AISettings = settings;
            this.configurationModifierSettings = configurationModifierSettings;
            this.weightMultiplier = weightMultiplier;
            this.random = RandomHelper.GetRandomFromSeed(randomHelperFactory.GetNewRandomSeed());

            this.ColumnWeights = new float[7];
            this.columnPossibilities = new bool[7];

            this.tempColorCounts = new int[PatternMatch.Colors.Length];

            this.memoryGraph = new MemoryGraph();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Static, so it affects every AIPuzzlerBrain at once; when true, SetSimulation keeps the
        /// memory graph's current contents instead of clearing them.
        /// </summary>
        public static bool SkipMemoryClearingWhenSettingSimulation { get; set; }

        public AISettings AISettings { get; set; }

        /// <summary>
        /// After PlanNextMove, holds each column's final score (0 for columns that cannot start a
        /// triplet or scored zero); public so callers can read the scores, for example after
        /// planning with actOnPlan false.
        /// </summary>
        public float[] ColumnWeights { get; set; }
        #endregion

        #region Public Methods and Operators
        /// <summary>
        /// Binds the brain to a simulation, giving it a ship if it has none or the existing one is
        /// inactive; a null position is passed on as -1.
        /// </summary>
        public override void SetSimulation(ISimulation simulation, int? position)
        {
            this.Simulation = simulation;

            if (this.Simulation.Ship == null || !this.Simulation.Ship.IsActive)
            {
                this.Simulation.AddShip(position.HasValue ? position.Value : -1);
            }

            // The memory graph is cleared with clearForRespawn false here, unlike Clear, which
            // passes its own flag through.
            if (!SkipMemoryClearingWhenSettingSimulation)
            {
                this.memoryGraph.Clear(this.Simulation, false);
            }
        }

        /// <summary>
        /// Does nothing until the simulation is playing, the weapon can fire and no
        /// initial-configuration row is pending; then the queued states run, and only when they
        /// have all finished is a new move planned.
        /// </summary>
        public override void Think(float elapsedTime)
        {
            if (this.Simulation.SimulationState != SimulationState.Playing || !this.Simulation.CanFireWeapon || this.Simulation.Board.HasPendingRowToAddForInitialConfiguration)
            {
                return;
            }
            else
            {
                // States queued earlier (waiting for missiles, thinking pauses, moves,
                // seek-and-destroy) consume elapsed time here; planning happens only once the
                // queue has drained, so at most one plan is in flight.
                this.StateManager.Update(elapsedTime);
                if (this.StateManager.Count == 0)
                {
                    this.numberOfColumns = this.Simulation.Board.NumberOfColumns;
                    this.wrapDistance = this.Simulation.Board.NumberOfColumns / 2.0f;

                    // Despite the variable name, the loop checks whether any active piece of type
                    // Block exists at all; finding one sets the flag false and stops the scan.
                    bool allTopMostRowsAreFloatingBlockers = true;
                    for (int i = 0; i < this.Simulation.Board.Pieces.Count; i++)
                    {
                        IBoardPiece boardPiece = this.Simulation.Board.Pieces[i];
                        if (boardPiece.IsActive && boardPiece.PieceType == PieceType.Block)
                        {
                            allTopMostRowsAreFloatingBlockers = false;
                            break;
                        }
                    }

                    // With no active Block piece there is nothing to aim at, so the brain only
                    // re-queues a wait, a think pause and random movement, and checks again after
                    // they run.
                    if (allTopMostRowsAreFloatingBlockers)
                    {
                        this.EnqueueThinkAction();
                    }
                    else
                    {
                        this.PlanNextMove(this.Simulation, true);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the match flags so the next think cycle uses RoundStartTime, clears the memory
        /// graph with the respawn flag passed through, and immediately queues a fresh think cycle.
        /// </summary>
        public override void Clear(bool clearForRespawn)
        {
            base.Clear(clearForRespawn);
            this.roundStarted = false;
            this.lastMatchWasGood = false;
            this.lastMatchWasComplete = false;

            this.memoryGraph.Clear(this.Simulation, clearForRespawn);

            this.EnqueueThinkAction();
        }

        /// <summary>
        /// Computes the pause after an action. It starts at PostFireTime for Fire and PostMoveTime
        /// for everything else, or 3 seconds for ResetPuzzle. With probability DelayChance this is
        /// replaced by a uniform value in [MinDelayTime, MaxDelayTime), which also replaces the
        /// ResetPuzzle value. Each enabled modifier then multiplies the result, so the factors
        /// compound: with ShotBlockers and Wildcards enabled, 0.5 becomes 0.5 × 1.05 × 1.2 = 0.63.
        /// </summary>
        public override float GetDelayTime(ActionType actionType)
        {
            float delayTime = actionType == ActionType.Fire ? this.AISettings.PostFireTime : this.AISettings.PostMoveTime;
            if (actionType == ActionType.ResetPuzzle)
            {
                delayTime = 3;
            }
            if (this.random.NextDouble() < this.AISettings.DelayChance)
            {
                float minDelayTime = this.AISettings.MinDelayTime;
                float maxDelayTime = this.AISettings.MaxDelayTime;
                delayTime = (float)(minDelayTime + (this.random.NextDouble() * (maxDelayTime - minDelayTime)));
            }

            // The null check means a brain built without modifier settings gets unscaled delays,
            // but the weight lookups below read these settings without such a check.
            if (this.configurationModifierSettings != null)
            {
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ShotBlockers))
                {
                    delayTime *= 1.05f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.FloatingBlockers))
                {
                    delayTime *= 1.15f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Wildcards))
                {
                    delayTime *= 1.2f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
                {
                    delayTime *= 1.2f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
                {
                    delayTime *= 1.25f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                {
                    delayTime *= 1.4f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
                {
                    delayTime *= 1.35f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                {
                    delayTime *= 1.35f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip))
                {
                    delayTime *= 1.4f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                {
                    delayTime *= 1.4f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
                {
                    delayTime *= 1.45f;
                }
            }

            return delayTime;
        }

        /// <summary>
        /// Records the column of the second DoubleShot shot in the memory graph with the flag set
        /// to true, reusing columnPossibilities as they were left by the last PlanNextMove.
        /// </summary>
        public override void OnBeforeDoubleShotSecondShotFired(ISimulation simulation, int columnIndex)
        {
            this.memoryGraph.OnRemoveAtColumn(simulation, columnIndex, this.columnPossibilities, true);
        }

        /// <summary>
        /// Returns the chosen column index, or -1 when no column can start or complete a triplet.
        /// With actOnPlan false it only fills ColumnWeights and returns the pick, ignoring the
        /// memory graph and queuing nothing. With actOnPlan true it also scales scores by the
        /// memory graph, records the shot there and enqueues the seek-and-destroy and the following
        /// think cycle.
        /// </summary>
        public int PlanNextMove(ISimulation simulation, bool actOnPlan)
        {
            int bestColumnIndex = -1;
            int i;
            // Both arrays are cleared for every column first, so a column that fails the triplet
            // test keeps weight 0 and cannot be drawn below.
            for (i = 0; i < simulation.Board.Columns.Length; i++)
            {
                this.ColumnWeights[i] = 0.0f;
                this.columnPossibilities[i] = false;
            }

            // The representative mask stands for the blocks the pattern can accept next;
            // byte.MaxValue is handled as a special case when no column qualifies.
            byte repesentativePatternBlockTypeCollisionMask = simulation.Pattern.GetRepresentativeBlockTypeCollisionMask();
            // The pattern count indexes the per-count weight tables, so those tables need an entry
            // for every count that can occur; a count of 2 is also taken to mean the next shot
            // completes a match.
            int matchPatternCount = simulation.Pattern.Pattern.Count;
            int firstQualifyingColumnIndex = -1;
            bool moreThanOneQualifyingColumn = false;
            float totalWeight = 0;
            // Rows with a lower index than this, at or below the last segment divider in column 0,
            // are ignored by every weight check.
            int lowestIndex = this.GetLowestRowIndexToCheckForWeights(simulation);
            for (int k = 0; k < simulation.Board.Columns.Length; k++)
            {
                // Each factor below returns 1 when it does not apply, so a column starts at 1 and
                // is scaled only by the factors that fire; a factor of 0 anywhere removes the
                // column from the draw.
                if (simulation.CanStartOrCompleteTriplet(repesentativePatternBlockTypeCollisionMask, k))
                {
                    this.columnPossibilities[k] = true;

                    float w = 1;
                    w *= this.GetAboveBlockMatchingWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetSecondShotPassThroughGapWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetGappedColumnWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetSproutsWellWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetShootThroughFloatingBlockerWeight(simulation, k, matchPatternCount);
                    w *= this.GetColumnContainingOnlyOneColorWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetRepeatedColorLockColorProportionsWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetAllBlocksOfOneColorAlongBottomWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetWildcardPriorityWeight(simulation, k, matchPatternCount, lowestIndex, 2, AIWeightType.WildcardPriorityWeight2Colors);
                    w *= this.GetWildcardPriorityWeight(simulation, k, matchPatternCount, lowestIndex, 3, AIWeightType.WildcardPriorityWeight3Colors);
                    w *= this.GetWildcardPriorityWeight(simulation, k, matchPatternCount, lowestIndex, 4, AIWeightType.WildcardPriorityWeight4Colors);
                    w *= this.GetRowShiftingRowPriorityWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetStaggeredBlockLockMajorityBlockWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetNumberOfColorGapsWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetColorCumulativeDifferentialWeight(simulation, k, matchPatternCount, lowestIndex);
                    w *= this.GetShotBlockerColumnAvoidenceWeight(simulation, k, matchPatternCount, lowestIndex);

                    // Only a real plan consults the memory graph, so a dry run scores columns on
                    // board state alone.
                    if (actOnPlan)
                    {
                        w *= this.memoryGraph.GetWeightMultiplier(k);
                    }

                    if (w > 0)
                    {
                        // The fourth root compresses the spread of the combined product: a raw 16
                        // becomes 2 and a raw 0.0625 becomes 0.5, so no single stack of factors
                        // makes a column overwhelmingly likely.
                        w = (float)Math.Pow(w, 0.25);
                        // The travel bonus is applied after the root, so it is not compressed with
                        // the other factors.
                        w *= this.GetShipTravelDistanceReductionMultiplier(simulation, k);
                        this.ColumnWeights[k] = w;
                        totalWeight += w;
                        if (firstQualifyingColumnIndex == -1)
                        {
                            firstQualifyingColumnIndex = k;
                        }
                        else
                        {
                            moreThanOneQualifyingColumn = true;
                        }
                    }
                }
            }

            // Two or more positive weights trigger a roulette-wheel draw; exactly one skips the
            // draw and is chosen directly.
            if (moreThanOneQualifyingColumn)
            {
                // A threshold uniform in [0, totalWeight) is compared with the running sum, and
                // the first column whose cumulative weight exceeds it wins. For weights [0, 2, 1,
                // 1] and threshold 2.5 the sums are 0, 2, 3, so column 2 is chosen. Zero-weight
                // columns never raise the sum, so they can never be the first to exceed it. If
                // rounding leaves the sum at or below the threshold, the loop runs past the end
                // and the draw is repeated.
                do
                {
                    float weight = 0;
                    float threshhold = (float)this.random.NextDouble() * totalWeight;
                    for (i = 0; i < simulation.Board.Columns.Length; i++)
                    {
                        weight += this.ColumnWeights[i];
                        if (weight > threshhold)
                        {
                            break;
                        }
                    }
                }
                while (i >= simulation.Board.Columns.Length);

                bestColumnIndex = i;

                // The shot is recorded in the memory graph before the seek-and-destroy is queued,
                // and the wait-and-think cycle is queued after it, so the states run as move and
                // shoot, then wait, then think.
                if (actOnPlan)
                {
                    this.memoryGraph.OnRemoveAtColumn(simulation, i, this.columnPossibilities, false);
                    this.RemoveAtColumn(i);
                    // The shot is marked good, and complete only when the pattern already held two
                    // blocks, which selects the pause used in EnqueueThinkAction.
                    this.EnqueueWaitForThinkResult(true, matchPatternCount == 2);
                }
            }
            else if (firstQualifyingColumnIndex >= 0)
            {
                bestColumnIndex = firstQualifyingColumnIndex;
                if (actOnPlan)
                {
                    this.memoryGraph.OnRemoveAtColumn(simulation, firstQualifyingColumnIndex, this.columnPossibilities, false);
                    this.RemoveAtColumn(firstQualifyingColumnIndex);
                    this.EnqueueWaitForThinkResult(true, matchPatternCount == 2);
                }
            }
            else // No where to shoot that guarantees a 3-match at all
            {
                // Fallbacks when no column can start a triplet: reset the puzzle when configured
                // to; otherwise, with a representative mask of byte.MaxValue, shoot any
                // destroyable block and mark the shot bad and complete; otherwise look for a
                // column whose checked block matches the mask.
                if (actOnPlan)
                {
                    this.memoryGraph.OnNoWayToStartATriplet(simulation);

                    if (this.AISettings.ResetWhenPuzzleHasNoSetOfThreeOnSurface)
                    {
                        this.EnqueueAction(0, ActionType.ResetPuzzle, InputConstraint.None);
                    }
                    else if (repesentativePatternBlockTypeCollisionMask == byte.MaxValue)
                    {
                        this.RemoveRandomBlock(simulation, matchPatternCount);
                        this.EnqueueWaitForThinkResult(false, true);
                    }
                    else
                    {
                        // This path queues its own wait-and-think cycle, so nothing is queued here
                        // after it.
                        this.RemoveFromAnyColumnWithMatchingBottomBlock(simulation, repesentativePatternBlockTypeCollisionMask, matchPatternCount);
                    }
                }
            }

            return bestColumnIndex;
        }

        /// <summary>
        /// The memory graph is flushed before base disposal runs.
        /// </summary>
        protected override void Dispose(bool isBeforeFinalize)
        {
            this.memoryGraph.GCFlush();
            base.Dispose(isBeforeFinalize);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Combines the configured values of one weight across the enabled modifiers. If
        /// ConfigurationModifier.None is enabled, table column 0 is used alone. Otherwise each
        /// enabled flag bit i (bits 0 to 10) selects table column i + 1, and the values are
        /// combined as a geometric mean. For example, values 4 and 1 give sqrt(4 × 1) = 2. With no
        /// bits set the result is 1, and with one bit set it is that value unchanged.
        /// </summary>
        private float GetWeight(AIWeightType weightType, int patternCount)
        {
            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.None))
            {
                return this.GetWeight(weightType, patternCount, 0);
            }
            else
            {
                float totalValue = 1;
                int numberOfApplicableModifiers = 0;
                // Each per-count table needs at least twelve entries, one for index 0 plus one for
                // each of the eleven bits checked here.
                for (int i = 0; i <= 10; i++)
                {
                    if (this.configurationModifierSettings.HasModifierEnabled((ConfigurationModifier)(1 << i)))
                    {
                        totalValue *= this.GetWeight(weightType, patternCount, i + 1);
                        numberOfApplicableModifiers++;
                    }
                }

                if (numberOfApplicableModifiers <= 1)
                {
                    return totalValue;
                }

                return (float)Math.Pow(totalValue, 1.0f / numberOfApplicableModifiers); // Make it a geometric mean, no arithmetic
            }
        }

        /// <summary>
        /// Maps a weight type to its AISettings table and reads [patternCount][modifierIndex]; a
        /// weight type without a case here throws NotImplementedException.
        /// </summary>
        private float GetWeight(AIWeightType weightType, int patternCount, int modifierIndex)
        {
            switch (weightType)
            {
                case AIWeightType.AboveBlockDifferentWeight:
                    return this.AISettings.AboveBlockDifferentWeight[patternCount][modifierIndex];
                case AIWeightType.AllBlocksOfOneColorAlongBottomWeight:
                    return this.AISettings.AllBlocksOfOneColorAlongBottomWeight[patternCount][modifierIndex];
                case AIWeightType.ColumnContainingOnlyOneColorWeight:
                    return this.AISettings.ColumnContainingOnlyOneColorWeight[patternCount][modifierIndex];
                case AIWeightType.CountdownBlockerSameColorInColumnWeight:
                    return this.AISettings.CountdownBlockerSameColorInColumnWeight[patternCount][modifierIndex];
                case AIWeightType.GappedColumnWeight:
                    return this.AISettings.GappedColumnWeight[patternCount][modifierIndex];
                case AIWeightType.RepeatedColorLockColorProportionWeight:
                    return this.AISettings.RepeatedColorLockColorProportionWeight[patternCount][modifierIndex];
                case AIWeightType.SecondShotPassThroughGapWeight:
                    return this.AISettings.SecondShotPassThroughGapWeight[patternCount][modifierIndex];
                case AIWeightType.ShootThroughFloatingBlockerWeight:
                    return this.AISettings.ShootThroughFloatingBlockerWeight[patternCount][modifierIndex];
                case AIWeightType.SproutsNonwellWeightForNextShots:
                    return this.AISettings.SproutsNonwellWeightForNextShots[patternCount][modifierIndex];
                case AIWeightType.SproutsWellWeightForFirstShot:
                    return this.AISettings.SproutsWellWeightForFirstShot[patternCount][modifierIndex];
                case AIWeightType.StaggeredBlockLockAboveBlockSameWeight:
                    return this.AISettings.StaggeredBlockLockAboveBlockSameWeight[patternCount][modifierIndex];
                case AIWeightType.WildcardPriorityWeight2Colors:
                    return this.AISettings.WildcardPriorityWeight2Colors[patternCount][modifierIndex];
                case AIWeightType.WildcardPriorityWeight3Colors:
                    return this.AISettings.WildcardPriorityWeight3Colors[patternCount][modifierIndex];
                case AIWeightType.WildcardPriorityWeight4Colors:
                    return this.AISettings.WildcardPriorityWeight4Colors[patternCount][modifierIndex];
                case AIWeightType.RowShiftingRowPriorityWeight:
                    return this.AISettings.RowShiftingRowPriorityWeight[patternCount][modifierIndex];
                case AIWeightType.StaggeredBlockLockMajorityBlockWeight:
                    return this.AISettings.StaggeredBlockLockMajorityBlockWeight[patternCount][modifierIndex];
                case AIWeightType.NumberOfColorGapsWeight:
                    return this.AISettings.NumberOfColorGapsWeight[patternCount][modifierIndex];
                case AIWeightType.ColorCumulativeDifferentialWeight:
                    return this.AISettings.ColorCumulativeDifferentialWeight[patternCount][modifierIndex];
                case AIWeightType.ShotBlockerColumnAvoidenceWeight:
                    return this.AISettings.ShotBlockerColumnAvoidenceWeight[patternCount][modifierIndex];
                default:
                    throw new NotImplementedException("AIWeightType " + weightType + " not implemented in AIPuzzlerBrain.GetWeight");
            }
        }

        /// <summary>
        /// Scans column 0 from its last entry down to find the highest-index segment divider and
        /// returns the index just past it, or 0 when there is none. A divider at index 3 gives 4.
        /// Only column 0 is inspected, so the result assumes every column shares the same divider
        /// rows, and column 0 must exist.
        /// </summary>
        private int GetLowestRowIndexToCheckForWeights(ISimulation simulation)
        {
            int lowestIndex = -1;
            for (int i = simulation.Board.Columns[0].Count - 1; i >= 0; i--)
            {
                if (simulation.Board.Columns[0][i].IsPuzzleSegmentDivider)
                {
                    lowestIndex = i;
                    break;
                }
            }

            return lowestIndex + 1;
        }

        /// <summary>
        /// Raises a factor to the power weightMultiplier: with a multiplier of 0.5 a factor of 4
        /// becomes 2, and with a multiplier of 2 a factor of 0.25 becomes 0.0625. A multiplier
        /// above 1 sharpens preferences and one below 1 flattens them. 0 and 1 are returned as they
        /// are, since any positive power leaves them unchanged.
        /// </summary>
        private float NormalizeWeight(float weight)
        {
            if (this.weightMultiplier == 1.0f || weight == 0.0f || weight == 1.0f)
            {
                return weight;
            }
            else
            {
                return (float)Math.Pow(weight, this.weightMultiplier);
            }
        }

        /// <summary>
        /// Compares the first smashable entry found scanning down from the column's last entry with
        /// the next non-pass-through entry after it. A match yields the countdown weight under
        /// NoRepeatedColumns3, or the staggered weight under StaggeredBlockLock with fewer than two
        /// pattern blocks, and otherwise 1. A mismatch yields 1 under those same modifiers and
        /// differentWeight otherwise. Non-smashable entries before the first smashable one are
        /// skipped, and if fewer than two qualifying entries exist the result is 1.
        /// </summary>
        private float GetAboveBlockMatchingWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            float countdownWeight = this.GetWeight(AIWeightType.CountdownBlockerSameColorInColumnWeight, patternCount);
            float staggeredWeight = this.GetWeight(AIWeightType.StaggeredBlockLockAboveBlockSameWeight, patternCount);
            float differentWeight = this.GetWeight(AIWeightType.AboveBlockDifferentWeight, patternCount);
            // When all three weights are neutral the scan cannot change anything, so it is
            // skipped.
            if (countdownWeight == 1.0f && staggeredWeight == 1.0f && differentWeight == 1.0f)
            {
                return 1.0f;
            }

            // Under DoubleShot or SecondShotPassThrough this factor never applies.
            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
            {
                return 1.0f;
            }

            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
            {
                return 1.0f;
            }

            bool foundStandard = false;
            BlockType colorAboveLast = BlockType.ShotBlocker;
            for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                if (simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    continue;
                }

                // Once the first smashable entry is recorded, foundStandard makes the next
                // non-pass-through entry of any type reach the comparison, so the method always
                // returns on that entry.
                if (simulation.Board.Columns[columnIndex][i].BlockType.IsSmashable() || foundStandard)
                {
                    if (foundStandard)
                    {
                        if (simulation.Board.Columns[columnIndex][i].BlockTypeCollisionMask.CollidesWith(colorAboveLast))
                        {
                            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
                            {
                                return this.NormalizeWeight(countdownWeight);
                            }
                            else if (patternCount < 2 && this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                            {
                                return this.NormalizeWeight(staggeredWeight);
                            }

                            return 1.0f;
                        }

                        if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) ||
                            (patternCount < 2 && this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock)))
                        {
                            return 1.0f;
                        }

                        return this.NormalizeWeight(differentWeight);
                    }
                    else
                    {
                        colorAboveLast = simulation.Board.Columns[columnIndex][i].BlockType;
                        foundStandard = true;
                    }
                }
            }

            return 1.0f;
        }

        /// <summary>
        /// Under SecondShotPassThrough, compares the first smashable entry found from the column's
        /// last entry with the entry two positions further down, skipping the one in between.
        /// Pass-through entries are not skipped here. Scanning [red, blue, red] from the last entry
        /// applies the weight, while [red, blue, green] gives 1, as does a column with too few
        /// entries in range.
        /// </summary>
        private float GetSecondShotPassThroughGapWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            float weight = this.GetWeight(AIWeightType.SecondShotPassThroughGapWeight, patternCount);
            if (weight == 1.0f || !this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
            {
                return 1.0f;
            }

            bool foundStandard = false;
            BlockType colorAboveLast = BlockType.ShotBlocker;
            bool foundFirstGap = false;
            for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                if (simulation.Board.Columns[columnIndex][i].BlockType.IsSmashable() || foundStandard)
                {
                    if (foundStandard)
                    {
                        if (foundFirstGap)
                        {
                            if (simulation.Board.Columns[columnIndex][i].BlockTypeCollisionMask.CollidesWith(colorAboveLast))
                            {
                                return this.NormalizeWeight(weight);
                            }

                            return 1.0f;
                        }
                        else
                        {
                            foundFirstGap = true;
                        }
                    }
                    else
                    {
                        colorAboveLast = simulation.Board.Columns[columnIndex][i].BlockType;
                        foundStandard = true;
                    }
                }
            }

            return 1.0f;
        }

        /// <summary>
        /// Counts how many times the first smashable color reappears after one or more entries that
        /// do not collide with it, scanning from the last entry and ignoring pass-through entries,
        /// and applies the weight once per reappearance. Scanning red, blue, red, green, green, red
        /// gives weight squared. A repeat with no gap before it does not count.
        /// </summary>
        private float GetGappedColumnWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            float weight = this.GetWeight(AIWeightType.GappedColumnWeight, patternCount);
            if (weight == 1.0f)
            {
                return 1.0f;
            }

            float totalWeight = 1.0f;
            bool foundStandard = false;
            bool gap = false;
            BlockType colorAboveLast = BlockType.ShotBlocker;
            for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                if (simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    continue;
                }

                if (simulation.Board.Columns[columnIndex][i].BlockType.IsSmashable() || foundStandard)
                {
                    if (foundStandard)
                    {
                        if (simulation.Board.Columns[columnIndex][i].BlockTypeCollisionMask.CollidesWith(colorAboveLast))
                        {
                            // Clearing the gap means that consecutive matching entries after one
                            // gap count as a single reappearance.
                            if (gap)
                            {
                                gap = false;
                                totalWeight *= weight;
                                if (totalWeight > AIPuzzlerBrain.MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions)
                                {
                                    return this.NormalizeWeight(totalWeight);
                                }
                            }
                        }
                        else
                        {
                            gap = true;
                        }
                    }
                    else
                    {
                        colorAboveLast = simulation.Board.Columns[columnIndex][i].BlockType;
                        foundStandard = true;
                    }
                }
            }

            return this.NormalizeWeight(totalWeight);
        }

        /// <summary>
        /// Under Sprouts, compares entry 0 of the column with the first non-pass-through entry
        /// found scanning down from the last entry. With an empty pattern, a match earns wellWeight
        /// and a mismatch 1; once the pattern has blocks, a match earns 1 and a mismatch
        /// nonWellWeight. If every entry in range is pass-through, the compared type stays
        /// ShotBlocker.
        /// </summary>
        private float GetSproutsWellWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (!this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
            {
                return 1.0f;
            }

            float wellWeight = this.GetWeight(AIWeightType.SproutsWellWeightForFirstShot, patternCount);
            float nonWellWeight = this.GetWeight(AIWeightType.SproutsNonwellWeightForNextShots, patternCount);
            if (wellWeight == 1.0f && nonWellWeight == 1.0f)
            {
                return 1.0f;
            }

            // Entry 0 is read below, so an empty column must return before that.
            if (simulation.Board.Columns[columnIndex].Count == 0)
            {
                return 1.0f;
            }

            BlockType bottomBlockToMatch = simulation.Board.Columns[columnIndex][0].BlockType;
            BlockType colorAbove = BlockType.ShotBlocker;
            for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    colorAbove = simulation.Board.Columns[columnIndex][i].BlockType;
                    break;
                }
            }

            if (bottomBlockToMatch == colorAbove)
            {
                return this.NormalizeWeight(patternCount == 0 ? wellWeight : 1.0f);
            }
            else
            {
                return this.NormalizeWeight(patternCount == 0 ? 1.0f : nonWellWeight);
            }
        }

        /// <summary>
        /// Applies the configured weight whenever this column's floating blocker exists and is
        /// pass-through; unlike most factors it is not gated by a modifier and ignores the divider
        /// row.
        /// </summary>
        private float GetShootThroughFloatingBlockerWeight(ISimulation simulation, int columnIndex, int patternCount)
        {
            if (simulation.Board.FloatingBlockers[columnIndex] != null && simulation.Board.FloatingBlockers[columnIndex].IsPassThrough)
            {
                return this.NormalizeWeight(this.GetWeight(AIWeightType.ShootThroughFloatingBlockerWeight, patternCount));
            }

            return 1.0f;
        }

        /// <summary>
        /// Rewards a column whose smashable entries from the divider row upward all collide with
        /// the first smashable color found, ignoring non-smashable entries. It is turned off under
        /// ColumnFlip, RepeatedColorLock, RowShift, SecondShotPassThrough and Sprouts, and it
        /// returns 1 as soon as a second color appears.
        /// </summary>
        private float GetColumnContainingOnlyOneColorWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip) || this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift) || this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
            {
                return 1.0f;
            }

            float weight = this.GetWeight(AIWeightType.ColumnContainingOnlyOneColorWeight, patternCount);
            if (weight == 1.0f)
            {
                return 1.0f;
            }

            BlockType standardBlockFound = BlockType.ShotBlocker;
            for (int i = lowestRowIndexToCheckForWeights; i < simulation.Board.Columns[columnIndex].Count; i++)
            {
                if (simulation.Board.Columns[columnIndex][i].BlockType.IsSmashable())
                {
                    if (standardBlockFound == BlockType.ShotBlocker)
                    {
                        standardBlockFound = simulation.Board.Columns[columnIndex][i].BlockType;
                    }
                    else if (!simulation.Board.Columns[columnIndex][i].BlockTypeCollisionMask.CollidesWith(standardBlockFound))
                    {
                        return 1.0f;
                    }
                }
            }

            // ShotBlocker still set means no smashable entry was found, so there is nothing to
            // reward.
            if (standardBlockFound == BlockType.ShotBlocker)
            {
                return 1.0f;
            }

            return this.NormalizeWeight(weight);
        }

        /// <summary>
        /// Under RepeatedColorLock, favors a column whose first non-pass-through entry (scanning
        /// from the last entry) has a standard color that outnumbers every other standard color on
        /// the board above the divider. Counts are turned into whole matches remaining, and the
        /// weight is applied once for each match by which that color leads.
        /// </summary>
        private float GetRepeatedColorLockColorProportionsWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (!this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
            {
                return 1.0f;
            }

            float weight = this.GetWeight(AIWeightType.RepeatedColorLockColorProportionWeight, patternCount);
            if (weight == 1.0f)
            {
                return 1.0f;
            }

            BlockType finalBlockType = BlockType.ShotBlocker;
            int i;
            for (i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    finalBlockType = simulation.Board.Columns[columnIndex][i].BlockType;
                    break;
                }
            }

            if (!finalBlockType.IsStandardColor())
            {
                return 1.0f;
            }

            // The shared scratch counts must be zeroed on every call, since the previous call's
            // totals are still there.
            for (i = 0; i < this.tempColorCounts.Length; i++)
            {
                this.tempColorCounts[i] = 0;
            }

            for (i = 0; i < simulation.Board.Columns.Length; i++)
            {
                for (int j = lowestRowIndexToCheckForWeights; j < simulation.Board.Columns[i].Count; j++)
                {
                    BlockType blockType = simulation.Board.Columns[i][j].BlockType;
                    if (blockType.IsStandardColor())
                    {
                        this.tempColorCounts[(int)blockType]++;
                    }
                }
            }

            // numColorTotal takes the target color's count, and numColorMax takes the largest
            // count among all other colors.
            int numColorTotal = 0;
            int numColorMax = 0;
            for (i = 0; i < this.tempColorCounts.Length; i++)
            {
                if (i == (int)finalBlockType)
                {
                    numColorTotal = this.tempColorCounts[i];
                }
                else if (this.tempColorCounts[i] > numColorMax)
                {
                    numColorMax = this.tempColorCounts[i];
                }
            }

            // Remaining blocks to remove
            int remainingTarget = this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) ? 2 : 3;
            // Integer division turns counts into matches left: with 9 of the target color and at
            // most 4 of any other, 9/3 = 3 and 4/3 = 1, so the loop applies the weight twice.
            numColorTotal /= remainingTarget;
            numColorMax /= remainingTarget;

            float totalWeight = 1.0f;
            while (numColorTotal > numColorMax)
            {
                totalWeight *= weight;
                numColorTotal--;
                if (totalWeight > AIPuzzlerBrain.MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions)
                {
                    return this.NormalizeWeight(totalWeight);
                }
            }

            return this.NormalizeWeight(totalWeight);
        }

        /// <summary>
        /// Rewards a standard color when, in every column, the entries of that color form an
        /// unbroken run starting at the last entry, ignoring floating blockers. The color is taken
        /// from this column's first non-pass-through entry from its last entry. It is turned off
        /// under ColumnFlip, DoubleShot, RepeatedColorLock and SecondShotPassThrough.
        /// </summary>
        private float GetAllBlocksOfOneColorAlongBottomWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip) || this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) || this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
            {
                return 1.0f;
            }

            float weight = this.GetWeight(AIWeightType.AllBlocksOfOneColorAlongBottomWeight, patternCount);
            if (weight == 1.0f)
            {
                return 1.0f;
            }

            BlockType colorToCheck = BlockType.ShotBlocker;
            for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    colorToCheck = simulation.Board.Columns[columnIndex][i].BlockType;
                    break;
                }
            }

            if (!colorToCheck.IsStandardColor())
            {
                return 1.0f;
            }

            // Every column must pass the check, and a column with no matching entries at all
            // passes it.
            for (int i = 0; i < simulation.Board.Columns.Length; i++)
            {
                bool gap = false;
                for (int j = simulation.Board.Columns[i].Count - 1; j >= lowestRowIndexToCheckForWeights; j--)
                {
                    if (simulation.Board.Columns[i][j].BlockType.IsFloatingBlocker())
                    {
                        continue;
                    }

                    // Once a non-matching entry has been seen, any matching entry further down
                    // breaks the run, and the whole factor falls back to 1.
                    if (simulation.Board.Columns[i][j].BlockTypeCollisionMask.CollidesWith(colorToCheck))
                    {
                        if (gap)
                        {
                            return 1.0f;
                        }
                    }
                    else
                    {
                        gap = true;
                    }
                }
            }

            return this.NormalizeWeight(weight);
        }

        /// <summary>
        /// Applies a weight when the first non-pass-through entry from the column's last entry is a
        /// Wildcard whose mask covers exactly the given number of colors. PlanNextMove calls this
        /// for 2, 3 and 4 colors, so at most one of those calls can apply for a given column.
        /// </summary>
        private float GetWildcardPriorityWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights, int exactNumberOfColorsToBelongToWildcard, AIWeightType weightType)
        {
            IBlock bottomNonPassThroughCviBlock = null;
            for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    bottomNonPassThroughCviBlock = simulation.Board.Columns[columnIndex][i];
                    break;
                }
            }

            if (bottomNonPassThroughCviBlock == null || bottomNonPassThroughCviBlock.BlockType != BlockType.Wildcard)
            {
                return 1.0f;
            }

            if (bottomNonPassThroughCviBlock.BlockTypeCollisionMask.GetNumberOfColorsInMask() != exactNumberOfColorsToBelongToWildcard)
            {
                return 1.0f;
            }

            return this.NormalizeWeight(this.GetWeight(weightType, patternCount));
        }

        /// <summary>
        /// Under RowShift, applies the weight when the first non-pass-through entry from the
        /// column's last entry reports a Row equal to the standard row-shift index offset by the
        /// divider row. The check uses the block's own Row value, not its position in the column
        /// list.
        /// </summary>
        private float GetRowShiftingRowPriorityWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (!this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                return 1.0f;
            }

            IBlock bottomNonPassThroughCviBlock = null;
            for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    bottomNonPassThroughCviBlock = simulation.Board.Columns[columnIndex][i];
                    break;
                }
            }

            if (bottomNonPassThroughCviBlock == null)
            {
                return 1.0f;
            }

            if (bottomNonPassThroughCviBlock.Row != RowShiftManager.StandardRowShiftIndex + lowestRowIndexToCheckForWeights)
            {
                return 1.0f;
            }

            return this.NormalizeWeight(this.GetWeight(AIWeightType.RowShiftingRowPriorityWeight, patternCount));
        }

        /// <summary>
        /// Under StaggeredBlockLock, counts blocks of the same type as this column's first
        /// non-pass-through entry across every column above the divider, split into destroyable and
        /// not destroyable. The weight applies only when that entry is a standard color and the
        /// destroyable ones outnumber the rest by at least two: 4 against 2 applies it, 3 against 2
        /// does not.
        /// </summary>
        private float GetStaggeredBlockLockMajorityBlockWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (!this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                return 1.0f;
            }

            float weight = this.GetWeight(AIWeightType.StaggeredBlockLockMajorityBlockWeight, patternCount);
            if (weight == 1.0f)
            {
                return 1.0f;
            }

            IBlock bottomNonPassThroughCviBlock = null;
            int i;
            for (i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    bottomNonPassThroughCviBlock = simulation.Board.Columns[columnIndex][i];
                    break;
                }
            }

            if (bottomNonPassThroughCviBlock == null)
            {
                return 1.0f;
            }

            if (!bottomNonPassThroughCviBlock.BlockType.IsStandardColor())
            {
                return 1.0f;
            }

            int numberOfEndGameBlocks = 0;
            int numberOfUndestroyableBlocks = 0;
            for (i = 0; i < simulation.Board.Columns.Length; i++)
            {
                for (int j = simulation.Board.Columns[i].Count - 1; j >= lowestRowIndexToCheckForWeights; j--)
                {
                    if (simulation.Board.Columns[i][j].BlockType == bottomNonPassThroughCviBlock.BlockType)
                    {
                        if (simulation.Board.Columns[i][j].CanBeDestroyed)
                        {
                            numberOfEndGameBlocks++;
                        }
                        else
                        {
                            numberOfUndestroyableBlocks++;
                        }
                    }
                }
            }

            if (numberOfEndGameBlocks > numberOfUndestroyableBlocks + 1)
            {
                return this.NormalizeWeight(weight);
            }

            return 1.0f;
        }

        /// <summary>
        /// For each standard color, scans the column from its last entry and applies the weight
        /// each time that color reappears after a different standard color interrupted it.
        /// Non-standard entries neither interrupt nor count. Red, blue, red, blue, red gives two
        /// reappearances for red and one for blue, so the weight is applied three times.
        /// </summary>
        private float GetNumberOfColorGapsWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            float weight = this.GetWeight(AIWeightType.NumberOfColorGapsWeight, patternCount);
            if (weight == 1.0f)
            {
                return 1.0f;
            }

            float totalWeight = 1.0f;
            foreach (BlockType blockType in PatternMatch.Colors)
            {
                bool foundStandard = false;
                bool foundStandardAfterGap = false;
                for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
                {
                    // foundStandardAfterGap is cleared on every match, so a run of the same color
                    // counts once until another standard color breaks it again.
                    if (simulation.Board.Columns[columnIndex][i].BlockType == blockType)
                    {
                        if (foundStandardAfterGap)
                        {
                            totalWeight *= weight;
                            if (totalWeight > AIPuzzlerBrain.MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions)
                            {
                                return this.NormalizeWeight(totalWeight);
                            }
                        }

                        foundStandard = true;
                        foundStandardAfterGap = false;
                    }
                    else if (simulation.Board.Columns[columnIndex][i].BlockType.IsStandardColor())
                    {
                        if (foundStandard)
                        {
                            foundStandardAfterGap = true;
                        }
                    }
                }
            }

            return this.NormalizeWeight(totalWeight);
        }

        /// <summary>
        /// Applies the weight once for each change between consecutive standard colors, scanning
        /// from the column's last entry and skipping non-standard entries. Red, red, blue, green
        /// gives two changes and weight squared.
        /// </summary>
        private float GetColorCumulativeDifferentialWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            float weight = this.GetWeight(AIWeightType.ColorCumulativeDifferentialWeight, patternCount);
            if (weight == 1.0f)
            {
                return 1.0f;
            }


            float totalWeight = 1.0f;
            BlockType lastStandardBlockType = BlockType.ShotBlocker;
            for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; i--)
            {
                BlockType blockType = simulation.Board.Columns[columnIndex][i].BlockType;
                if (blockType.IsStandardColor())
                {
                    // The initial ShotBlocker marker is not a standard color, so the first
                    // standard entry sets the marker without counting as a change.
                    if (blockType != lastStandardBlockType && lastStandardBlockType.IsStandardColor())
                    {
                        totalWeight *= weight;
                        if (totalWeight > AIPuzzlerBrain.MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions)
                        {
                            return this.NormalizeWeight(totalWeight);
                        }
                    }
                    lastStandardBlockType = blockType;
                }
            }

            return this.NormalizeWeight(totalWeight);
        }

        /// <summary>
        /// Applies the weight if any ShotBlocker lies in the column between the last entry and the
        /// entry just past the divider row; the entry at the divider row itself is not checked.
        /// </summary>
        private float GetShotBlockerColumnAvoidenceWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            float weight = this.GetWeight(AIWeightType.ShotBlockerColumnAvoidenceWeight, patternCount);
            if (weight == 1.0f)
            {
                return 1.0f;
            }

            for (int i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights + 1; i--)
            {
                if (simulation.Board.Columns[columnIndex][i].BlockType == BlockType.ShotBlocker)
                {
                    return this.NormalizeWeight(weight);
                }
            }

            return 1.0f;
        }

        /// <summary>
        /// Boosts columns close to the ship, measuring distance around the board as if the columns
        /// wrapped. On 7 columns, with the ship in column 6 and target column 0, the two directions
        /// give (6 - 0 + 7) % 7 = 6 and (0 - 6 + 7) % 7 = 1, so the distance is 1 and the factor is
        /// 1 + 0.5 × ShipTravelDistanceReductionMultiplier. The same column gets the full bonus,
        /// and columns two or more away get none.
        /// </summary>
        private float GetShipTravelDistanceReductionMultiplier(ISimulation simulation, int columnIndex)
        {
            if (this.AISettings.ShipTravelDistanceReductionMultiplier == 0.0f)
            {
                return 1.0f;
            }

            // Adding NumberOfColumns before the modulo keeps both differences non-negative, which
            // holds as long as the ship and target columns are valid indexes.
            int distance =
                Math.Min(
                    ((simulation.Ship.Column - columnIndex) + simulation.Board.NumberOfColumns) % simulation.Board.NumberOfColumns,
                    ((columnIndex - simulation.Ship.Column) + simulation.Board.NumberOfColumns) % simulation.Board.NumberOfColumns);
            if (distance == 0)
            {
                return 1.0f + this.AISettings.ShipTravelDistanceReductionMultiplier;
            }
            else if (distance == 1)
            {
                return 1.0f + (0.5f * this.AISettings.ShipTravelDistanceReductionMultiplier);
            }

            return 1.0f;
        }

        /// <summary>
        /// Queues one think cycle in a fixed order: wait for missiles in flight, pause, then
        /// optional random movement, so the next plan starts only after all three have run.
        /// </summary>
        private void EnqueueThinkAction()
        {
            this.StateManager.Enqueue(PoolManager.GetNewWaitingForMissiles(this.Simulation));

            // After the first cycle the pause depends on the last queued shot:
            // PostGoodMatchTimeForPuzzle for a good complete match, PostBadMatchTime for a bad
            // complete one, and PostGoodBlockTimeForPuzzle when the match is not complete.
            if (this.roundStarted)
            {
                // Under DoubleShot the pause is at least the ship's reload time plus 0.1 seconds,
                // so the next plan does not start while the weapon is still reloading.
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                {
                    this.StateManager.Enqueue(PoolManager.GetNewThinking(Math.Max(this.Simulation.Ship.ReloadTime + 0.1f,
                        this.lastMatchWasComplete ? (this.lastMatchWasGood ? this.AISettings.PostGoodMatchTimeForPuzzle : this.AISettings.PostBadMatchTime) : this.AISettings.PostGoodBlockTimeForPuzzle)));
                }
                else
                {
                    this.StateManager.Enqueue(PoolManager.GetNewThinking(this.lastMatchWasComplete
                        ? (this.lastMatchWasGood ? this.AISettings.PostGoodMatchTimeForPuzzle : this.AISettings.PostBadMatchTime) : this.AISettings.PostGoodBlockTimeForPuzzle));
                }
            }
            else
            {
                // The first cycle after construction or Clear uses RoundStartTime and marks the
                // round as started.
                this.roundStarted = true;
                this.StateManager.Enqueue(PoolManager.GetNewThinking(this.AISettings.RoundStartTime));
            }

            // The movement uses the ship's column at queue time and the AI's movement
            // probabilities and snapping setting.
            this.EnqueueNewRandomColumnMovement(this.random, this.Simulation.Ship.Column, this.AISettings.FirstRandomMovementProbability, this.AISettings.SecondaryRandomMovementProbability, this.AISettings.KnowsHowToSnap);
        }

        /// <summary>
        /// The flags must be set before EnqueueThinkAction runs, because it reads them to choose
        /// the pause.
        /// </summary>
        private void EnqueueWaitForThinkResult(bool goodMatch, bool completeMatch)
        {
            this.lastMatchWasGood = goodMatch;
            this.lastMatchWasComplete = completeMatch;
            this.EnqueueThinkAction();
        }

        /// <summary>
        /// Under SecondShotPassThrough with one block in the pattern, the entry checked for
        /// destroyability is one before the last; in every other case it is the last entry itself.
        /// </summary>
        private int GetOffsetFromBottom(int patternCount)
        {
            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough) && patternCount == 1)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Tries each column once, starting from a random one and wrapping around. A column
        /// qualifies when it has more entries than the offset, its last entry is not a floating
        /// blocker, and the entry at the offset can be destroyed. The first qualifying column gets
        /// a seek-and-destroy; if none qualifies, a puzzle reset is queued instead.
        /// </summary>
        private void RemoveRandomBlock(ISimulation simulation, int patternCount)
        {
            int offsetFromBottom = this.GetOffsetFromBottom(patternCount);

            // Try to shoot a column with a destroyable block somewhere
            int random = this.random.Next(simulation.Board.Columns.Length);
            for (int i = 0; i < simulation.Board.Columns.Length; i++)
            {
                int column = (random + i) % simulation.Board.Columns.Length;

                if (simulation.Board.Columns[column].Count > offsetFromBottom && !simulation.Board.Columns[column][simulation.Board.Columns[column].Count - 1].BlockType.IsFloatingBlocker() &&
                    simulation.Board.Columns[column][simulation.Board.Columns[column].Count - 1 - offsetFromBottom].CanBeDestroyed)
                {
                    this.RemoveAtColumn(column);
                    return;
                }
            }

            this.EnqueueAction(0u, ActionType.ResetPuzzle, InputConstraint.None);
        }

        /// <summary>
        /// Queues movement to the column and a shot there, using the column count cached by Think
        /// and the AI's snapping setting.
        /// </summary>
        private void RemoveAtColumn(int column)
        {
            this.EnqueueSeekAndDestroy(column, this.numberOfColumns, true, false, false, this.AISettings.KnowsHowToSnap);
        }

        /// <summary>
        /// Draws up to 50 random columns, with repeats allowed, looking for one that meets the same
        /// conditions as RemoveRandomBlock and whose checked entry also collides with the pattern
        /// mask. A success queues the shot and a good think cycle that counts as complete only when
        /// the pattern held two blocks. Running out of tries falls back to RemoveRandomBlock with a
        /// bad, complete think cycle.
        /// </summary>
        private void RemoveFromAnyColumnWithMatchingBottomBlock(ISimulation simulation, byte blockTypeCollisionMask, int patternCount)
        {
            int offsetFromBottom = this.GetOffsetFromBottom(patternCount);

            // Try to shoot a column with a matching destroyable block somewhere
            int column;
            int tries = 50;
            do
            {
                column = this.random.Next(simulation.Board.Columns.Length);
                tries--;
            }
            while (tries > 0 &&
                !(simulation.Board.Columns[column].Count > offsetFromBottom && !simulation.Board.Columns[column][simulation.Board.Columns[column].Count - 1].BlockType.IsFloatingBlocker() &&
                  simulation.Board.Columns[column][simulation.Board.Columns[column].Count - 1 - offsetFromBottom].CanBeDestroyed &&
                  blockTypeCollisionMask.CollidesWith(simulation.Board.Columns[column][simulation.Board.Columns[column].Count - 1 - offsetFromBottom])));

            // tries reaching zero is treated as having found no match and sends control to the
            // random fallback.
            if (tries <= 0)
            {
                this.RemoveRandomBlock(simulation, patternCount);
                this.EnqueueWaitForThinkResult(false, true);
                return;
            }

            this.RemoveAtColumn(column);
            this.EnqueueWaitForThinkResult(true, patternCount == 2);
        }
        #endregion
    }
}
