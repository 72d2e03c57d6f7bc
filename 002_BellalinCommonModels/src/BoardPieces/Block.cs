/*
 * Pooled board block that animates its own motion: vertical easing, bounces, column flips,
 * sideways wrapping shifts, collection, storing, dispersal, dropping and flying off the board.
 * Animations run as a queue of internal states: Store, Disperse, Fly and Drop park requests in
 * actualizationState, and an Actualize call with SelfBlockRemoved, BoardClearing or TotalRefresh
 * moves them into currentState; Collect and column changes enqueue into currentState directly.
 * OnUpdate runs only the head of currentState, and MoveToNextState dequeues it and lets EnterState
 * prepare the next one. The drawn Y is a base Y plus boardOffsetY, which is refreshed from the
 * board every frame until ClearFalling folds it into the base and stops the refresh. Reset
 * configures a pooled instance for a new use and GCFlush drops its references before it returns to
 * the pool.
 */
namespace Bellalin.Common.Models.BoardPieces
{
    using System;
    using System.Collections.Generic;
    using Bellalin.Common.Models.BoardPieces.States;
    using Bellalin.Common.Models.Boards;
    using Bellalin.Common.Models.Pooling;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.States;
    using Bellalin.Common.Models.Tracing;
    using Bellalin.Common.Models.Tweens;
    using Bellalin.Common.Models.Utilities;

    internal class Block : BoardPiece, IBlock
    {
        /// <summary>
        /// ZOffset given to a highlighted block and to a block during a column flip, lifting it
        /// above its neighbours.
        /// </summary>
        public const float LineOfFireOffset = 0.25f;
        /// <summary>
        /// Flying constants. Positive Y points down the board (MoveDown adds 1), so
        /// StartingYVelocity throws the block upward and YAcceleration pulls it back; at 30
        /// tiles/s² the -6 tiles/s launch reaches its peak after 0.2 s.
        /// </summary>
        private const float Torque = 60;
        private const float YAcceleration = 30; // tiles/s^2
        private const float StartingYVelocity = -6; // tiles/s
        private const float XVelocity = 4; // tiles/s
        private const float ZVelocity = 4; // tiles/s

        /// <summary>
        /// Requested states that wait here until Actualize is called with a type that promotes
        /// them; both queues are cleared by Reset and GCFlush.
        /// </summary>
        private readonly Queue<InternalBlockState> actualizationState = new Queue<InternalBlockState>(8);
        /// <summary>
        /// Running animations; only the head is advanced by OnUpdate, and the ones behind it start
        /// in order as each finishes.
        /// </summary>
        private readonly Queue<InternalBlockState> currentState = new Queue<InternalBlockState>(8);

        private ISettings settings;
        private IPlayerProfile profile;
        private IBoardParticleContainer particles;
        /// <summary>
        /// Backing field for BlockHighlightType, whose setter also adjusts ZOffset.
        /// </summary>
        private BlockHighlightType blockHighlightType;
        private Sparkling sparkling;
        /// <summary>
        /// Flip animation from PoolManager.GetNewFlipping; unlike the other animations it also
        /// advances while paused.
        /// </summary>
        private IState hiding;
        private Tween stuttering;
        /// <summary>
        /// Seconds left before the next after-image particle while motion blur is on.
        /// </summary>
        private float timeTillNextParticle;
        /// <summary>
        /// While true, OnUpdate refreshes boardOffsetY from the board each frame; ClearFalling sets
        /// it false and Reset sets it true again.
        /// </summary>
        private bool canFall;
        /// <summary>
        /// Seconds spent in the current queued state; EnterState resets it whenever a new state
        /// reaches the head.
        /// </summary>
        private float elapsedTime;

        // Used to fade out when collecting
        private float startX;
        /// <summary>
        /// Columns moved to the right over the collection fade; Collect always sets it to 1.
        /// </summary>
        private float deltaX;
        /// <summary>
        /// Completion callbacks, called once when the Storing or Collecting state finishes.
        /// </summary>
        private Action<IBoardPiece> storeCompleteHandler;
        private Action<IBoardPiece> collectCompleteHandler;

        // Used to store
        private Vector3 targetPosition;
        /// <summary>
        /// Steering velocity in tiles/s for the Storing state.
        /// </summary>
        private Vector3 velocity;

        // Used when dispersing
        private float delay;

        /// <summary>
        /// Drawn Y is the base Y plus the board offset, but the setter writes only the base, so
        /// writes are absolute only once ClearFalling has zeroed the offset.
        /// </summary>
        public override float Y
        {
            get { return base.Y + this.boardOffsetY; }
            set { base.Y = value; }
        }

        /// <summary>
        /// Moving the base subtracts the same amount from the offset, so the drawn Y is unchanged:
        /// base 3 with offset 0.5 draws at 3.5, and setting BaseY to 4 leaves offset -0.5 and still
        /// 3.5 until the next board offset refresh.
        /// </summary>
        public float BaseY
        {
            get => base.Y;
            set
            {
                var delta = value - base.Y;
                base.Y = value;
                this.boardOffsetY -= delta;
            }
        }

        // Used for velocity calculations.
        private float xVelocity;
        /// <summary>
        /// Horizontal speed, used for the random sideways drift of Flying and the accelerating
        /// slide of Shifting.
        /// </summary>
        private float yVelocity;
        private float torque;
        private float delta;
        /// <summary>
        /// Vertical offset taken from Pieces.GetYOffsetFor, added on top of the base Y.
        /// </summary>
        private float boardOffsetY;

        /// <summary>
        /// Row the vertical easing heads for; null when no vertical animation is running.
        /// </summary>
        private float? targetY;
        /// <summary>
        /// Peak sideways sway of a column flip in columns, not a position; X moves out and back
        /// along a half sine wave.
        /// </summary>
        private float? targetX;
        /// <summary>
        /// Column a Shifting state slides to; non-null also means a Shifting entry is already
        /// queued, so later column changes only retarget it.
        /// </summary>
        private float? shiftTargetX;
        /// <summary>
        /// Progress of the flip sway, from 0 to 1.
        /// </summary>
        private float xTimer;
        /// <summary>
        /// Speed to rebound with after the first landing on targetY; cleared to 0 by that rebound,
        /// so each bounce lands twice before stopping.
        /// </summary>
        private float bounceAmount;
        private bool isSproutPeek;

        private enum InternalBlockState
        {
            Collecting,
            Storing,
            Dispersing,
            Flying,
            Shifting,
            Dropping
        }

        /// <summary>
        /// Starts not alive at column 0, row 0 with no board; pooled instances are made usable
        /// through the long Reset overload.
        /// </summary>
        public Block()
            : base(0, 0, true, null, PieceType.Block)
        {
            this.IsAlive = false;
        }

        public float StartingYRotation { get; set; }
        public BlockType BlockType { get; set; }
        public byte BlockTypeCollisionMask { get; set; }

        public BlockState BlockState { get; set; }

        public BlockHighlightType BlockHighlightType
        {
            get
            {
                return this.blockHighlightType;
            }
            set
            {
                if (this.blockHighlightType != value)
                {
                    this.blockHighlightType = value;

                    // Only a change of value touches ZOffset, so setting the same highlight again
                    // does not undo another ZOffset change such as CancelSparkle's.
                    this.ZOffset = this.blockHighlightType != BlockHighlightType.None ? LineOfFireOffset : 0.0f;
                }
            }
        }

        public bool IsHidden { get; set; }
        public bool IsDropping { get; private set; }
        public bool StaggeredOffset { get; set; }
        public bool StaggeredRowOffset { get; set; }
        public int NumberOfOtherBlocksInRowForShotBlocker { get; set; }
        public int CountdownBlockerNumber { get; set; }
        public int DisplayNumber { get; set; }
        public bool IsPuzzleSegmentDivider { get; private set; }
        public RowShiftingType RowShiftingType { get; set; }
        public bool IsVirtualBlock { get; set; }
        public bool RenderLocked { get; private set; }
        public bool ShowMotionBlur { get; set; }
        public bool DestroyWhenAnyOtherBoardPieceIsRemoved { get; set; }
        public BlockRemovalInformation RemovalInformation { get; set; }
        public bool IsHeldByView { get; set; }
        public bool IsBonusBlock { get; private set; }

        public bool IsSproutPeek
        {
            get
            {
                return this.isSproutPeek;
            }
            set
            {
                this.isSproutPeek = value;
                // A peeking sprout sits slightly behind its neighbours.
                this.ZOffset = this.isSproutPeek ? -0.05f : 0.0f;
            }
        }

        public bool IsSproutSprung { get; set; }

        public bool IsFlipping { get; set; }
        public bool IsExpanded { get; private set; }

        public bool ShouldAnimate => this.profile.ShouldAnimateBlocks;
        public ColorMode ColorMode => this.profile.ColorMode;

        /// <summary>
        /// Is attempting to wrap from one side of the board to another but is still animating
        /// </summary>
        public bool IsBeingWrapped { get; set; }
        /// <summary>
        /// Columns from -1 to NumberOfColumns inclusive, so a block sliding through a wrap is still
        /// drawn while partly off the board.
        /// </summary>
        public bool ShouldRender => this.X >= -1 && this.X <= Pieces.NumberOfColumns;
        /// <summary>
        /// Reports speed only while a shift target is pending; the flying drift is not counted.
        /// </summary>
        public float RowShiftingSpeed => !this.shiftTargetX.HasValue ? 0.0f : this.xVelocity;
        public bool HasJustBeenStruck { get; set; }
        public bool ShouldEmitSparkles { get; set; }

        public void Reset(ISettings settings, IPlayerProfile profile, int col, int row, IBoard pieces, IBoardParticleContainer particles, BlockType blockType,
            bool isPuzzleSegmentDivider, bool isPassThrough, bool isBlockCreatedInModeThatUsesSegmentedWildcards, bool isThumbnail, bool isBonusBlock)
        {
            // Base reset first, so the fields below override whatever the base sets.
            this.Reset(col, row, true, pieces, PieceType.Block);

            this.IsThumbnail = isThumbnail;

            // Wildcards in segmented-wildcard modes always face forward; every other block starts
            // at 0 or 180 at random, which also decides the spin direction of the store animation.
            if (isBlockCreatedInModeThatUsesSegmentedWildcards &&
                blockType == BlockType.Wildcard)
            {
                this.StartingYRotation = 0.0f;
            }
            else
            {
                this.StartingYRotation = RandomHelper.SharedRandom.Next(2) * 180;
            }
            this.settings = settings;
            this.profile = profile;
            this.BlockType = blockType;
            this.RenderLocked = false;
            this.DestroyWhenAnyOtherBoardPieceIsRemoved = false;
            this.YRotation = this.StartingYRotation;
            this.BlockState = BlockState.Idle;
            // Blockers cannot be destroyed; RenderLocked is derived from this on the next
            // qualifying Actualize.
            this.CanBeDestroyed = !this.BlockType.IsBlocker();
            this.CountdownBlockerNumber = 0;
            this.DisplayNumber = 0;
            this.IsPuzzleSegmentDivider = isPuzzleSegmentDivider;
            this.RowShiftingType = this.BlockType.IsFloatingBlocker() ? RowShiftingType.Skip : RowShiftingType.Flow;
            // A shot blocker counts the other blocks in its row, starting at NumberOfColumns - 1
            // (6 on a 7-column board); every other type, or a block reset without a board, gets
            // -1.
            this.NumberOfOtherBlocksInRowForShotBlocker = blockType == BlockType.ShotBlocker && pieces != null ? pieces.NumberOfColumns - 1 : -1;
            this.IsVirtualBlock = false;
            // Marks the block as not yet removed.
            this.RemovalInformation = new BlockRemovalInformation(BlockRemovalType.NotYetRemoved, 255, 0, 0, false);
            this.IsPassThrough = isPassThrough;
            this.RenderAsPassThrough = isPassThrough;
            this.StaggeredOffset = false;
            this.particles = particles;
            this.canFall = true;
            this.targetY = null;
            this.targetX = null;
            this.shiftTargetX = null;
            this.xTimer = 0.0f;
            this.bounceAmount = 0.0f;
            this.BlockTypeCollisionMask = BlockTypeCollisionMaskHelper.GetCollisionMaskIncludingGenericWildcards(blockType);
            this.currentState.Clear();
            this.actualizationState.Clear();
            this.IsDropping = false;
            this.IsBonusBlock = isBonusBlock;
            this.HasJustBeenStruck = false;
            this.ShouldEmitSparkles = false;

            // Leftover hiding and sparkle animations from the previous use are flushed and dropped
            // so none carry over into the new block.
            if (this.hiding != null)
            {
                this.hiding.GCFlush();
                this.hiding = null;
            }

            if (this.sparkling != null)
            {
                this.sparkling.GCFlush();
                this.sparkling = null;
            }

            this.stuttering = null;
            this.ShowMotionBlur = false;
            this.IsHidden = false;

            this.collectCompleteHandler = null;
            this.storeCompleteHandler = null;

            if (this.IsPuzzleSegmentDivider)
            {
                this.Z = 1.0f; // Hack: moves the divider blocks up towards us.
            }

            this.IsFlipping = false;
            this.IsExpanded = false;
            this.isSproutPeek = false;
            this.IsSproutSprung = false;
            this.xVelocity = 0.0f;
            this.yVelocity = 0.0f;
            this.YOffset = 0.0f;
            this.ZOffset = 0.0f;

            // To avoid neutralizers with a last turn bonus from sinking into lower row when destroyed in the frame where Pieces 
            // is not updated yet to reflect the launched turn
            this.boardOffsetY = Pieces.GetYOffsetFor(this);

            this.IsBeingWrapped = false;
            // Lets the out-of-bounds warning in OnUpdate be logged once more for this use of the
            // block.
            this.hasEncounteredError = false;
        }

        /// <summary>
        /// BaseY keeps the drawn Y in place, so the block visually stays put until the board offset
        /// is refreshed; a running targetY is moved along so the easing still ends on the new row.
        /// </summary>
        public void MoveDown()
        {
            this.BaseY += 1.0f;
            if (this.targetY != null)
            {
                this.targetY += 1.0f;
            }
        }

        public void MoveUp()
        {
            this.BaseY -= 1.0f;
            if (this.targetY != null)
            {
                this.targetY -= 1.0f;
            }
        }

        /// <summary>
        /// Called after the block has been given a new row by a modifier; it drops the old offset
        /// and eases from the current drawn position toward the new row.
        /// </summary>
        public void OnModifierSwitchingRows(int previousRow, int numberOfBlocksInColumn, bool isColumnFlip)
        {
            // If we have an offset, use it
            var startingY = this.Y;

            // Now get rid of the offset and make sure we're at the start of the flow
            base.Y = startingY;
            this.boardOffsetY = 0;

            this.targetY = this.Row;

            if (isColumnFlip)
            {
                this.IsFlipping = true;

                // Sway amplitude grows with the distance travelled: moving from row 2 to row 6
                // gives 0.8 columns at the middle of the flip.
                this.targetX = (this.Row - previousRow) * 0.2f;
                // The flip branch of OnUpdate moves at three times this value, so any flip takes
                // about a third of a second: 4 rows at 12 tiles/s.
                this.yVelocity = this.Row - startingY;
                this.xTimer = 0;
                this.ZOffset = LineOfFireOffset;
            }
            else
            {
                // A floating blocker that is already bouncing keeps its current bounce instead of
                // restarting it.
                if (!this.BlockType.IsFloatingBlocker() || this.bounceAmount == 0)
                {
                    // The last block in the column starts at 5 tiles/s instead of 4, so it dips
                    // further before settling.
                    if (this.Row == numberOfBlocksInColumn - 1)
                    {
                        this.yVelocity = 5.0f;
                        this.bounceAmount = 1.0f;
                    }
                    else
                    {
                        this.yVelocity = 4.0f;
                        this.bounceAmount = 1.0f;
                    }
                }
            }
        }

        /// <summary>
        /// Small in-place bounce; rows above NumberOfRows - 3 are skipped (on a 12-row board, rows
        /// 10 and 11), as is a block that is already bouncing.
        /// </summary>
        public void Bounce()
        {
            if (this.Row > Pieces.NumberOfRows - 3)
            {
                return;
            }
            if (this.bounceAmount == 0)
            {
                // With targetY at the row and speed 3, OnUpdate pushes the block down, brakes it
                // at 20 tiles/s² to a peak 0.225 tiles below, brings it back, then repeats with
                // speed 1 for a 0.025-tile dip before clearing targetY.
                this.targetY = this.Row;
                this.yVelocity = 3.0f;
                this.bounceAmount = 1.0f;
            }
        }

        /// <summary>
        /// Spreads the column by moving the block to 1.1 times its row: row 5 heads for 5.5, passes
        /// it at 3 tiles/s, comes back and is clamped there.
        /// </summary>
        public void Expand(int numberOfRowsInColumn)
        {
            this.IsExpanded = true;
            this.targetY = this.Row + this.Row * 0.1f;
            this.yVelocity = 3.0f;
        }

        /// <summary>
        /// A flip in progress keeps control of targetY. Otherwise the block heads back to its row,
        /// and the braking term speeds the upward move until it is clamped on the row.
        /// </summary>
        public void Collapse(int numberOfRows)
        {
            if (!this.IsFlipping)
            {
                this.IsExpanded = false;
                this.targetY = this.Row;
                this.yVelocity = -3.0f;
            }
        }

        /// <summary>
        /// Completes a pending shift at once as if the Shifting state had reached its target;
        /// without a pending target nothing changes.
        /// </summary>
        public void ImmediatelyApplyShifting()
        {
            if (this.shiftTargetX != null)
            {
                this.X = this.shiftTargetX.Value;

                this.xVelocity = 0;

                this.RecalculateBoardsShipTarget();

                // Dequeues the head of currentState, expected here to be the Shifting entry.
                this.MoveToNextState();

                this.shiftTargetX = null;
                this.IsBeingWrapped = false;
            }
        }

        public void Store(int order, Action<IBoardPiece> storeComplete)
        {
            // A dead or inactive block is refused only while it still has running animations; with
            // none, the store is still queued.
            if (!this.IsActive || !this.IsAlive)
            {
                if (this.currentState.Count > 0)
                {
                    Trace.Log(TraceLevel.Error, TraceComponent.Block, "Trying to store a dead block");
                    return;
                }
            }

            if (Pieces == null)
            {
                Trace.Log(TraceLevel.Error, TraceComponent.Block, "Trying to store a block when the board is null");
                return;
            }

            // A block already flying off the board, or about to, is not stored.
            if ((this.currentState.Count > 0 && this.currentState.Peek() == InternalBlockState.Flying) || 
                this.actualizationState.Count > 0 && this.actualizationState.Peek() == InternalBlockState.Flying)
            {
                return;
            }

            // Slot positions step two columns per order and move one column right on boards with
            // more than 5 columns: order 2 on a 7-column board aims at X 5, above the top row at Y
            // -2.5.
            var offset = Pieces.NumberOfColumns > 5 ? 1 : 0;
            this.targetPosition = new Vector3(offset + 2 * order, -2.5f, 5.0f);
            this.velocity = new Vector3(0, -20.0f, 0);
            this.storeCompleteHandler = storeComplete;

            // Waits in actualizationState until the next promoting Actualize call.
            this.actualizationState.Enqueue(InternalBlockState.Storing);
            this.elapsedTime = 0;
        }

        /// <summary>
        /// Queued straight into currentState, so it starts at once only if no other animation is
        /// running; otherwise it follows in order.
        /// </summary>
        public void Collect(bool toTheRight, Action<IBoardPiece> collectComplete)
        {
            this.collectCompleteHandler = collectComplete;
            this.currentState.Enqueue(InternalBlockState.Collecting);

            this.startX = this.X;
            this.deltaX = 1;
            this.elapsedTime = 0;
        }

        public void Disperse(int order)
        {
            // Staggers dispersal by half a disperse time per order: with a DisperseTime of 0.4,
            // order 3 waits 0.6 s.
            this.delay = order * this.settings.BlockSettings.DisperseTime / 2;

            this.actualizationState.Enqueue(InternalBlockState.Dispersing);
            this.elapsedTime = 0;
        }

        public void Fly()
        {
            this.actualizationState.Enqueue(InternalBlockState.Flying);
            this.elapsedTime = 0;
        }

        public void Drop()
        {
            // Floating blockers never drop.
            if (this.BlockType.IsFloatingBlocker())
            {
                return;
            }

            this.IsDropping = true;
            this.ShowMotionBlur = true;

            // Dropping then Flying: the block falls to near the bottom of the board and then flies
            // off.
            this.actualizationState.Enqueue(InternalBlockState.Dropping);
            this.actualizationState.Enqueue(InternalBlockState.Flying);
        }

        public void Sparkle(int order, bool isFinalShot)
        {
            if (this.IsThumbnail)
            {
                return;
            }

            // A sparkle with SkipFlush set is not flushed here before the reference is replaced.
            if (this.sparkling != null && !this.sparkling.SkipFlush)
            {
                this.sparkling.GCFlush();
            }

            this.sparkling = PoolManager.GetNewSparkling(this, order, Pieces.SoundPlayer, isFinalShot);
            this.sparkling.Enter();
        }

        public void MarkAsHidden(bool isHidden)
        {
            if (this.BlockType.IsFloatingBlocker() || this.IsThumbnail)
            {
                return;
            }

            // The previous flip is flushed unless it has SkipFlush set, and is then replaced by a
            // new one facing the requested way.
            if (this.hiding != null && !this.hiding.SkipFlush)
            {
                this.hiding.GCFlush();
            }

            if (isHidden)
            {
                this.hiding = PoolManager.GetNewFlipping(this, true);
                this.hiding.Enter();
            }
            else
            {
                this.hiding = PoolManager.GetNewFlipping(this, false);
                this.hiding.Enter();
            }
        }

        public void CancelSparkle()
        {
            if (this.sparkling != null && !this.sparkling.SkipFlush)
            {
                this.sparkling.GCFlush();
            }
            this.sparkling = null;
            // Also clears ZOffset from any other source, such as a highlight or a sprout peek.
            this.ZRotation = 0.0f;
            this.ZOffset = 0.0f;
        }

        public void UpdateWhenPaused(float elapsedTime)
        {
            this.UpdatingHiding(elapsedTime);
        }

        /// <summary>
        /// Restarts the repeat count of a running stutter instead of stacking a second one, so
        /// HasJustBeenStruck is set only when a new stutter begins.
        /// </summary>
        public void Stutter()
        {
            if (this.stuttering != null)
            {
                this.stuttering.Repeats = new Repeat(5);
                return;
            }
            this.HasJustBeenStruck = true;
            this.stuttering = TweenFactory.Tween(0.0f, 0.1f, 0.05f);
            this.stuttering.Repeats = new Repeat(5);
            this.stuttering.YoYos = true;
            // The yo-yo tween drives YOffset directly; OnUpdate advances it and drops it once
            // finished.
            this.stuttering.UpdateHandler = value => this.YOffset = value;
        }

        public override bool OnCollision(IBoardPiece other)
        {
            // A missile hitting a destroyable non-blocker clears its highlight.
            if (other.PieceType == PieceType.Missile && !this.BlockType.IsBlocker() && this.CanBeDestroyed)
            {
                this.BlockHighlightType = BlockHighlightType.None;
            }

            // The result is true exactly when the block is not a blocker.
            return !this.BlockType.IsBlocker();
        }

        public override void Actualize(ActualizationType actualizationType)
        {
            base.Actualize(actualizationType);

            if (actualizationType == ActualizationType.AnyBlockRemoved ||
                actualizationType == ActualizationType.SelfBlockAdded ||
                actualizationType == ActualizationType.SelfBlockRemoved ||
                actualizationType == ActualizationType.TotalRefresh ||
                actualizationType == ActualizationType.ForceLockState)
            {
                // Drawn as locked when it is active, smashable and not destroyable; the countdown
                // shown is synced here rather than whenever CountdownBlockerNumber changes.
                this.RenderLocked = !this.CanBeDestroyed && this.IsActive && this.BlockType.IsSmashable();
                this.DisplayNumber = this.CountdownBlockerNumber;
            }

            switch (actualizationType)
            {
                case ActualizationType.SelfBlockRemoved:
                case ActualizationType.BoardClearing:
                case ActualizationType.TotalRefresh:

                    // Computed before promotion: only a block with nothing running starts the
                    // promoted head here, otherwise the current animation finishes first and
                    // MoveToNextState reaches the new states.
                    var canStart = this.currentState.Count == 0 && this.actualizationState.Count > 0;

                    if (this.actualizationState.Count > 0)
                    {
                        // Freezes the board offset into the base so the animated states can write
                        // absolute Y values through the Y setter.
                        this.ClearFalling();
                        while (this.actualizationState.Count > 0)
                        {
                            this.currentState.Enqueue(this.actualizationState.Dequeue());
                        }
                    }

                    if (canStart)
                    {
                        this.EnterState();
                    }

                    break;
            }

            // One-shot destruction triggered by the next removal of any block on the board.
            if (this.DestroyWhenAnyOtherBoardPieceIsRemoved && actualizationType == ActualizationType.AnyBlockRemoved)
            {
                this.DestroyWhenAnyOtherBoardPieceIsRemoved = false;
                this.Destroy(false);
            }
        }

        public override void GCFlush()
        {
            base.GCFlush();

            // Releases board, settings, particles, queues, animations and callbacks so the pooled
            // block keeps no references; Reset must assign them again before reuse.
            this.Pieces = null;
            this.settings = null;
            this.particles = null;
            this.currentState.Clear();
            this.actualizationState.Clear();

            if (this.hiding != null)
            {
                this.hiding.GCFlush();
                this.hiding = null;
            }

            if (this.sparkling != null)
            {
                this.sparkling.GCFlush();
                this.sparkling = null;
            }

            this.stuttering = null;
            this.collectCompleteHandler = null;
            this.storeCompleteHandler = null;
        }

        private bool hasEncounteredError;

        /// <summary>
        /// Per-frame order: board offset refresh, flip sway, vertical easing, stutter, hiding,
        /// self-promotion of pending states when inactive, the queued state, sparkle, then
        /// after-image particles.
        /// </summary>
        protected override void OnUpdate(float elapsedTime)
        {
            if (!this.IsAlive)
            {
                return;
            }

            // Error message to understand the root issue when block is out of bound and causing an exception
            if (this.IsAlive && this.IsActive && this.currentState.Count == 0 && !this.hasEncounteredError && this.BaseY < -1f && !this.IsSproutPeek && 
                settings.MatchModeSettings.ModeType == Games.Modes.ModeType.Heartbeat)
            {
                // Logged once per Reset, when an active, idle block in Heartbeat mode sits above
                // -1 without peeking.
                this.hasEncounteredError = true;
                Trace.Log(TraceLevel.Warning, TraceComponent.Block, "Block has unexpected Y value: {0}", this.BaseY);
                Trace.Log(TraceLevel.Error, TraceComponent.Block, "Block has unexpected Y value");
            }

            if (this.canFall)
            {
                // Fall down!
                this.boardOffsetY = Pieces.GetYOffsetFor(this);
            }

            // The sway runs on xTimer at 3 per second, so it lasts a third of a second and always
            // ends back on the column.
            if (this.canFall && this.targetX != null)
            {
                this.xTimer = Math.Min(1.0f, this.xTimer + (elapsedTime * 3.0f));
                this.X = this.Column + ((float)Math.Sin(this.xTimer * Math.PI) * this.targetX.Value);
                if (this.xTimer >= 1.0f)
                {
                    this.targetX = null;
                    this.X = this.Column;
                    // Lowers the flip's line-of-fire ZOffset from 0.25 back to 0.15.
                    this.ZOffset -= 0.1f;
                }
            }

            // Flip motion: it ends as soon as the base passes targetY in the direction of travel,
            // then snaps to the row.
            if (this.canFall && this.targetY != null && this.IsFlipping)
            {
                var a = this.yVelocity * 3.0f;

                var delta = a * elapsedTime;

                // Update and clamp
                if ((this.targetY < this.BaseY && this.targetY != null && this.yVelocity > 0) ||
                    (this.targetY > this.BaseY && this.targetY != null && this.yVelocity < 0))
                {
                    this.targetY = null;
                    base.Y = this.Row;
                    this.IsFlipping = false;
                }
                else
                {
                    base.Y += delta;
                }
            }
            else if (this.canFall && this.targetY != null)
            {
                // Bounce easing, in three cases: moving down toward a target below, past the
                // target and braking at 20 tiles/s², or moving up and clamped on the target, where
                // it either rebounds with bounceAmount or stops.
                var a = this.yVelocity;

                var delta = a * elapsedTime;

                // Update and clamp
                if ((this.targetY >= this.BaseY && this.targetY != null && this.yVelocity > 0))
                {
                    base.Y += delta;
                }
                else if ((this.targetY < this.BaseY) && this.targetY != null)
                {
                    base.Y += delta;
                    this.yVelocity -= 20 * elapsedTime;
                }            
                else if (this.yVelocity < 0)
                {
                    base.Y += delta;
                    if (this.BaseY < (float)this.targetY && this.targetY != null)
                    {
                        base.Y = (float)this.targetY;
                    }

                    if (this.BaseY == (float)this.targetY && this.targetY != null)
                    {
                        if (this.bounceAmount > 0)
                        {
                            this.yVelocity = this.bounceAmount;
                            this.bounceAmount = 0.0f;
                        }
                        else
                        {
                            this.yVelocity = 0;
                            this.targetY = null;
                        }
                    }
                }
            }

            if (this.stuttering != null)
            {
                this.stuttering.Update(elapsedTime);
                if (this.stuttering.IsFinished)
                {
                    this.stuttering = null;
                }
            }

            this.UpdatingHiding(elapsedTime);

            // IsAlive is already true at this point, so an inactive block promotes its pending
            // states here every frame.
            if (!this.IsActive || !this.IsAlive)
            {
                this.Actualize(ActualizationType.TotalRefresh);
            }

            if (this.currentState.Count > 0)
            {
                var state = this.currentState.Peek();

                switch (state)
                {
                    case InternalBlockState.Collecting:
                        {
                            var collectionTime = this.settings.BlockSettings.CollectionTime;

                            this.elapsedTime += elapsedTime;

                            // Equals elapsed over total, clamped to 0..1: with CollectionTime 0.5,
                            // 0.2 s in gives 0.4, so the block is 60 percent opaque and 0.4
                            // columns right.
                            var percentFinished = Math.Max(0, Math.Min(1, 1 - ((collectionTime - this.elapsedTime) / collectionTime)));

                            this.Opacity = 1.0f - percentFinished;
                            this.X = this.startX + (this.deltaX * percentFinished);

                            if (percentFinished >= 1)
                            {
                                this.MoveToNextState();
                                // The callback runs after the next state has been entered.
                                this.collectCompleteHandler(this);
                            }
                        }
                        break;
                    case InternalBlockState.Storing:
                        var position = new Vector3(this.X, this.Y, this.Z);
                        var distance = this.targetPosition - position;
                        var length = distance.Length;
                        var acceleration = default(Vector3);

                        // Arrival steering: adding desired minus current makes the velocity the
                        // desired one, aimed at the target with speed 20 tiles/s times distance,
                        // capped at 20. From 3 tiles away it moves at 20; from 0.5 tiles away at
                        // 10, so it slows inside the last tile.
                        if (Math.Abs(length) < 0.005f)
                        {
                            acceleration = distance - this.velocity;
                        }
                        else
                        {
                            var speed = 20 * (length / 1);
                            var currentSpeed = Math.Min(speed, 20);
                            var desiredPosition = distance * (currentSpeed / length);

                            acceleration = desiredPosition - this.velocity;
                        }


                        this.velocity += acceleration;

                        var finalPosition = position + (this.velocity * (float)elapsedTime);
                        this.X = finalPosition.X;
                        this.Y = finalPosition.Y;

                        this.elapsedTime += elapsedTime;

                        // Spins two full turns over one second, clockwise or counter-clockwise
                        // depending on the starting Y rotation.
                        var percentage = this.elapsedTime / 1;
                        var zRotation = -720.0f;
                        if (this.StartingYRotation != 0)
                        {
                            zRotation = -zRotation;
                        }

                        this.ZRotation = zRotation * percentage;

                        // Ends after one second or on arrival, snapping to the slot before the
                        // callback so the slot position is exact.
                        if (this.elapsedTime >= 1 || length < 0.005f)
                        {
                            this.MoveToNextState();
                            this.X = this.targetPosition.X;
                            this.Y = this.targetPosition.Y;
                            this.ZRotation = 0;
                            this.ShowMotionBlur = false;
                            this.storeCompleteHandler(this);
                        }
                        break;
                    case InternalBlockState.Dispersing:
                        if (this.delay > 0)
                        {
                            this.delay -= elapsedTime;
                            break;
                        }

                        this.elapsedTime += elapsedTime;

                        // Sinks at 16 tiles/s and fades over DisperseTime; the rotation step is
                        // the time accumulated so far, so the spin speeds up.
                        this.Y += elapsedTime * 16.0f;
                        this.Opacity = 1 - (this.elapsedTime / this.settings.BlockSettings.DisperseTime);
                        this.ZRotation += this.elapsedTime;

                        if (this.elapsedTime >= this.settings.BlockSettings.DisperseTime)
                        {
                            this.MoveToNextState();
                            // The block removes itself from the board once faded.
                            this.Pieces.Remove(this);
                        }
                        break;
                    case InternalBlockState.Flying:
                        {
                            this.X += this.xVelocity * elapsedTime;
                            this.Y += this.yVelocity * elapsedTime;
                            // Drifts toward the camera and spins at 8 times the torque, 480 per
                            // second either way, while gravity turns the upward launch into a
                            // fall.
                            this.Z += (4.0f * elapsedTime);
                            this.ZRotation += (8.0f * this.torque) * elapsedTime;

                            this.yVelocity += YAcceleration * elapsedTime;

                            this.elapsedTime += elapsedTime;

                            var duration = this.settings.BlockSettings.DestructionTime;
                            var percentFinished = Math.Max(0, Math.Min(1, 1 - ((duration - this.elapsedTime) / duration)));

                            this.Opacity = 1.0f - percentFinished;

                            if (percentFinished >= 1)
                            {
                                this.MoveToNextState();
                                this.Pieces.Remove(this);
                            }
                        }
                        break;
                    case InternalBlockState.Dropping:
                        // Falls at 24 tiles/s until Y reaches NumberOfRows - 2, then hands over to
                        // the Flying state queued behind it.
                        this.Y += 24.0f * elapsedTime;

                        if (this.Y >= Pieces.NumberOfRows - 2)
                        {
                            this.MoveToNextState();
                        }

                        break;
                    case InternalBlockState.Shifting:
                        this.elapsedTime += elapsedTime;

                        // Shifts only to the right, accelerating at 40 columns/s² from where it
                        // stands, so one column from rest takes about 0.22 s.
                        this.xVelocity += 40 * elapsedTime;
                        var previousX = this.X;
                        this.X += this.xVelocity * elapsedTime;

                        // True while the block is in the last column gap, about to wrap to the
                        // left edge.
                        this.IsBeingWrapped = this.X > Pieces.NumberOfColumns - 1f && this.X < Pieces.NumberOfColumns;

                        // Finishes when a step crosses the target from below; a target to the left
                        // is reached by wrapping first: on a 6-column board, going from X 4 to
                        // column 1 slides past 6, wraps to near 0 and then crosses 1.
                        if (previousX < this.shiftTargetX && this.shiftTargetX != null && 
                            this.X >= this.shiftTargetX && this.shiftTargetX != null)
                        {
                            this.X = this.shiftTargetX.Value;
                            this.xVelocity = 0;

                            this.RecalculateBoardsShipTarget();
                            this.MoveToNextState();
                            this.shiftTargetX = null;
                            this.IsBeingWrapped = false;
                        }
                        else if (this.X >= Pieces.NumberOfColumns)
                        {
                            // After the wrap the block may already be at or past the target, so it
                            // finishes right away.
                            this.X = this.X - Pieces.NumberOfColumns;
                            if (this.X >= this.shiftTargetX && this.shiftTargetX != null)
                            {
                                this.X = this.shiftTargetX.Value;
                                this.xVelocity = 0;

                                this.MoveToNextState();
                                this.shiftTargetX = null;
                                this.IsBeingWrapped = false;
                            }
                        }
                        break;
                }
            }

            if (this.sparkling != null)
            {
                // The sparkle gets the frame time by reference, so it may change the time used by
                // the motion blur below.
                this.sparkling.Update(ref elapsedTime);

                if (this.sparkling.IsComplete)
                {
                    if (!this.sparkling.SkipFlush)
                    {
                        this.sparkling.GCFlush();
                    }
                    this.sparkling = null;
                }
            }

            if (this.ShowMotionBlur && !this.IsThumbnail)
            {
                // Splits the frame into 1/60 s steps and counts the particle timer down per step,
                // so at one after-image every 0.2 s a particle comes every 12 full steps whatever
                // the frame rate.
                var seconds = elapsedTime;
                var milliseconds = 0.016666668f;

                while (seconds > 0.0f)
                {
                    elapsedTime -= milliseconds;
                    seconds -= milliseconds;

                    this.timeTillNextParticle -= milliseconds;

                    if (this.timeTillNextParticle <= 0)
                    {
                        this.timeTillNextParticle += this.CalculateTimeTillNextAfterImage();

                        if (this.particles != null)
                        {
                            // After-images appear in single player, and in multiplayer only when
                            // the game service settings allow them.
                            if (this.settings.GameServiceSettings.AllowShotAndAfterImageParticlesInMultiplayer ||
                                !this.settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer)
                            {
                                this.particles.AddBlockAfterImageParticle(this.BlockType, this.X, this.Y, this.Z - 0.1f, this.ZRotation);
                            }
                        }
                    }
                }
            }
        }

        protected override void OnDestroyed(bool destroyedFromShot)
        {
            // A second destroy of the same block is logged and ignored.
            if (!this.IsAlive)
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Block, "OnDestroyed being called on a dead Block");
                return;
            }

            // Need to make sure the block isn't floating if it should be flying.
            if (this.currentState.Count > 0 && this.currentState.Peek() == InternalBlockState.Shifting)
            {
                this.shiftTargetX = null;
                this.xVelocity = 0;
                this.IsBeingWrapped = false;

                this.MoveToNextState();
            }

            // Destroyed blocks lose their highlight, and with it the line-of-fire ZOffset.
            this.BlockHighlightType = BlockHighlightType.None;

            if (destroyedFromShot)
            {
                this.ShowMotionBlur = true;
                this.BlockState = BlockState.DestroyedFromShot;

                if (ShouldEmitSparkles)
                {
                    // Three sparkles at fixed angle gaps from one random base angle.
                    var rand = RandomHelper.SharedRandom.RandomBetweenInt(0, 180);

                    this.particles.AddSparkleParticle(this.X, this.Y, rand + 15);
                    this.particles.AddSparkleParticle(this.X, this.Y, rand + 230);
                    this.particles.AddSparkleParticle(this.X, this.Y, rand + 90);
                }
            }
            else
            {
                // Losing blocks fly off, but Flying only starts after the next promoting Actualize
                // call.
                this.BlockState = BlockState.DestroyedFromLoss;
                this.Fly();
            }
        }

        /// <summary>
        /// An idle block slides to its new column; a block in any other state keeps moving as it is
        /// and only the board target is recalculated.
        /// </summary>
        protected override void OnColumnChanged(int oldColumn, int newColumn)
        {
            // Don't shift if the block is in flight.
            if (this.BlockState == BlockState.Idle)
            {
                if (this.shiftTargetX == null)
                {
                    this.currentState.Enqueue(InternalBlockState.Shifting);
                }

                this.startX = this.X;
                this.shiftTargetX = newColumn;
            }
            
            this.RecalculateBoardsShipTarget();
        }

        private void UpdatingHiding(float elapsedTime)
        {
            if (this.hiding != null)
            {
                this.hiding.Update(ref elapsedTime);

                if (this.hiding.IsComplete)
                {
                    if (!this.hiding.SkipFlush)
                    {
                        this.hiding.GCFlush();
                    }

                    this.hiding = null;
                }
            }
        }

        private float CalculateTimeTillNextAfterImage()
        {
            return 0.2f;
        }

        private void ClearFalling()
        {
            // Stops the per-frame board offset refresh and moves the current offset into the base,
            // so the drawn Y does not jump.
            this.canFall = false;
            base.Y = this.Y;
            this.boardOffsetY = 0;
        }

        /// <summary>
        /// Precondition: a state is at the head, since Queue.Dequeue throws on an empty queue; a
        /// finishing Shifting state also clears its target.
        /// </summary>
        private void MoveToNextState()
        {
            if (this.currentState.Count > 0 && this.currentState.Peek() == InternalBlockState.Shifting)
            {
                this.shiftTargetX = null;
            }

            this.currentState.Dequeue();
            this.EnterState();
        }

        private void EnterState()
        {
            if (this.currentState.Count > 0)
            {
                var state = this.currentState.Peek();

                // Only Flying and Storing need setup; Storing lifts the block to the same Z as its
                // store slot.
                switch (state)
                {
                    case InternalBlockState.Flying:
                        this.EnterFlying();
                        break;
                    case InternalBlockState.Storing:
                        this.Z = 5.0f;
                        break;
                }

                this.elapsedTime = 0;
            }
        }

        private void EnterFlying()
        {
            // Spin direction is chosen at random with equal odds.
            this.torque = RandomHelper.SharedRandom.NextDouble() > 0.5 ? Torque : -60;
            this.yVelocity = StartingYVelocity;

            // Blocks in column 0 drift right and other edge pieces drift left, each at up to 4
            // tiles/s, so edge blocks fly inward; the rest drift either way at random, between -4
            // and 4 tiles/s.
            if (this.IsEdgePiece)
            {
                if (this.Column == 0)
                {
                    this.xVelocity = (float)RandomHelper.SharedRandom.NextDouble() * XVelocity;
                }
                else
                {
                    this.xVelocity = (float)RandomHelper.SharedRandom.NextDouble() * -XVelocity;
                }
            }
            else
            {
                this.xVelocity = ((float)RandomHelper.SharedRandom.NextDouble() * XVelocity * 2.0f) - XVelocity;
            }
        }
    }
}
