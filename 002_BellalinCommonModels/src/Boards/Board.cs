/*
 * Keeps one player's board as two views of the same blocks: a flat list of live pieces that Update
 * ticks each frame, and per-column block lists (index 0 at the top, last index nearest the ship)
 * that shot logic, simulations and modifiers work on. Row builders insert blocks into those column
 * lists and into a row queue at once; a timer in Update then moves one board row at a time into a
 * pending-add list. Removals also wait for the next Update. OnRemovingFromColumn resolves one
 * shot; run lean with an undo list, it lets RecursiveSearchForBlocks try shots and reverse them
 * with ReverseBoardAlterations.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// Row numbers grow toward the ship, which sits on row NumberOfRows - 1. Rows queued above the
    /// board carry negative numbers, and each board row that enters increments the Row of every
    /// pushable piece by one.
    /// </summary>
    public class Board : IBoard
    {
        public const float StorageOffset = -2.5f;
        private const int RowShiftLevel1229Segment = 8;
        private const ConfigurationModifier ModifierBeforeRowShift =
            ConfigurationModifier.StaggeredBlockLock;

        /// <summary>
        /// Sorts pending removals by ascending Id, so RemovePendingPieces handles them in the same
        /// order whatever order Remove was called in.
        /// </summary>
        private static readonly IComparer<IBoardPiece> BlockComparer = new IdComparer();
        private static readonly List<IBoardPiece> EmptyBoardPieceList = new List<IBoardPiece>();

        private readonly ISettings settings;
        private readonly IBoardPieceFactory boardPieceFactory;
        private readonly IPuzzleModeFactory puzzleModeFactory;
        /// <summary>
        /// Live pieces that Update ticks every frame. Pieces get here only through
        /// AddBoardPieceImmediate, either directly or when AddPendingPieces drains
        /// boardPiecesToAdd.
        /// </summary>
        private readonly List<IBoardPiece> boardPieces;
        /// <summary>
        /// Markers still on show; Update drops each one once its Opacity reaches zero.
        /// </summary>
        private readonly List<RowMarker> markers;
        /// <summary>
        /// Every marker created is also appended here and exposed through MarkersToAdd; this class
        /// only ever appends to it, Clear included.
        /// </summary>
        private readonly List<RowMarker> markersToAdd;
        /// <summary>
        /// Pieces waiting for the next Update. AddPendingPieces takes them from the end, so the
        /// last one queued is added first, and PushPiecesDown still moves them down when a row
        /// enters.
        /// </summary>
        private readonly List<IBoardPiece> boardPiecesToAdd;
        /// <summary>
        /// Pieces held back until one particular block is shot: OnBlockShot moves the entry whose
        /// ID matches the shot block into boardPiecesToAdd. Sprouts and countdown blockers go
        /// through here, so they appear only after the shot block's removal is reported.
        /// </summary>
        private readonly List<BoardPieceIDPair> boardPiecesToAddWhenASpecificBlockHasBeenShot;
        /// <summary>
        /// Pieces waiting to be removed. Count subtracts them, IsEmpty reports false while any
        /// remain, and RemovePendingPieces applies them on the next Update.
        /// </summary>
        private readonly List<IBoardPiece> boardPiecesToRemove;
        /// <summary>
        /// Pieces for rows not yet on the board, in groups of NumberOfColumns entries per board
        /// row; the first group is the next row to enter. Null entries keep empty cells lined up
        /// with their columns. The row builders also insert their blocks into Columns when they
        /// queue them, so searches and shots see a row before it is visible.
        /// </summary>
        private readonly Queue<IBoardPiece> rowsToAdd;
        /// <summary>
        /// Every piece passed to AddBoardPieceImmediate is also queued here, for
        /// PopNewBoardPiecesAdded to hand out.
        /// </summary>
        private readonly Queue<IBoardPiece> newBoardPieces;
        private readonly bool shouldShakeWhenAlmostFull;

        /// <summary>
        /// Seconds until UpdateRowTimer lets the next queued row enter. AddRowInternal resets it to
        /// TimeToAddRow after each row, and RemovePendingPieces can force it to zero.
        /// </summary>
        private float rowTimer;
        /// <summary>
        /// Remaining seconds of full shake; while it runs it takes precedence over the wiggle.
        /// </summary>
        private float shakeTimer;
        /// <summary>
        /// Remaining seconds of horizontal-only wiggle.
        /// </summary>
        private float wiggleTimer;
        private IShip ship;
        /// <summary>
        /// Rows queued by AddRow and AddNextPuzzleSegment, one per call; the twelve-segment
        /// row-shift window is measured against it.
        /// </summary>
        private int rowsAdded;
        /// <summary>
        /// Rows that have actually entered through AddRowInternal; drives interval markers and the
        /// first segment marker.
        /// </summary>
        private int rowsAddedInternally;
        /// <summary>
        /// Segment number shown on markers; it starts at 1 and is compared against ScoreToWin to
        /// cap segment generation.
        /// </summary>
        private int segmentsAdded;
        /// <summary>
        /// Entered rows that held a segment divider; CurrentSegment starts from it.
        /// </summary>
        private int dividerRowsAdded;
        /// <summary>
        /// Raised by Add as soon as a missile is queued and lowered by RemovePendingPieces once per
        /// removed missile, so HasMissiles also covers missiles still waiting to enter.
        /// </summary>
        private int numberOfActiveMissiles;
        /// <summary>
        /// Cached result of IsAlmostFull; null means the next read recomputes it. Remove,
        /// RemovePendingPieces and AddRowInternal set it back to null.
        /// </summary>
        private bool? isAlmostFull;
        /// <summary>
        /// Blocks removed by shots since Clear. Modulo 3 it tells which shot of a triplet comes
        /// next (0 first, 1 second, 2 third). Lean trials increment it too and rely on
        /// ReverseBoardAlterations to take it back.
        /// </summary>
        private int numberOfBlocksShot;
        /// <summary>
        /// Added to numberOfBlocksShot before parity checks. It goes up each time a divider clears
        /// with UsesSegmentsWithOddRowCount, which flips the even/odd phase of floating blockers
        /// and stagger locks.
        /// </summary>
        private int oddRowCountSegmentBlockShotOffset;
        private float timeToShowGuide;
        /// <summary>
        /// Per-column scratch flags for one shot: set when that column's floating blocker was taken
        /// out of Columns, so the re-add step of the same shot leaves it out.
        /// </summary>
        private bool[] tempColumnsFloatingBlockerRemovalArray;
        /// <summary>
        /// Toggled once per generated cell in AddNewBoardSet, so after a board set it holds the
        /// phase of the last cell. Stagger-lock checks compare each block's StaggeredOffset against
        /// it.
        /// </summary>
        private bool staggeredOffsetInitial;
        /// <summary>
        /// Toggled alongside staggeredOffsetInitial, and once per pre-cleared block during rubber
        /// banding; AddRowInternal reads it.
        /// </summary>
        private bool staggeredOffsetInitialForLattice;
        /// <summary>
        /// Continues the cell-by-cell alternation for rows appended by AddNextPuzzleSegment,
        /// starting from the value AddNewBoardSet leaves in staggeredOffsetInitial.
        /// </summary>
        private bool staggeredOffsetForInfinipuzzleSegments;
        /// <summary>
        /// Content rows appended since the last all-ShotBlocker row. AddNewBoardSet seeds it with
        /// the set's row count, and it places new rows relative to StandardRowShiftIndex.
        /// </summary>
        private int infinipuzzleRowsAddedSinceLastSegment;
        private int noRepeatedColumnBlockerRow;
        /// <summary>
        /// When true, UpdateRowTimer drains the whole row queue in one frame; AddRowInternal clears
        /// it once the queue is empty.
        /// </summary>
        private bool addInitialBoardImmediately;
        /// <summary>
        /// Set by a shot that removes a ShotBlocker; the next OnBlockShot repositions floating
        /// blockers and raises ShotBlockerRemoved.
        /// </summary>
        private bool fireShotBlockerRemovedEventWhenNextBlockRemoved;
        /// <summary>
        /// Set when a divider clears or new segments are generated; the next OnBlockShot plays the
        /// segment sound in infinite puzzle modes and raises PuzzleSegmentRemoved.
        /// </summary>
        private bool firePuzzleDividerRemovedEventWhenNextBlockRemoved;
        /// <summary>
        /// Color locked by RepeatedColorLock. ShotBlocker stands for no locked color throughout
        /// this class.
        /// </summary>
        private BlockType previousRepeatedColorLockColor;
        /// <summary>
        /// Counts indexed by (int)BlockType, filled by TrySetWildcardSpecficColorStates and
        /// SetTempBlockTypeCountArrayFromColumns.
        /// </summary>
        private int[] tempBlockTypeCountArray;
        /// <summary>
        /// Columns travelled between consecutive live shots, summed.
        /// </summary>
        private int totalHorizontalMovements;
        /// <summary>
        /// Column of the last live shot; the next shot adds its distance from here.
        /// </summary>
        private int previousColumnIndexForHorizontalMovements;
        /// <summary>
        /// Only the first tug-of-war segment after Clear is built as an initial segment.
        /// </summary>
        private bool hasAddedTugOfWarSegmentSinceClear;
        /// <summary>
        /// Per-column sprout preview currently shown, or null.
        /// </summary>
        private IBlock[] sproutedBlocks;
        /// <summary>
        /// Per-column sprout lift between 0 and 0.5 that GetYOffsetFor adds to blocks.
        /// </summary>
        private float[] blockYOffsets;
        /// <summary>
        /// Draw offset shared by all blocks: AddRowInternal subtracts 1 when a row enters and
        /// Update raises it back toward 0 over FallTime, so rows slide into place.
        /// </summary>
        private float globalYOffset;
        /// <summary>
        /// True from queuing a starting board or tug-of-war set until Update sees the queue empty
        /// and every smashable block settled; sprouts and column expansion wait for it.
        /// </summary>
        private bool isAddingStartingBoard;
        private IPlayer profile;
        /// <summary>
        /// Makes the almost-full sound play once per approach; Update re-arms it after the stack
        /// recedes.
        /// </summary>
        private bool hasPlayedAlmostFullSound;

        /// <summary>
        /// Reads the grid size from MatchModeSettings and builds empty column lists; no rows exist
        /// until a starting board or segment is added.
        /// </summary>
        public Board(
            ISettings settings,
            IPlayer profile,
            IBoardPieceFactory boardPieceFactory,
            IPuzzleModeFactory puzzleModeFactory,
            int characterIndex,
            bool shouldShakeWhenAlmostFull,
            bool addInitialBoardImmediately)
        {
            this.settings = settings;
            this.profile = profile;
            this.boardPieceFactory = boardPieceFactory;
            this.puzzleModeFactory = puzzleModeFactory;
            this.NumberOfColumns = settings.MatchModeSettings.NumberOfColumns;
            this.NumberOfRows = settings.MatchModeSettings.NumberOfRows;
            this.RowAddsSinceLastWildcard = 0;

            CharacterIndex = characterIndex;
            this.shouldShakeWhenAlmostFull = shouldShakeWhenAlmostFull;
            this.addInitialBoardImmediately = addInitialBoardImmediately;
            this.ParticleContainer = new BoardParticleContainer();
            this.ShockWave = new ShockWave(settings.ShockWaveSettings, ParticleContainer);
            // Starting capacity for a full grid plus two extra rows of pieces; the list still
            // grows past it.
            this.boardPieces = new List<IBoardPiece>(NumberOfColumns * (NumberOfRows + 2));
            this.boardPiecesToAdd = new List<IBoardPiece>();
            this.boardPiecesToAddWhenASpecificBlockHasBeenShot = new List<BoardPieceIDPair>();
            this.boardPiecesToRemove = new List<IBoardPiece>();
            this.rowsToAdd = new Queue<IBoardPiece>();
            this.newBoardPieces = new Queue<IBoardPiece>();
            this.IsInPuzzleMode = false;
            this.numberOfBlocksShot = 0;
            this.oddRowCountSegmentBlockShotOffset = 0;
            this.tempColumnsFloatingBlockerRemovalArray = new bool[NumberOfColumns];
            this.staggeredOffsetInitial = false;
            this.staggeredOffsetInitialForLattice = false;
            this.staggeredOffsetForInfinipuzzleSegments = false;
            this.infinipuzzleRowsAddedSinceLastSegment = 0;
            RowShiftManager = new RowShiftManager(this, this.settings.MatchModeSettings.RowShiftIndex);
            FloatingBlockers = new IBlock[NumberOfColumns];
            // Stays true until AddRowInternal empties the row queue, so the first board counts as
            // a pending initial configuration.
            HasPendingRowToAddForInitialConfiguration = true;
            BlockShotAtLastFrame = null;
            BoardTugOfWarDetails = new BoardTugOfWarDetails();
            this.fireShotBlockerRemovedEventWhenNextBlockRemoved = false;
            this.firePuzzleDividerRemovedEventWhenNextBlockRemoved = false;
            // ShotBlocker means no color is locked yet.
            this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
            // These three arrays have seven slots. The last two are indexed by column up to
            // NumberOfColumns in Stop and Clear, so NumberOfColumns cannot exceed seven.
            this.tempBlockTypeCountArray = new int[7];
            this.blockYOffsets = new float[7];
            this.sproutedBlocks = new IBlock[7];
            this.totalHorizontalMovements = 0;
            // Movement is counted from the middle column, where AddShip puts a ship by default.
            this.previousColumnIndexForHorizontalMovements = this.NumberOfColumns / 2;
            this.hasAddedTugOfWarSegmentSinceClear = false;
            // Segments are numbered from 1; the first segment marker made by AddRowInternal
            // carries 1.
            this.segmentsAdded = 1;
            this.markers = new List<RowMarker>();
            this.markersToAdd = new List<RowMarker>();

            Columns = new List<IBlock>[this.NumberOfColumns];
            for (int i = 0; i < Columns.Length; ++i)
            {
                Columns[i] = new List<IBlock>();
            }
        }

        public event EventHandler<RowAddedEventArgs> RowAdded;
        public event EventHandler<MissileRemovedEventArgs> MissileRemoved;
        public event EventHandler<EventArgs> ShotBlockerRemoved;
        public event EventHandler<EventArgs> PuzzleSegmentRemoved;
        public event EventHandler<EventArgs> Emptied;

        /// <summary>
        /// Net piece count once pending work is applied: live, pending and conditionally held
        /// pieces minus those queued for removal. Entries still in the row queue are not counted.
        /// Example: 40 live, 3 pending, 1 held and 2 removing give 42.
        /// </summary>
        public int Count
        {
            get
            {
                return this.boardPieces.Count + this.boardPiecesToAdd.Count + this.boardPiecesToAddWhenASpecificBlockHasBeenShot.Count -
                       this.boardPiecesToRemove.Count;
            }
        }

        public int NumberOfColumns { get; private set; }
        public int NumberOfRows { get; private set; }
        public int RowAddsSinceLastWildcard { get; set; }
        /// <summary>
        /// Returns the live list itself, so any change a caller makes alters the board directly.
        /// </summary>
        public List<IBoardPiece> Pieces { get { return this.boardPieces; } }
        public List<RowMarker> Markers { get { return this.markers; } }
        public List<RowMarker> MarkersToAdd { get { return this.markersToAdd; } }
        /// <summary>
        /// One list per column, index 0 the topmost entry and the last index the entry nearest the
        /// ship. It includes rows still queued and can include floating and countdown blockers.
        /// </summary>
        public List<IBlock>[] Columns { get; private set; }
        public List<IBoardPiece> BoardPiecesToAdd { get { return this.boardPiecesToAdd; } }
        /// <summary>
        /// Shake and wiggle offsets, recomputed every Update.
        /// </summary>
        public float XOffset { get; private set; }
        public float YOffset { get; private set; }

        /// <summary>
        /// Reports false while removals are pending. With no pieces the board is empty; otherwise
        /// it is empty only when the single piece is the ship. With FloatingBlockers enabled and
        /// fewer than six pieces, that answer is replaced by whether every piece is PieceType.None
        /// or a floating-blocker block, so three floating blockers alone count as empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (this.boardPiecesToRemove.Count > 0)
                {
                    return false;
                }

                if (this.boardPieces.Count > 0)
                {
                    bool isEmpty = this.boardPieces.Count == 0 ||
                                   (this.boardPieces.Count == 1 && this.boardPieces[0].PieceType == PieceType.Ship);

                    if (ConfigurationModifierSettings.HasModifierEnabled(
                        ConfigurationModifier.FloatingBlockers) && this.boardPieces.Count < 6)
                    {
                        int numberOfFloatingBlockers = 0;
                        for (int i = 0; i < this.boardPieces.Count; i++)
                        {
                            if (this.boardPieces[i].PieceType == PieceType.None ||
                                (this.boardPieces[i].PieceType == PieceType.Block &&
                                 ((IBlock)this.boardPieces[i]).BlockType.IsFloatingBlocker()))
                            {
                                numberOfFloatingBlockers++;
                            }
                        }

                        isEmpty = numberOfFloatingBlockers == this.boardPieces.Count;
                    }

                    return isEmpty;
                }

                return true;
            }
        }

        /// <summary>
        /// True when the current ship reference is in the live list; a ship from AddShip is put
        /// there at once.
        /// </summary>
        public bool HasShip
        {
            get
            {
                if (this.boardPieces.Count == 0)
                {
                    return false;
                }

                return this.boardPieces.Contains(this.ship);
            }
        }

        /// <summary>
        /// Computed lazily: true when an active block not awaiting removal has Y at or past
        /// NumberOfRows - 3, e.g. Y &gt;= 11 on a 14-row board. The cached value stays until one of
        /// the invalidating calls clears it, so movement between those calls is not reflected.
        /// </summary>
        public bool IsAlmostFull
        {
            get
            {
                if (!this.isAlmostFull.HasValue)
                {
                    // Calculate it
                    this.isAlmostFull = false;
                    foreach (IBoardPiece boardPiece in this.boardPieces)
                    {
                        if (boardPiece.IsActive && boardPiece.PieceType == PieceType.Block && boardPiece.Y >= this.NumberOfRows - 3)
                        {
                            if (!this.boardPiecesToRemove.Contains(boardPiece))
                            {
                                this.isAlmostFull = true;
                                break;
                            }
                        }
                    }
                }

                return this.isAlmostFull.Value;
            }
        }

        public bool IsHidden { get; set; }
        public bool HasMissiles { get { return this.numberOfActiveMissiles > 0; } }
        public int CharacterIndex { get; set; }
        public IShockWave ShockWave { get; private set; }
        public IBoardParticleContainer ParticleContainer { get; private set; }
        public bool IsInPuzzleMode { get; set; }
        /// <summary>
        /// True from construction or Clear until the row queue first empties, and set again when
        /// several segments are queued in one pass.
        /// </summary>
        public bool HasPendingRowToAddForInitialConfiguration { get; private set; }
        /// <summary>
        /// Rows are still being added while either the row queue or the pending-add list has
        /// entries.
        /// </summary>
        public bool IsAddingRows { get { return this.rowsToAdd.Count > 0 || this.boardPiecesToAdd.Count > 0; } }
        public RowShiftManager RowShiftManager { get; private set; }

        /// <summary>
        /// Stored on the shared settings object, so changes made through here, such as the
        /// twelve-segment modifier switches, are seen by everything reading those settings.
        /// </summary>
        public ConfigurationModifierSettings ConfigurationModifierSettings
        {
            get { return this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings; }
            set { this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings = value; }
        }

        /// <summary>
        /// Gets ONLY the block shot at the last frame (if it was shot at the last frame)
        /// </summary>
        public IBlock BlockShotAtLastFrame { get; private set; }
        public BoardTugOfWarDetails BoardTugOfWarDetails { get; private set; }
        /// <summary>
        /// Per-column floating blocker, kept here even while it is out of its column list;
        /// OnRemovingFromColumn toggles it in and out of the column.
        /// </summary>
        public IBlock[] FloatingBlockers { get; private set; }

        /// <summary>
        /// Largest Y + YOffset among active blocks and floating blockers, i.e. how far the stack
        /// reaches toward the ship; 0 when there are none. Update uses it to re-arm the almost-full
        /// sound.
        /// </summary>
        public float LowestRowWithBlockers
        {
            get
            {
                float row = 0;
                for (int i = 0; i < this.boardPieces.Count; i++)
                {
                    if (this.boardPieces[i].IsActive && this.boardPieces[i].PieceType == PieceType.Block)
                    {
                        row = Math.Max(row, this.boardPieces[i].Y + this.boardPieces[i].YOffset);
                    }
                }

                for (int i = 0; i < this.FloatingBlockers.Length; i++)
                {
                    if (this.FloatingBlockers[i] != null)
                    {
                        row = Math.Max(row, this.FloatingBlockers[i].Y + this.FloatingBlockers[i].YOffset);
                    }
                }

                return row;
            }
        }

        /// <summary>
        /// Color of the last completed third shot, or ShotBlocker when it had no standard color;
        /// Clear resets it.
        /// </summary>
        public BlockType PreviousTripletColor { get; private set; }

        /// <summary>
        /// True once an active block's Y + YOffset reaches NumberOfRows - 1, the ship's row. Unlike
        /// IsAlmostFull it is recomputed on every read.
        /// </summary>
        public bool IsFull
        {
            get
            {
                foreach (IBoardPiece boardPiece in this.boardPieces)
                {
                    if (boardPiece.IsActive && boardPiece.Y + boardPiece.YOffset >= this.NumberOfRows - 1 && boardPiece.PieceType == PieceType.Block)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool IsThumbnail { get; set; }
        public ISoundPlayer SoundPlayer { get; set; }
        public bool EmitConfettiFromTop { get; set; }

        /// <summary>
        /// Shot particles are always shown in single-player and shown in multiplayer only when the
        /// service settings allow it.
        /// </summary>
        public bool ShouldDisplayShotParticles
        {
            get
            {
                return this.settings.GameServiceSettings.AllowShotAndAfterImageParticlesInMultiplayer || !this.settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer;
            }
        }

        public int CurrentSegment
        {
            get
            {
                // Get the bottom board segment by looking at the lowest (tallest in row count) block but subtracting out segment dividers

                int minSegment = this.dividerRowsAdded;

                // Find the puzzle segment divider that has the lowest row (this is a convoluted way to do it but anticipates
                // a scenario where a player creates many segment dividers but doesn't clear them out - so they will still be in the
                // board cluster but not nessecarily at Rows = 0)

                int puzzleSegmentDividersContained = 0;
                IBlock mostTopRowWithBlock = null; // Block with the most rows as the segment boards are reversed after being shot.
                // Walks Columns by list index, not by Row: for each index below NumberOfRows it
                // scans columns left to right, stops at a column too short to have that index, and
                // counts the index once if it meets a divider first. Example: 3 divider rows
                // entered and two indices still holding dividers give segment 1.
                for (int row = 0; row < this.NumberOfRows; row++)
                {
                    for (int col = 0; col < this.NumberOfColumns; col++)
                    {
                        if (this.Columns[col].Count <= row)
                        {
                            break;
                        }

                        if (this.Columns[col][row] != null)
                        {
                            IBlock block = this.Columns[col][row];
                            if (block.IsPuzzleSegmentDivider)
                            {
                                puzzleSegmentDividersContained++;
                                break;
                            }
                            else if (mostTopRowWithBlock == null)
                            {
                                mostTopRowWithBlock = block;
                            }
                            else if (mostTopRowWithBlock.Row < block.Row)
                            {
                                mostTopRowWithBlock = block;
                            }
                        }
                    }
                }

                return minSegment - puzzleSegmentDividersContained;
            }
        }

        /// <summary>
        /// Blocks shot in the current sequence, copied from the simulation at the start of each
        /// Update, or 0 without one.
        /// </summary>
        public int CurrentShot { get; private set; }
        /// <summary>
        /// Committed movement plus the ship's distance from the last shot column: a total of 5,
        /// last shot in column 3 and the ship now in column 1 give 7. Without a ship only the
        /// committed total is returned.
        /// </summary>
        public int HorizontalMovements
        {
            get
            {
                int deltaSinceLastHorizontalMovement = this.ship == null ? 0 : 
                    Math.Abs(this.ship.Column - this.previousColumnIndexForHorizontalMovements);
                return this.totalHorizontalMovements + deltaSinceLastHorizontalMovement;
            }
        }

        /// <summary>
        /// Hands out pieces added since the last call, oldest first, one per call. It returns null
        /// when the queue is empty and also while the board is hidden, leaving the queue intact in
        /// that case.
        /// </summary>
        public IBoardPiece PopNewBoardPiecesAdded()
        {
            if (this.IsHidden || this.newBoardPieces.Count == 0)
            {
                return null;
            }

            IBoardPiece boardPiece = this.newBoardPieces.Dequeue();
            return boardPiece;
        }

        /// <summary>
        /// Uses the pattern's current representative mask and lets the first block come from any
        /// column.
        /// </summary>
        public bool CanStartOrCompleteTriplet(PatternMatch patternMatch)
        {
            return CanStartOrCompleteTriplet(patternMatch, patternMatch.GetRepresentativeBlockTypeCollisionMask(), -1);
        }

        /// <summary>
        /// Blocks still needed are 3 minus those already shot, so one shot in means two more. A
        /// mask of byte.MaxValue allows every color; otherwise only colors the mask collides with
        /// are tried, each through a full simulated search. specificColumn -1 lets the first block
        /// come from any column.
        /// </summary>
        public bool CanStartOrCompleteTriplet(PatternMatch patternMatch, byte specificCollisionMask, int specificColumn)
        {
            int blocksToRemove = 3 - patternMatch.CurrentBlocksShotInSequence;
            foreach (BlockType blockType in PatternMatch.Colors)
            {
                if (specificCollisionMask == byte.MaxValue || BlockTypeCollisionMaskHelper.CollidesWith(specificCollisionMask, blockType))
                {
                    if (RecursiveSearchForBlocks(blockType, specificColumn, patternMatch, blocksToRemove, 0, false))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Answers whether some single shot can remove a block. Null or Wildcard targets always
        /// can.
        /// </summary>
        public bool CanRemoveAnySingleBlock(BlockType? targetBlockInSequence)
        {
            if (targetBlockInSequence == null || targetBlockInSequence == BlockType.Wildcard)
            {
                return true;
            }

            // For each column, the bottom-most block that is not pass-through; columns without one
            // stay null.
            IBlock[] blocks = new IBlock[this.NumberOfColumns];
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = this.Columns[i].Count - 1; j >= 0; j--)
                {
                    if (!this.Columns[i][j].IsPassThrough)
                    {
                        blocks[i] = this.Columns[i][j];
                        break;
                    }
                }
            }

            for (int i = 0; i < blocks.Length; i++)
            {
                if (blocks[i] != null && blocks[i].BlockType == BlockType.Wildcard)
                {
                    return true;
                }
            }

            // Counts bottom blocks on row NumberOfRows - 2, directly above the ship's row; with
            // fewer than two of them any shot is allowed.
            int numberInSecondRow = 0;
            for (int i = 0; i < blocks.Length; i++)
            {
                if (blocks[i] != null && blocks[i].Row == this.NumberOfRows - 2)
                {
                    numberInSecondRow++;
                }
            }
            if (numberInSecondRow < 2)
            {
                return true;
            }

            // Otherwise only a bottom block of the target type makes a single removal possible.
            for (int i = 0; i < blocks.Length; i++)
            {
                if (blocks[i] != null && blocks[i].PieceType == PieceType.Block && blocks[i].BlockType == targetBlockInSequence)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Column -1 selects the middle column, e.g. column 3 of 7. A previous ship that is still
        /// active is destroyed and an error traced. The new ship is created on the ship row and
        /// added at once, bypassing the pending list, so HasShip is true immediately.
        /// </summary>
        public IShip AddShip(int column)
        {
            if (column == -1)
            {
                column = this.NumberOfColumns / 2;
            }

            if (ship != null && ship.IsActive)
            {
                ship.Destroy(false);
                Trace.Log(TraceLevel.Error, TraceComponent.Board, "Adding a ship but existing ship has not been removed");
            }

            this.ship = this.boardPieceFactory.CreateShip(this, column, this.NumberOfRows - 1, CharacterIndex, IsThumbnail);
            AddBoardPieceImmediate(this.ship);
            return this.ship;
        }

        /// <summary>
        /// Builds the first board of a round on a board expected to be empty; leftovers are traced
        /// as errors.
        /// </summary>
        public void AddStartingBoard(
            int startingNumberOfColors, 
            int startingNumberOfRows,
            RubberBandingType rubberBandingType,
            PuzzleSettings puzzleSettings, 
            bool forColumnsOnly)
        {
            if (boardPiecesToRemove.Count > 0)
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Board, "Board still has pieces to remove {0}", boardPiecesToRemove.Count);
            }

            // Only pieces with PieceType.None other than the ship are destroyed here; any other
            // piece just marks the board as unexpectedly in use.
            if (!IsEmpty)
            {
                bool isUsingShip = false;
                for (int i = 0; i < boardPieces.Count; i++)
                {
                    if (boardPieces[i].PieceType != PieceType.None)
                    {
                        isUsingShip = true;
                        continue;
                    }

                    if (boardPieces[i] != ship && boardPieces[i].IsActive)
                    {
                        boardPieces[i].Destroy(false);
                        isUsingShip = true;
                    }
                }

                if (isUsingShip)
                {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Board, "Board is not empty {0}", boardPieces.Count);
                    Trace.Log(TraceLevel.Error, TraceComponent.Board, "Unexpected pieces while adding starting board");
                }
            }

            ParticleContainer.Clear();

            // May pick a new puzzle id in the shared settings before the set is generated.
            TryUpdatePuzzleIdOnReset();

            // Passing true as the last argument keeps the whole set, rows after a divider
            // included, and creates the puzzle's floating blockers.
            AddNewBoardSet(
                startingNumberOfColors, 
                startingNumberOfRows, 
                rubberBandingType, 
                puzzleSettings,
                forColumnsOnly, 
                true);

            // Update clears this once the queue is drained and every smashable block has settled
            // on its Row; sprouts and column expansion stay off until then.
            isAddingStartingBoard = true;
        }

        /// <summary>
        /// Appends one generated segment row above the current top, writing each cell into both the
        /// row queue and the top of its column list. Returns true when any cell is a
        /// non-ShotBlocker block, which AddRemainingPuzzleSegments uses to stop its loop.
        /// </summary>
        public bool AddNextPuzzleSegment(ISimulation simulation, bool onlyAddUntilLimit)
        {
            // Diagnostic only: peeks at the next queued entry and traces a warning when it is a
            // segment divider; the loop body always exits on its first pass.
            if (rowsToAdd.Count > 0)
            {
                bool isDividerRow = false;
                while (rowsToAdd.Count > 0)
                {
                    IBlock block = rowsToAdd.Peek() as IBlock;
                    if (block == null)
                    {
                        Trace.Log(TraceLevel.Warning, TraceComponent.Board, "Found empty entry in pending rows while add next puzzle segment");
                        break;
                    }

                    if (!block.IsPuzzleSegmentDivider)
                    {
                        break;
                    }

                    isDividerRow = true;
                    break;
                }

                if (isDividerRow)
                {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Board, "Found puzzle segment divider in pending rows while add next puzzle segment");
                }
            }

            byte collisionState = 0;
            List<BlockType?> blockTypesToAddInRow;
            // Past the segment limit an all-ShotBlocker row is produced instead, e.g. with
            // ScoreToWin 5 once segmentsAdded reaches 6.
            if (onlyAddUntilLimit && segmentsAdded > settings.MatchModeSettings.MatchLimitSetting.ScoreToWin)
            {
                blockTypesToAddInRow = new List<BlockType?>();
                for (int i = 0; i < NumberOfColumns; i++)
                {
                    blockTypesToAddInRow.Add(BlockType.ShotBlocker);
                }
            }
            else
            {
                // Bonus blocks are requested only when no smashable non-bonus block is left in the
                // columns; the arcade marker only while more segments are allowed.
                bool shouldAddBonusBlocks = !HasSmashableNonBonusBlockInColumns();
                bool shouldAddArcadeMarker = !onlyAddUntilLimit || this.segmentsAdded < this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin;
                blockTypesToAddInRow = boardPieceFactory.CreateNextPuzzleSegment(
                    puzzleModeFactory,
                    settings.PuzzleSettings,
                    ConfigurationModifierSettings,
                    NumberOfColumns,
                    shouldAddBonusBlocks,
                    shouldAddArcadeMarker,
                    ref collisionState);
            }

            bool addedSuccessfully = false;
            int currentColumn = 0;
            // A row counts as divider-only when every entry is a non-null ShotBlocker; one null or
            // other type makes it a content row.
            bool onlyShotBlockers = true;
            for (int i = 0; i < blockTypesToAddInRow.Count; i++)
            {
                BlockType? blockTypeToAdd = blockTypesToAddInRow[i];
                if (blockTypeToAdd != null && blockTypeToAdd.Value == BlockType.ShotBlocker)
                {
                    continue;
                }

                onlyShotBlockers = false;
                break;
            }

            if (!onlyShotBlockers)
            {
                // Content rows advance the counter that positions rows against
                // StandardRowShiftIndex; a divider row resets it after the loop.
                infinipuzzleRowsAddedSinceLastSegment++;
            }

            // Row just above the current top, e.g. -4 when the highest queued block sits on -3, so
            // repeated calls stack upward.
            int rowToUse = GetTopRow() - 1;
            for (int j = 0; j < blockTypesToAddInRow.Count; j++)
            {
                // Flipped once per cell so neighbouring cells alternate. For a divider row it
                // flips only when the content-row count is odd; otherwise the phase is held
                // through the divider.
                if (!onlyShotBlockers || (infinipuzzleRowsAddedSinceLastSegment % 2 != 0))
                {
                    staggeredOffsetForInfinipuzzleSegments = !staggeredOffsetForInfinipuzzleSegments;
                }
                
                BlockType? blockTypeToAdd = blockTypesToAddInRow[j];
                if (blockTypeToAdd != null)
                {
                    // currentColumn wraps by NumberOfColumns, so a list longer than one row
                    // carries on into the next set of columns.
                    IBlock newBlock = PoolManager.GetNewBlock(settings, profile.Profile, currentColumn % this.NumberOfColumns, -1, this,
                        ParticleContainer, blockTypeToAdd.Value, onlyShotBlockers, false, true, IsThumbnail, false);
                    if (blockTypeToAdd.Value == BlockType.Wildcard)
                    {
                        // Generated wildcards keep only the low four bits of the collision state
                        // returned by the factory.
                        newBlock.BlockTypeCollisionMask = (byte)(collisionState & 0xF);
                    }

                    if (!onlyShotBlockers)
                    {
                        newBlock.StaggeredOffset = staggeredOffsetForInfinipuzzleSegments;
                        if ((newBlock.BlockType).IsSmashable() && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                        {
                            // The comparisons chain left to right: (StaggeredOffset == shots-even)
                            // == staggeredOffsetInitial. Example: offset true, 2 shots so far,
                            // initial false gives (true == true) == false, so the block starts
                            // locked.
                            newBlock.CanBeDestroyed = newBlock.StaggeredOffset == (this.numberOfBlocksShot % 2 == 0) == this.staggeredOffsetInitial;
                            newBlock.Actualize(ActualizationType.ForceLockState);
                        }
                    }

                    // Each further NumberOfColumns entries go one row higher: with 7 columns,
                    // entries 7 to 13 get rowToUse - 1.
                    newBlock.Row = rowToUse - (int)Math.Floor((float)currentColumn / NumberOfColumns);

                    // The story-level branch below marks shifting rows only while rowsAdded lies
                    // in [StartingNumberOfRows * 6, StartingNumberOfRows * 7), both bounds moved
                    // by dividerRowsAdded.
                    int rowThatShiftStarts = settings.MatchModeSettings.StartingNumberOfRows * 6 + dividerRowsAdded;
                    int rowThatShiftEnds = settings.MatchModeSettings.StartingNumberOfRows * 7 + dividerRowsAdded;
                    bool rowIsAShiftSegment = this.rowsAdded >= rowThatShiftStarts && this.rowsAdded < rowThatShiftEnds;
                    if (settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory &&
                        this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) &&
                        settings.PuzzleSettings.SelectedWorld.Levels[settings.PuzzleSettings.SelectedLevelIndex].LevelType == LevelType.InfinipuzzleTwelveSegments &&
                        rowIsAShiftSegment != false)
                    {
                        // 6 minus the content rows so far is compared with StandardRowShiftIndex:
                        // equal marks the shifting row, smaller the rows above it, larger the rows
                        // below it.
                        int distanceFromShiftRow = 6 - this.infinipuzzleRowsAddedSinceLastSegment;
                        if (distanceFromShiftRow == RowShiftManager.StandardRowShiftIndex)
                        {
                            newBlock.RowShiftingType = RowShiftingType.RowShiftingPiece;
                        }
                        else if (distanceFromShiftRow < RowShiftManager.StandardRowShiftIndex)
                        {
                            newBlock.RowShiftingType = RowShiftingType.AboveRowShiftingPiece;
                        }
                        else
                        {
                            newBlock.RowShiftingType = RowShiftingType.BelowRowShiftingPiece;
                        }
                    }
                    else if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
                    {
                        // The general RowShift classification skips twelve-segment story levels,
                        // which get shifting rows only from the branch above.
                        if (settings.MatchModeSettings.ModeType != ModeType.InfinitePuzzleStory ||
                            settings.PuzzleSettings.SelectedWorld.Levels[settings.PuzzleSettings.SelectedLevelIndex].LevelType != LevelType.InfinipuzzleTwelveSegments)
                        {
                            int distanceFromShiftRow = 6 - this.infinipuzzleRowsAddedSinceLastSegment;
                            if (distanceFromShiftRow == RowShiftManager.StandardRowShiftIndex)
                            {
                                newBlock.RowShiftingType = RowShiftingType.RowShiftingPiece;
                            }
                            else if (distanceFromShiftRow < RowShiftManager.StandardRowShiftIndex)
                            {
                                newBlock.RowShiftingType = RowShiftingType.AboveRowShiftingPiece;
                            }
                            else
                            {
                                newBlock.RowShiftingType = RowShiftingType.BelowRowShiftingPiece;
                            }
                        }
                    }

                    newBlock.Actualize(ActualizationType.TotalRefresh);
                    rowsToAdd.Enqueue(newBlock);
                    // Inserted at index 0, so the new row becomes the top of each column list
                    // while it waits in the queue.
                    this.Columns[j % this.NumberOfColumns].Insert(0, newBlock);
                }
                else
                {
                    // A null keeps the queue aligned, so AddRowInternal's groups of
                    // NumberOfColumns entries still map onto columns.
                    rowsToAdd.Enqueue(null);
                }

                if (blockTypeToAdd != null && blockTypeToAdd.Value != BlockType.ShotBlocker)
                {
                    addedSuccessfully = true;
                }

                currentColumn++;
            }

            // Counted once per call even when the list spans several rows.
            this.rowsAdded += 1;
            if (onlyShotBlockers)
            {
                infinipuzzleRowsAddedSinceLastSegment = 0;
            }

            return addedSuccessfully;
        }

        /// <summary>
        /// Starts the next tug-of-war puzzle above whatever is left of the current one.
        /// </summary>
        public void AddNextTugOfWarSegment(ISimulation simulation)
        {
            // A full ShotBlocker row is placed above remaining smashable blocks first, dividing
            // them from the new set.
            if (HasSmashableBlockInColumns())
            {
                AddRow(BlockType.ShotBlocker, byte.MaxValue, false, -1, RubberBandingType.None);
            }

            // Both phases are inverted before AddNewBoardSet toggles them per cell, moving the new
            // set's alternation by one cell.
            if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                this.staggeredOffsetInitial = !this.staggeredOffsetInitial;
                this.staggeredOffsetInitialForLattice = !this.staggeredOffsetInitialForLattice;
            }

            int nextPuzzleId = BoardTugOfWarDetails.GetNextPuzzleId(puzzleModeFactory);
            // Six colors and fourteen rows are requested; only the first segment since Clear is
            // built as an initial segment.
            AddNewBoardSet(6, 14, RubberBandingType.None, BoardTugOfWarDetails.TugOfWarPuzzleManager.GetPuzzleSettings(nextPuzzleId), false, !hasAddedTugOfWarSegmentSinceClear);
            hasAddedTugOfWarSegmentSinceClear = true;
            isAddingStartingBoard = true;
        }

        /// <summary>
        /// Queues one row above the current top: either every column gets one type, or the factory
        /// supplies the row. Pieces go into the row queue and the top of each column list at once,
        /// so searches and shots see them before they enter.
        /// </summary>
        public void AddRow(
            BlockType? blockTypeToUseInEveryColumn, 
            byte maskToUseForEveryBlock, 
            bool makeMiddleBlockShotBlocker,
            int rowIndexOffsetForAddingStaggerOffset,
            RubberBandingType rubberBanding)
        {
            int row = GetTopRow() - 1;
            if (blockTypeToUseInEveryColumn != null)
            {
                for (int i = 0; i < this.NumberOfColumns; i++)
                {
                    BlockType blockType = blockTypeToUseInEveryColumn.Value;
                    byte mask = maskToUseForEveryBlock;
                    // The optional middle column, e.g. column 3 of 7, becomes a ShotBlocker with
                    // its own mask.
                    if (makeMiddleBlockShotBlocker && i == this.NumberOfColumns / 2)
                    {
                        blockType = BlockType.ShotBlocker;
                        mask = BlockTypeCollisionMaskHelper.GetCollisionMask(blockType);
                    }

                    IBlock block = PoolManager.GetNewBlock(
                        this.settings,
                        this.profile.Profile,
                        i,
                        -1,
                        this,
                        ParticleContainer,
                        blockType,
                        blockType == BlockType.ShotBlocker,
                        false,
                        false,
                        this.IsThumbnail,
                        blockType == BlockType.Wildcard);

                    // Checkerboard: with offset 1, columns 1, 3 and 5 get StaggeredOffset and are
                    // destroyable, the others start locked.
                    if (rowIndexOffsetForAddingStaggerOffset >= 0)
                    {
                        block.StaggeredOffset = (i + rowIndexOffsetForAddingStaggerOffset) % 2 == 0;
                        block.CanBeDestroyed = block.StaggeredOffset;
                    }

                    // byte.MaxValue leaves the block's own collision mask as created.
                    if (mask != byte.MaxValue)
                    {
                        block.BlockTypeCollisionMask = mask;
                    }

                    block.Row = row;
                    block.Actualize(ActualizationType.TotalRefresh);
                    rowsToAdd.Enqueue(block);
                    Columns[i].Insert(0, block);
                }
            }
            else
            {
                List<IBoardPiece> rowList = this.boardPieceFactory.CreateRow(this, NumberOfColumns, this.rowsAdded, -1,
                    this.IsThumbnail, rubberBanding);
                for (int i = 0; i < rowList.Count; i++)
                {
                    IBoardPiece boardPiece = rowList[i];
                    boardPiece.Row = row;
                    boardPiece.Actualize(ActualizationType.TotalRefresh);
                    rowsToAdd.Enqueue(boardPiece);
                    Columns[i].Insert(0, boardPiece as IBlock);
                }
            }

            // Counts the queued row and tells every live piece a block was added.
            this.rowsAdded += 1;
            Actualize(ActualizationType.AnyBlockAdded);
        }

        /// <summary>
        /// Per-frame tick: pending adds, pending removals and dead pieces are handled before
        /// anything moves, so pieces queued last frame update this frame and removed ones do not.
        /// After that come the fall, piece and marker updates, row entry, shake, and the sprout and
        /// column-flip modifiers.
        /// </summary>
        public void Update(ISimulation simulation, float elapsedTime)
        {
            this.CurrentShot = simulation != null ? simulation.CurrentBlocksShotInSequence : 0;
            // Cleared here, so it only holds a block reported by a shot during this frame.
            this.BlockShotAtLastFrame = null;

            AddPendingPieces();
            RemovePendingPieces();
            RemoveZombiePieces();

            // While play continues, a divider row that forms the bottom entry of every column is
            // flown away. Counting stops at the first column without such an entry, so only a
            // complete row triggers the Fly calls and the error trace.
            if (simulation.IsActivelyPlaying && !simulation.FinalShotFired)
            {
                int numberOfColumnsWithFloatingDividerBottomRows = 0;
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    if (this.Columns[i].Count > 0 &&
                        this.Columns[i][this.Columns[i].Count - 1].IsPuzzleSegmentDivider &&
                        this.Columns[i][this.Columns[i].Count - 1].IsAlive &&
                        this.Columns[i][this.Columns[i].Count - 1].IsActive)
                    {
                        numberOfColumnsWithFloatingDividerBottomRows++;
                    }
                    else
                    {
                        break;
                    }
                }

                if (numberOfColumnsWithFloatingDividerBottomRows == this.NumberOfColumns)
                {
                    for (int i = 0; i < this.Columns.Length; i++)
                    {
                        if (this.Columns[i].Count > 0 &&
                            this.Columns[i][this.Columns[i].Count - 1].IsPuzzleSegmentDivider &&
                            this.Columns[i][this.Columns[i].Count - 1].IsAlive &&
                            this.Columns[i][this.Columns[i].Count - 1].IsActive)
                        {
                            this.Columns[i][this.Columns[i].Count - 1].Fly();
                        }
                    }

                    Trace.Log(TraceLevel.Error, TraceComponent.Board, "Found puzzle divider as bottom segment");
                }
            }

            // Eases globalYOffset back to zero at 1 / FallTime rows per second: FallTime 0.25
            // closes the -1 left by an entered row in 0.25 s.
            if (this.settings.BlockSettings.FallTime > 0 && simulation.IsActivelyPlaying)
            {
                float speed = 1f / this.settings.BlockSettings.FallTime;
                float newGlobalYOffset = this.globalYOffset + speed * elapsedTime;
                this.globalYOffset = Math.Min(0, newGlobalYOffset);
            }

            for (int i = 0; i < this.boardPieces.Count; i++)
            {
                IBoardPiece boardPiece = this.boardPieces[i];
                boardPiece.Update(elapsedTime);
            }

            // i-- keeps the loop on the marker that slid into the removed slot.
            for (int i = 0; i < this.markers.Count; i++)
            {
                this.markers[i].IsSimulationPlaying = simulation.IsActivelyPlaying;
                this.markers[i].Update(elapsedTime);
                if (markers[i].Opacity <= 0)
                {
                    this.markers.RemoveAt(i--);
                }
            }

            // Queued rows enter only while the simulation is actively playing.
            if (simulation.IsActivelyPlaying)
            {
                UpdateRowTimer(simulation, elapsedTime);
            }

            // A shake overrides a wiggle, and the wiggle moves X only; once both timers run out
            // the offsets return to zero.
            if (shakeTimer > 0)
            {
                shakeTimer -= elapsedTime;
                // Each offset is the doubled distance minus a random fraction of it, so it lies
                // above 0 and up to twice ShakeDistance.
                float shakeDistance = this.settings.BoardSettings.ShakeDistance * 2;
                float halfShakeDistance = shakeDistance;
                XOffset = (float)(halfShakeDistance - shakeDistance * RandomHelper.SharedRandom.NextDouble());
                YOffset = (float)(halfShakeDistance - shakeDistance * RandomHelper.SharedRandom.NextDouble());
            }
            else if (wiggleTimer > 0)
            {
                wiggleTimer -= elapsedTime;
                float shakeDistance = this.settings.BoardSettings.ShakeDistance;
                float halfShakeDistance = shakeDistance;
                XOffset = (float)(halfShakeDistance - shakeDistance * RandomHelper.SharedRandom.NextDouble());
            }
            else
            {
                XOffset = 0;
                YOffset = 0;
            }

            // While almost full but not full, a jitter of up to half of ShakeDistance is added on
            // top. The warning sound plays once in the listed modes and re-arms after
            // LowestRowWithBlockers drops below 8.
            if (this.shouldShakeWhenAlmostFull && IsAlmostFull && !IsFull)
            {
                if (!this.hasPlayedAlmostFullSound)
                {
                    if (this.settings.MatchModeSettings.ModeType == ModeType.Heartbeat ||
                        this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle ||
                        this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
                    {
                        this.hasPlayedAlmostFullSound = true;
                        this.SoundPlayer.Play(SoundEffect.BoardAlmostFull);
                    }
                }

                float shakeDistance = (this.settings.BoardSettings.ShakeDistance / 4) * 2;
                float halfShakeDistance = shakeDistance;
                XOffset += (float) (halfShakeDistance - shakeDistance * RandomHelper.SharedRandom.NextDouble());
                YOffset += (float) (halfShakeDistance - shakeDistance * RandomHelper.SharedRandom.NextDouble());
            }
            else if (LowestRowWithBlockers < 8)
            {
                this.hasPlayedAlmostFullSound = false;
            }

            ParticleContainer.Update(elapsedTime);

            // The starting board counts as finished when no rows are pending and every smashable
            // block's Y equals its Row; the inner break only ends the current column's scan.
            if (this.isAddingStartingBoard && !IsAddingRows)
            {
                bool isNotAddingStartingBoard = true;
                for (int i = 0; i < this.NumberOfColumns; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j].Y != this.Columns[i][j].Row && this.Columns[i][j].BlockType.IsSmashable())
                        {
                            isNotAddingStartingBoard = false;
                            break;
                        }
                    }
                }

                this.isAddingStartingBoard = !isNotAddingStartingBoard;
            }

            // Sprouts show a preview copy of the targeted block rising in the ship's column before
            // the shot that will turn it into a real block.
            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) && !IsEmpty)
            {
                bool isAnyBlockMoving = false;
                for (int i = 0; i < this.NumberOfColumns; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j].PieceType == PieceType.Block)
                        {
                            IBlock block = this.Columns[i][j];
                            if (block.IsFlipping)
                            {
                                isAnyBlockMoving = true;
                                break;
                            }
                        }
                    }
                }

                // A sprout is shown when a ship exists, nothing is being added or flipping, and
                // the next shot is the first of a triplet, or with DoubleShot the third (count
                // modulo 3 equal to 2, count above 0).
                bool isSproutActive = this.ship != null && !this.isAddingStartingBoard && !isAnyBlockMoving && (this.numberOfBlocksShot % 3 == 0 ||
                    (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) &&
                    this.numberOfBlocksShot > 0 && this.numberOfBlocksShot % 3 == 2));
                IBlock blockInColumn = null;
                if (isSproutActive)
                {
                    // The preview copies the block the ship will hit; with DoubleShot on that
                    // third shot it copies the double-shot target instead.
                    blockInColumn = this.ship.TargetedBlock;
                    if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) &&
                    this.numberOfBlocksShot > 0 && this.numberOfBlocksShot % 3 == 2)
                    {
                        blockInColumn = this.ship.DoubleShotTargetedBlock;
                    }
                }

                // In the sprouting column the lift rises 4 per second up to 0.5; elsewhere it
                // falls back to 0. A full lift therefore takes 0.125 s.
                for (int i = 0; i < this.NumberOfColumns; i++)
                {
                    bool isSprouting = isSproutActive && blockInColumn != null && this.ship.Column == i && !blockInColumn.IsScheduledToBeRemovedByMissile && blockInColumn.BlockType.IsSmashable();
                    if (isSprouting)
                    {
                        this.blockYOffsets[i] = Math.Min(0.5f, this.blockYOffsets[i] + elapsedTime * 4);
                    }
                    else
                    {
                        this.blockYOffsets[i] = Math.Max(0, this.blockYOffsets[i] - elapsedTime * 4);
                    }
                }

                for (int i = 0; i < this.NumberOfColumns; i++)
                {
                    bool isSprouting = isSproutActive && blockInColumn != null && this.ship.Column == i && !blockInColumn.IsScheduledToBeRemovedByMissile && blockInColumn.BlockType.IsSmashable();
                    // A preview is dropped once its column has stopped sprouting and fully
                    // lowered, unless AddSprout already turned it into a real block.
                    if (this.sproutedBlocks[i] != null)
                    {
                        if (!isSprouting && this.blockYOffsets[i] == 0 && !this.sproutedBlocks[i].IsSproutSprung)
                        {
                            this.boardPieces.Remove(this.sproutedBlocks[i]);
                            this.sproutedBlocks[i].OnRemoved();
                            this.sproutedBlocks[i] = null;
                        }
                    }
                    else if (isSprouting && !IsAddingRows)
                    {
                        // A new preview is made only while no rows are entering. It sits on the
                        // row of the column's divider nearest the ship, is added at once, and the
                        // bottom-most non-floating block in the column bounces.
                        int lowestSegmentRow;
                        int lowestSegmentRowIndex;
                        GetLowestRowAfterDivider(this.ship.Column, out lowestSegmentRow, out lowestSegmentRowIndex);

                        IBlock block = PoolManager.GetNewBlock(this.settings, this.profile.Profile, this.ship.Column, lowestSegmentRow, this,
                            ParticleContainer, blockInColumn.BlockType, blockInColumn.BlockType == BlockType.ShotBlocker, false, IsInPuzzleMode,
                            IsThumbnail, blockInColumn.IsBonusBlock);
                        block.IsSproutPeek = true;
                        block.StartingYRotation = blockInColumn.StartingYRotation;
                        block.YRotation = blockInColumn.StartingYRotation;
                        block.BlockTypeCollisionMask = blockInColumn.BlockTypeCollisionMask;
                        AddBoardPieceImmediate(block);
                        this.sproutedBlocks[i] = block;
                        this.SoundPlayer.Play(SoundEffect.SproutAppear);
                        List<IBlock> column = this.Columns[this.ship.Column];
                        if (column.Count > 0)
                        {
                            for (int j = column.Count - 1; j >= 0; j--)
                            {
                                if (!column[j].BlockType.IsFloatingBlocker())
                                {
                                    column[j].Bounce();
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Before the third shot of a triplet the ship's column expands when its targeted block
            // is smashable, not claimed by a missile, and a triplet can still finish there with
            // the guide's mask. Every other column collapses, as does this one once that stops
            // holding. Only entries below the first divider from the bottom are touched.
            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip) && !IsEmpty)
            {
                for (int i = 0; i < this.NumberOfColumns; i++)
                {
                    bool shouldBeExpanded = 
                        (this.ship != null && this.ship.TargetedBlock != null && this.numberOfBlocksShot % 3 == 2 && this.ship.Column == i &&
                        CanStartOrCompleteTriplet(simulation.Pattern, this.ship.TargetedBlock.GetBoardsShipGuideColorMask(false), this.ship.Column) &&
                        !isAddingStartingBoard && !this.ship.TargetedBlock.IsScheduledToBeRemovedByMissile && this.ship.TargetedBlock.BlockType.IsSmashable());
                    
                    List<IBlock> column = this.Columns[i];
                    if (column.Count > 0)
                    {
                        for (int j = column.Count - 1; j >= 0; j--)
                        {
                            if (column[j].IsPuzzleSegmentDivider)
                            {
                                break;
                            }

                            if (!column[j].IsExpanded && shouldBeExpanded)
                            {
                                column[j].Expand(column.Count);
                            }
                            else if (column[j].IsExpanded && !shouldBeExpanded)
                            {
                                column[j].Collapse(column.Count);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only active or dropping blocks get a paused tick; other pieces are not updated.
        /// </summary>
        public void UpdateWhenPaused(float elapsedTime)
        {
            foreach (IBoardPiece boardPiece in this.boardPieces)
            {
                if (boardPiece.PieceType == PieceType.Block)
                {
                    IBlock block = (IBlock)boardPiece;
                    if (block.IsActive || block.IsDropping)
                    {
                        block.UpdateWhenPaused(elapsedTime);
                    }
                }
            }
        }

        public void Shake(float timeToShake)
        {
            shakeTimer = timeToShake;
        }

        public void Wiggle(float timeToWiggle)
        {
            this.wiggleTimer = timeToWiggle;
        }

        /// <summary>
        /// The ship reference is cleared after destroying it, so HasShip and the targeting helpers
        /// see no ship.
        /// </summary>
        public void DestroyShip()
        {
            if (this.ship != null)
            {
                this.ship.Destroy(false);
                this.ship = null;
            }
        }

        /// <summary>
        /// Ends a round: queued rows are discarded, the row timer and immediate mode reset, and
        /// every live or pending block is flagged DestroyedFromLoss. Only PlayerDropped also
        /// releases pieces and empties the live list; other reasons leave them in place.
        /// </summary>
        public void Stop(RestartReason reason)
        {
            this.rowsToAdd.Clear();
            this.rowTimer = 0;
            this.addInitialBoardImmediately = false;
            this.EmitConfettiFromTop = false;

            if (reason != RestartReason.GameLost)
            {
                this.shakeTimer = 0;
                this.wiggleTimer = 0;
            }
            else
            {
                // A loss shakes the board for 1.5 s and launches the shock wave from the middle
                // column.
                this.shakeTimer = 1.5f;
                this.ShockWave.LaunchParticles(this.NumberOfColumns / 2f);
                this.SoundPlayer.Play(SoundEffect.BoardRumbled);
            }

            foreach (IBoardPiece boardPiece in this.Pieces)
            {
                if (boardPiece.PieceType == PieceType.Block)
                {
                    IBlock block = (IBlock)boardPiece;
                    block.BlockState = BlockState.DestroyedFromLoss;
                    if (reason == RestartReason.PlayerDropped)
                    {
                        block.OnRemoved();
                    }
                }
            }
            foreach (IBoardPiece boardPiece in this.boardPiecesToAdd)
            {
                if (boardPiece.PieceType == PieceType.Block)
                {
                    IBlock block = (IBlock)boardPiece;
                    block.BlockState = BlockState.DestroyedFromLoss;
                    if (reason == RestartReason.PlayerDropped)
                    {
                        block.OnRemoved();
                    }
                }
            }

            // Sprout previews are always taken out and lifts zeroed, whatever the reason.
            for (int i = 0; i < NumberOfColumns; i++)
            {
                if (this.sproutedBlocks[i] != null)
                {
                    this.boardPieces.Remove(this.sproutedBlocks[i]);
                    this.sproutedBlocks[i].OnRemoved();
                    this.sproutedBlocks[i] = null;
                }

                this.blockYOffsets[i] = 0;
            }

            if (reason == RestartReason.PlayerDropped)
            {
                foreach (IBoardPiece boardPiece in this.boardPiecesToRemove)
                {
                    boardPiece.OnRemoved();
                }

                for (int i = 0; i < this.Columns.Length; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j].IsAlive)
                        {
                            this.Columns[i][j].OnRemoved();
                        }
                    }
                }

                foreach (IBlock block in this.FloatingBlockers)
                {
                    if (block != null && block.IsAlive)
                    {
                        block.OnRemoved();
                    }
                }

                boardPieces.Clear();
            }
        }

        /// <summary>
        /// Resets the board for a new round: releases queued, pending and held pieces, sprout
        /// previews and column entries, destroys live pieces, drops markers, and restores counters
        /// and lock state to their construction values.
        /// </summary>
        public void Clear()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Board, "Clearing board");
            TryUpdatePuzzleIdOnReset();
            this.rowsAdded = 0;
            this.rowsAddedInternally = 0;
            this.dividerRowsAdded = 0;
            this.segmentsAdded = 1;
            // Missiles still live or awaiting removal are recounted instead of zeroed, because
            // RemovePendingPieces decrements the counter once for each missile it removes.
            this.numberOfActiveMissiles = 0;
            for (int i = 0; i < boardPieces.Count; i++)
            {
                IBoardPiece boardPiece = this.boardPieces[i];
                if (boardPiece.PieceType.IsMissile())
                {
                    this.numberOfActiveMissiles++;
                }
            }
            for (int i = 0; i < boardPiecesToRemove.Count; i++)
            {
                IBoardPiece boardPiece = this.boardPiecesToRemove[i];
                if (boardPiece.PieceType.IsMissile())
                {
                    this.numberOfActiveMissiles++;
                }
            }

            // Queue entries can be null, so only real pieces are released.
            while (rowsToAdd.Count > 0)
            {
                IBoardPiece boardPiece = rowsToAdd.Dequeue();
                if (boardPiece != null)
                {
                    boardPiece.OnRemoved();
                }
            }

            for (int i = 0; i < this.boardPiecesToAdd.Count; i++)
            {
                IBoardPiece boardPiece = this.boardPiecesToAdd[i];
                boardPiece.OnRemoved();
            }

            for (int i = 0; i < this.boardPiecesToAddWhenASpecificBlockHasBeenShot.Count; i++)
            {
                this.boardPiecesToAddWhenASpecificBlockHasBeenShot[i].BoardPiece.OnRemoved();
            }

            for (int i = 0; i < NumberOfColumns; i++)
            {
                if (this.sproutedBlocks[i] != null)
                {
                    this.boardPieces.Remove(this.sproutedBlocks[i]);
                    this.sproutedBlocks[i].OnRemoved();
                    this.sproutedBlocks[i] = null;
                }

                this.blockYOffsets[i] = 0;
            }

            this.globalYOffset = 0;
            this.isAddingStartingBoard = false;
            this.addInitialBoardImmediately = false;
            this.boardPiecesToAdd.Clear();
            this.boardPiecesToAddWhenASpecificBlockHasBeenShot.Clear();
            this.RowAddsSinceLastWildcard = 0;
            this.numberOfBlocksShot = 0;
            this.oddRowCountSegmentBlockShotOffset = 0;
            this.staggeredOffsetInitial = false;
            this.staggeredOffsetInitialForLattice = false;
            this.staggeredOffsetForInfinipuzzleSegments = false;
            this.infinipuzzleRowsAddedSinceLastSegment = 0;
            this.HasPendingRowToAddForInitialConfiguration = true;
            this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
            this.PreviousTripletColor = BlockType.ShotBlocker;
            this.totalHorizontalMovements = 0;
            this.previousColumnIndexForHorizontalMovements = this.NumberOfColumns / 2;
            this.hasAddedTugOfWarSegmentSinceClear = false;
            this.hasPlayedAlmostFullSound = false;

            for (int i = 0; i < Columns.Length; i++)
            {
                for (int j = 0; j < Columns[i].Count; j++)
                {
                    // Entries still held by a view, or no longer alive, are not released here;
                    // every column list is emptied afterwards regardless.
                    if (!Columns[i][j].IsHeldByView && Columns[i][j].IsAlive)
                    {
                        Columns[i][j].OnRemoved();
                    }
                }
                Columns[i].Clear();
                FloatingBlockers[i] = null;
            }

            // Destroy(false) is called on every live piece, but this loop does not clear the list
            // itself.
            for (int i = 0; i < this.boardPieces.Count; i++)
            {
                IBoardPiece boardPiece = this.boardPieces[i];
                boardPiece.Destroy(false);
            }

            // Each marker is hidden and removed; i-- keeps the index on the next marker.
            for (int i = 0; i < this.markers.Count; i++)
            {
                this.markers[i].Opacity = 0;
                this.markers.RemoveAt(i--);
            }
            
            Actualize(ActualizationType.BoardClearing);
        }

        /// <summary>
        /// Puzzle mode builds boards from puzzle data, so only the standard generator is told about
        /// a new board.
        /// </summary>
        public void NewBoard(bool repeatRound)
        {
            if (!this.IsInPuzzleMode)
            {
                this.boardPieceFactory.NewBoard(repeatRound);
            }
        }

        /// <summary>
        /// Queues a piece for the next Update; missiles are counted at once so HasMissiles is
        /// already true.
        /// </summary>
        public void Add(IBoardPiece boardPiece)
        {
            this.boardPiecesToAdd.Add(boardPiece);
            if (boardPiece.PieceType.IsMissile())
            {
                numberOfActiveMissiles++;
            }
        }

        /// <summary>
        /// Queues a removal. The almost-full cache is reset only when this can change it: a block
        /// in the bottom three rows, or a missile whose destroyed block sits there, e.g. Row &gt;=
        /// 11 on 14 rows.
        /// </summary>
        public void Remove(IBoardPiece boardPiece)
        {
            this.boardPiecesToRemove.Add(boardPiece);
            if (boardPiece.PieceType == PieceType.Block && boardPiece.Row >= this.NumberOfRows - 3)
            {
                this.isAlmostFull = null;
            }
            else if (boardPiece.PieceType.IsMissile())
            {
                IMissile missile = boardPiece as IMissile;
                if (missile.BoardPieceDestroyed != null)
                {
                    IBlock block = missile.BoardPieceDestroyed as IBlock;
                    if (block.Row >= this.NumberOfRows - 3)
                    {
                        this.isAlmostFull = null;
                    }
                }
            }
        }

        /// <summary>
        /// Counts column entries of the given type without checking IsAlive; queued rows already in
        /// Columns are included.
        /// </summary>
        public int GetAliveBlockCount(BlockType blockType)
        {
            int count = 0;
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = 0; j < this.Columns[i].Count; j++)
                {
                    if (this.Columns[i][j].BlockType == blockType)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Depth is measured from row 0, or from the top block when it is above row 0: with the top
        /// at Row -2 and maxDepthFromTop 3, rows -2, -1 and 0 qualify. Wildcards match any type
        /// when considerWildcardsAsSame is set.
        /// </summary>
        public bool HasAliveBlockTypeInColumn(
            BlockType blockType,
            int column,
            int maxDepthFromTop,
            bool considerWildcardsAsSame)
        {
            List<IBlock> columnBlocks = this.Columns[column];

            int offset = 0;
            if (columnBlocks.Count > 0)
            {
                offset = Math.Min(columnBlocks[0].Row, offset);
            }

            for (int i = 0; i < columnBlocks.Count; i++)
            {
                if (columnBlocks[i].Row - offset < maxDepthFromTop)
                {
                    if (columnBlocks[i].BlockType == blockType ||
                        (considerWildcardsAsSame && columnBlocks[i].BlockType == BlockType.Wildcard))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Follow-up once a shot block's removal is reported: releases its held piece, refreshes
        /// ShotBlocker neighbour counts and the ship target, refills or reports an emptied board,
        /// then raises any event the previous OnRemovingFromColumn deferred.
        /// </summary>
        public void OnBlockShot(ISimulation simulation, IBoardPiece destroyedBlock)
        {
            // Only the first pair matching the shot block's Id is handled; countdown blockers
            // already at zero are dropped instead of added.
            for (int i = 0; i < this.boardPiecesToAddWhenASpecificBlockHasBeenShot.Count; i++)
            {
                if (this.boardPiecesToAddWhenASpecificBlockHasBeenShot[i].ID == destroyedBlock.Id)
                {
                    if (ShouldBoardPieceBeAddedFromPendingToQueued(this.boardPiecesToAddWhenASpecificBlockHasBeenShot[i].BoardPiece))
                    {
                        this.boardPiecesToAdd.Add(this.boardPiecesToAddWhenASpecificBlockHasBeenShot[i].BoardPiece);
                    }

                    this.boardPiecesToAddWhenASpecificBlockHasBeenShot.RemoveAt(i);
                    break;
                }
            }

            SetShotBlockerHorzontalNeighborCounts();
            this.ship.RecalculateTargetedBlock();

            bool hasAliveColumnBlocks = false;
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = 0; j < this.Columns[i].Count; j++)
                {
                    if (this.Columns[i][j].BlockType.IsSmashable())
                    {
                        hasAliveColumnBlocks = true;
                        break;
                    }
                }

                if (hasAliveColumnBlocks)
                {
                    break;
                }
            }

            if (!hasAliveColumnBlocks)
            {
                // Check for any blocks inserted that are alive, active, and not in columns
                foreach (IBoardPiece boardPiece in this.Pieces)
                {
                    if (boardPiece.IsAlive && boardPiece.IsActive && boardPiece.PieceType == PieceType.Block)
                    {
                        var block = boardPiece as IBlock;
                        if (block.BlockType.IsSmashable())
                        {
                            hasAliveColumnBlocks = true;
                            break;
                        }
                    }
                }
            }

            if (!hasAliveColumnBlocks)
            {
                // Burst modes refill instead of raising Emptied: the infinite style always, the
                // until-limit style only while segmentsAdded is below ScoreToWin.
                if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite || 
                    (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit &&
                    segmentsAdded < settings.MatchModeSettings.MatchLimitSetting.ScoreToWin))
                {
                    bool isCountingRowsAsWell = false;
                    // When exactly one row is queued, one full rotation through the queue inspects
                    // it without changing its order; a row holding only ShotBlockers or nulls is
                    // dropped.
                    if (rowsToAdd.Count == this.NumberOfColumns)
                    {
                        for (int j = 0; j < this.NumberOfColumns; j++)
                        {
                            IBoardPiece piece = rowsToAdd.Dequeue();
                            if (piece != null && piece.PieceType == PieceType.Block && (piece as IBlock).BlockType != BlockType.ShotBlocker)
                            {
                                isCountingRowsAsWell = true;
                            }
                            rowsToAdd.Enqueue(piece);
                        }

                        if (!isCountingRowsAsWell)
                        {
                            rowsToAdd.Clear();
                        }
                    }

                    // If every column's bottom entry is a ShotBlocker, or the column is empty,
                    // that bottom entry is taken out of each column list.
                    isCountingRowsAsWell = false;
                    for (int i = 0; i < this.NumberOfColumns; i++)
                    {
                        if (this.Columns[i].Count > 0 &&
                            this.Columns[i][this.Columns[i].Count - 1].BlockType != BlockType.ShotBlocker)
                        {
                            isCountingRowsAsWell = true;
                            break;
                        }
                    }

                    if (!isCountingRowsAsWell)
                    {
                        for (int i = 0; i < this.NumberOfColumns; i++)
                        {
                            if (this.Columns[i].Count > 0)
                            {
                                this.Columns[i].RemoveAt(this.Columns[i].Count - 1);
                            }
                        }
                    }

                    // New segments are generated only when nothing is left in the queue.
                    if (rowsToAdd.Count == 0)
                    {
                        AddRemainingPuzzleSegments(simulation, false);
                    }
                }
                else if (this.Emptied != null)
                {
                    this.Emptied(this, EventArgs.Empty);
                }
            }

            // Flags set during the previous OnRemovingFromColumn call fire here, after every
            // floating blocker is repositioned.
            if (fireShotBlockerRemovedEventWhenNextBlockRemoved)
            {
                fireShotBlockerRemovedEventWhenNextBlockRemoved = false;
                for (int i = 0; i < this.FloatingBlockers.Length; i++)
                {
                    if (this.FloatingBlockers[i] != null)
                    {
                        this.MoveFloatingBlockersIn(i);
                    }
                }

                if (this.ShotBlockerRemoved != null)
                {
                    this.ShotBlockerRemoved(this, EventArgs.Empty);
                }
            }
            if (firePuzzleDividerRemovedEventWhenNextBlockRemoved)
            {
                firePuzzleDividerRemovedEventWhenNextBlockRemoved = false;
                for (int i = 0; i < this.FloatingBlockers.Length; i++)
                {
                    if (this.FloatingBlockers[i] != null)
                    {
                        this.MoveFloatingBlockersIn(i);
                    }
                }

                if (this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle || this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
                {
                    this.SoundPlayer.Play(SoundEffect.SegmentCleared);
                }

                if (this.PuzzleSegmentRemoved != null)
                {
                    this.PuzzleSegmentRemoved(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Applies visibility to active blocks in the live list (dropping ones too), the pending
        /// list and the row queue. The queue is cycled once through Dequeue and Enqueue, so its
        /// order is unchanged.
        /// </summary>
        public void MarkAsHidden(bool isHidden)
        {
            foreach (IBoardPiece boardPiece in this.boardPieces)
            {
                if (boardPiece.PieceType == PieceType.Block)
                {
                    if (boardPiece.IsActive || ((IBlock)boardPiece).IsDropping)
                    {
                        IBlock block = (IBlock)boardPiece;
                        block.MarkAsHidden(isHidden);
                    }
                }
            }
            foreach (IBoardPiece boardPiece in boardPiecesToAdd)
            {
                if (boardPiece.PieceType == PieceType.Block)
                {
                    if (boardPiece.IsActive)
                    {
                        IBlock block = (IBlock)boardPiece;
                        block.MarkAsHidden(isHidden);
                    }
                }
            }

            int length = rowsToAdd.Count;
            for (int i = 0; i < length; i++)
            {
                IBoardPiece boardPiece = rowsToAdd.Dequeue();
                if (boardPiece != null && boardPiece.PieceType == PieceType.Block)
                {
                    if (boardPiece.IsActive)
                    {
                        IBlock block = (IBlock)boardPiece;
                        block.MarkAsHidden(isHidden);
                    }
                }
                rowsToAdd.Enqueue(boardPiece);
            }
        }

        /// <summary>
        /// Resolves one shot at a column and every modifier it triggers; returns true only when a
        /// block was taken out. runLean skips sounds, stats, events and visual state. A non-null
        /// alterations list records each change so ReverseBoardAlterations can undo it; runLean
        /// with no list makes the changes permanent and releases removed pieces at once. Branches
        /// on numberOfBlocksShot % 3 read the count before this shot increments it.
        /// </summary>
        public bool OnRemovingFromColumn(
            bool runLean,
            ISimulation simulation,
            int columnIndex,
            ref PatternMatch pattern,
            ref BlockType? previousVirtualBlockType, 
            ref int mistakesRemaining,
            List<BoardAlteration> alterations,
            ref IBlock removedBlock)
        {
            List<IBlock> columnBlocks = this.Columns[columnIndex];
            // An empty column absorbs nothing and reports no block as shot.
            if (columnBlocks.Count == 0)
            {
                if (!runLean)
                {
                    BlockShotAtLastFrame = null;
                }

                return false;
            }

            // A floating blocker at the bottom absorbs the shot: it is reported as hit but nothing
            // is removed.
            if (columnBlocks[columnBlocks.Count - 1].BlockType.IsFloatingBlocker())
            {
                if (!runLean)
                {
                    BlockShotAtLastFrame = columnBlocks[columnBlocks.Count - 1];
                }

                return false;
            }

            IBlock blockToRemove = null;
            int columnIndexToPushBlocksDownIn = -1;
            // Scans upward from the bottom past pass-through entries. A locked block or a blocker
            // stops the shot and is reported as hit without removal; the first other block is
            // removed and becomes the shot block.
            for (int i = columnBlocks.Count - 1; i >= 0; i--)
            {
                IBlock block = columnBlocks[i];
                if (!block.CanBeDestroyed && !block.IsPassThrough)
                {
                    blockToRemove = block;
                    break;
                }

                if (!block.IsPassThrough)
                {
                    if (block.BlockType.IsBlocker())
                    {
                        blockToRemove = block;
                        break;
                    }

                    blockToRemove = block;
                    if (!runLean)
                    {
                        blockToRemove.BlockHighlightType = BlockHighlightType.None;
                    }

                    columnIndexToPushBlocksDownIn = columnIndex;
                    columnBlocks.RemoveAt(i);

                    if (alterations == null)
                    {
                        break;
                    }

                    alterations.Add(new BoardAlteration(AlterationType.RemoveBlock, columnIndex, i, blockToRemove));

                    break;
                }
            }

            if (columnIndexToPushBlocksDownIn != -1)
            {
                for (int i = 0; i < this.tempColumnsFloatingBlockerRemovalArray.Length; i++)
                {
                    this.tempColumnsFloatingBlockerRemovalArray[i] = false;
                }

                if (!runLean)
                {
                    // Example: previous shot in column 3 and this one in column 5 add 2.
                    this.totalHorizontalMovements += Math.Abs(columnIndex - this.previousColumnIndexForHorizontalMovements);
                    this.previousColumnIndexForHorizontalMovements = columnIndex;
                }

                // The third shot of a triplet flips the shot column's bottom segment, the second
                // lifts its bottom block, the first adds a sprout, each only with its modifier
                // enabled.
                if (this.numberOfBlocksShot % 3 == 2 && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip))
                {
                    FlipColumn(runLean, columnIndexToPushBlocksDownIn);
                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.ColumnFlip, columnIndexToPushBlocksDownIn, -1, null));
                    }
                }

                if (this.numberOfBlocksShot % 3 == 1 && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                {
                    MoveBottomBlockUpOneRowForSecondShotPassThrough(runLean, blockToRemove, alterations);
                }

                if (this.numberOfBlocksShot % 3 == 0 && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
                {
                    AddSprout(runLean, columnIndexToPushBlocksDownIn, blockToRemove, alterations);
                }

                // Set when a ShotBlocker removed below is a segment divider.
                bool isFloatingBlockerOrPuzzleDivider = false;
                // Looks at ShotBlockers below the bottom-most smashable block in each column. One
                // is removed when no other column still has a smashable block at or below its row;
                // each other column is judged by its bottom-most smashable block alone. Example: a
                // blocker on row 6 with other columns' lowest smashable blocks on rows 4 and 5
                // goes.
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    List<IBlock> column = this.Columns[i];
                    for (int j = column.Count - 1; j >= 0; j--)
                    {
                        IBlock block = column[j];
                        if (block.BlockType.IsSmashable())
                        {
                            break;
                        }
                        else if (block.BlockType == BlockType.ShotBlocker)
                        {
                            bool hasOtherSmashableBlocksInOtherColumns = false;
                            for (int k = 0; k < this.Columns.Length; k++)
                            {
                                if (k != i)
                                {
                                    List<IBlock> otherColumn = this.Columns[k];
                                    for (int l = otherColumn.Count - 1; l >= 0; l--)
                                    {
                                        IBlock otherBlock = otherColumn[l];
                                        if (otherBlock.BlockType.IsSmashable())
                                        {
                                            if (otherBlock.Row < block.Row)
                                            {
                                                break;
                                            }

                                            hasOtherSmashableBlocksInOtherColumns = true;
                                            break;
                                        }
                                    }
                                    if (hasOtherSmashableBlocksInOtherColumns)
                                    {
                                        break;
                                    }
                                }
                            }

                            if (!hasOtherSmashableBlocksInOtherColumns)
                            {
                                if (block.IsPuzzleSegmentDivider)
                                {
                                    isFloatingBlockerOrPuzzleDivider = true;
                                }

                                if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                                {
                                    SetSecondShotPassThroughStates(runLean, block, (this.numberOfBlocksShot % 3) == 1, alterations);
                                }

                                // In a live shot the blocker is not released now: it is marked to
                                // be destroyed when any other piece is removed, and
                                // ShotBlockerRemoved waits for the next OnBlockShot.
                                if (!runLean)
                                {
                                    fireShotBlockerRemovedEventWhenNextBlockRemoved = true;
                                    block.DestroyWhenAnyOtherBoardPieceIsRemoved = true;
                                }

                                if (alterations != null)
                                {
                                    alterations.Add(new BoardAlteration(AlterationType.RemoveBlock, i, j, block));
                                }

                                column.RemoveAt(j);
                                if (runLean && alterations == null)
                                {
                                    block.OnRemoved();
                                }
                            }
                        }
                    }
                }

                // The shot column's floating blocker moves to sit one row below the column's new
                // lowest block.
                if (!runLean && this.FloatingBlockers[columnIndex] != null)
                {
                    MoveFloatingBlockersIn(columnIndex);
                }

                // Clearing a divider counts as a cleared segment unless ScoreToWin is set and
                // already reached outside TugOfWar; it also ends any RepeatedColorLock.
                if (isFloatingBlockerOrPuzzleDivider)
                {
                    if (!runLean)
                    {
                        if (settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0)
                        {
                            int currentSegment = simulation.Player.Stats.Get(StatType.CurrentSegmentInRound);
                            if (currentSegment < settings.MatchModeSettings.MatchLimitSetting.ScoreToWin ||
                                settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
                            {
                                simulation.Player.Stats.Increment(StatType.SegmentsClearedInRound, settings.MatchModeSettings.MatchStatSettings.SegmentsClearedInRound, settings.MatchModeSettings.MatchStatSettings.TotalSegmentsCleared);
                            }
                        }
                        else
                        {
                            simulation.Player.Stats.Increment(StatType.SegmentsClearedInRound, settings.MatchModeSettings.MatchStatSettings.SegmentsClearedInRound, settings.MatchModeSettings.MatchStatSettings.TotalSegmentsCleared);
                        }
                    }

                    if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
                    {
                        if (alterations != null && this.previousRepeatedColorLockColor != BlockType.ShotBlocker)
                        {
                            alterations.Add(new BoardAlteration(AlterationType.RepeatedColorLockPreviousColorChanged, (int)this.previousRepeatedColorLockColor, -1, null));
                        }

                        this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
                    }
                }
                else if (!runLean)
                {
                    // Without a divider, burst modes still count a segment once no smashable block
                    // remains.
                    if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite ||
                        settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit)
                    {
                        if (!HasSmashableBlockInColumns())
                        {
                            simulation.Player.Stats.Increment(StatType.SegmentsClearedInRound, settings.MatchModeSettings.MatchStatSettings.SegmentsClearedInRound, settings.MatchModeSettings.MatchStatSettings.TotalSegmentsCleared);
                            int currentSegment = simulation.Player.Stats.Get(StatType.CurrentSegmentInRound);
                            if (settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0)
                            {
                                currentSegment = Math.Min(currentSegment, settings.MatchModeSettings.MatchLimitSetting.ScoreToWin);
                            }
                        }
                    }
                }

                bool wipeFloatingBlockers = true;
                if (!runLean)
                {
                    // The bottom of column 0, its entry count and the Y of its last entry (or -1),
                    // anchors the next segment marker.
                    int bottomRow = this.Columns[0].Count;
                    float yCoordOfLastDividerRow = bottomRow == 0 ? -1 : this.Columns[0][bottomRow - 1].Y;

                    if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite ||
                        settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit)
                    {
                        bool boardEmptied = !HasSmashableBlockInColumns();
                        if (boardEmptied)
                        {
                            simulation.Player.Stats.Increment(StatType.BoardEmptiedInSession, settings.MatchModeSettings.MatchStatSettings.AllBlocksCleared, settings.MatchModeSettings.MatchStatSettings.TotalAllBlocksCleared);
                        }

                        // When a divider or the last smashable block goes and column 0 holds no
                        // divider, the next segments are generated at once. FallTime in the shared
                        // settings becomes 0.1 for this and later frames, and wildcard bonus rows
                        // come only when an infinite burst board is emptied.
                        if (isFloatingBlockerOrPuzzleDivider || boardEmptied)
                        {
                            if (!ContainsPuzzleSegmentDivider())
                            {
                                firePuzzleDividerRemovedEventWhenNextBlockRemoved = true;
                                settings.BlockSettings.FallTime = 0.1f;

                                AddRemainingPuzzleSegments(
                                    simulation,
                                    boardEmptied && settings.MatchModeSettings.NewRowAdditionStyle ==
                                    NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite);
                            }
                        }
                    }

                    // Per-segment effects: twelve-segment levels switch to the modifier for the
                    // current segment and announce it, odd-row-count modes keep floating blockers
                    // and advance the parity offset, and segment markers advance segmentsAdded
                    // while below ScoreToWin (0 meaning no limit).
                    if (isFloatingBlockerOrPuzzleDivider || firePuzzleDividerRemovedEventWhenNextBlockRemoved)
                    {
                        this.firePuzzleDividerRemovedEventWhenNextBlockRemoved = true;
                        if (this.settings.PuzzleSettings.SelectedWorld != null &&
                            this.settings.PuzzleSettings.SelectedLevelIndex < this.settings.PuzzleSettings.SelectedWorld.Levels.Length &&
                            this.settings.PuzzleSettings.SelectedWorld.Levels[this.settings.PuzzleSettings.SelectedLevelIndex].LevelType == LevelType.InfinipuzzleTwelveSegments)
                        {
                            ConfigurationModifier newModifier = UpdateConfigurationModifierForTwelvePieceInfinipuzzleSegment(
                                this.ConfigurationModifierSettings, simulation.Player.Stats.Get(StatType.CurrentSegmentInRound));
                            if (newModifier != ConfigurationModifier.None)
                            {
                                simulation.MessageQueue.Show(new ModifierNotificationMessage(newModifier));
                            }
                        }

                        if (settings.MatchModeSettings.UsesSegmentsWithOddRowCount)
                        {
                            wipeFloatingBlockers = false;
                            this.oddRowCountSegmentBlockShotOffset++;
                        }

                        if (settings.MatchModeSettings.ShowMarkerBeforeSegments)
                        {
                            if (settings.MatchModeSettings.MatchLimitSetting.ScoreToWin == 0 || this.segmentsAdded < settings.MatchModeSettings.MatchLimitSetting.ScoreToWin)
                            {
                                ++this.segmentsAdded;
                                RowMarker segmentMarker = new RowMarker(settings.BlockSettings, this.segmentsAdded, bottomRow, yCoordOfLastDividerRow + 1f,
                                    NumberOfColumns > 5, this, true, SoundPlayer);
                                this.markers.Add(segmentMarker);
                                this.markersToAdd.Add(segmentMarker);
                            }
                        }
                    }
                }

                // Even and odd floating blockers currently in a column are taken out and flagged,
                // so the re-add step below leaves them out, while blockers that were out are
                // appended back. Each shot therefore toggles whether a column's floating blocker
                // is part of that column.
                if (wipeFloatingBlockers)
                {
                    for (int i = 0; i < this.Columns.Length; i++)
                    {
                        List<IBlock> column = this.Columns[i];
                        for (int j = column.Count - 1; j >= 0; j--)
                        {
                            IBlock block = column[j];
                            if (block.BlockType == BlockType.FloatingBlockerEven ||
                                block.BlockType == BlockType.FloatingBlockerOdd)
                            {
                                if (alterations != null)
                                {
                                    alterations.Add(new BoardAlteration(AlterationType.RemoveBlock, i, j, block));
                                }

                                column.RemoveAt(j);
                                this.tempColumnsFloatingBlockerRemovalArray[i] = true;
                            }
                        }
                    }
                }

                // Only live third shots update it; ShotBlocker remains when neither the removed
                // block nor the pattern color is standard.
                if (!runLean && numberOfBlocksShot % 3 == 2)
                {
                    // Set our flag to make sure the next segment cannot be the same color
                    this.PreviousTripletColor = BlockType.ShotBlocker;
                    if (blockToRemove.BlockType.IsStandardColor())
                    {
                        this.PreviousTripletColor = blockToRemove.BlockType;
                    }
                    else if (pattern.Color != null && pattern.Color.Value.IsStandardColor())
                    {
                        this.PreviousTripletColor = pattern.Color.Value;
                    }
                }

                // On a third shot every lock is lifted, then each smashable block of the triplet's
                // color is locked, with every change recorded when undo is requested. A triplet
                // without a standard color clears the locked color.
                if (this.numberOfBlocksShot % 3 == 2 && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
                {
                    // Unlock All the blocks
                    this.UnlockAllBlocks(alterations, BlockType.ShotBlocker);

                    // Lock the colors
                    if (!isFloatingBlockerOrPuzzleDivider)
                    {
                        BlockType? triplet = null;
                        if (blockToRemove.BlockType.IsStandardColor())
                        {
                            triplet = blockToRemove.BlockType;
                        }
                        else if (pattern.Color != null && pattern.Color.Value.IsStandardColor())
                        {
                            triplet = pattern.Color.Value;
                        }

                        if (triplet != null)
                        {
                            if (alterations == null)
                            {
                                for (int i = 0; i < this.Columns.Length; i++)
                                {
                                    List<IBlock> column = this.Columns[i];
                                    for (int j = 0; j < column.Count; j++)
                                    {
                                        IBlock block = this.Columns[i][j];
                                        if (block.BlockType.IsSmashable())
                                        {
                                            block.CanBeDestroyed &= block.BlockType != triplet.Value;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (triplet.Value != this.previousRepeatedColorLockColor)
                                {
                                    alterations.Add(new BoardAlteration(AlterationType.RepeatedColorLockPreviousColorChanged, (int)triplet.Value, -1, null));
                                }

                                for (int i = 0; i < this.Columns.Length; i++)
                                {
                                    List<IBlock> column = this.Columns[i];
                                    for (int j = 0; j < column.Count; j++)
                                    {
                                        IBlock block = this.Columns[i][j];
                                        if (block.BlockType.IsSmashable())
                                        {
                                            bool newCanBeDestroyedState = block.CanBeDestroyed && (block.BlockType != triplet.Value);
                                            if (block.CanBeDestroyed != newCanBeDestroyedState)
                                            {
                                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockCanBeDestroyedState, i, j, block));
                                                block.CanBeDestroyed = newCanBeDestroyedState;
                                            }
                                        }
                                    }
                                }
                            }

                            this.previousRepeatedColorLockColor = triplet.Value;
                        }
                        else
                        {
                            if (alterations != null && this.previousRepeatedColorLockColor != BlockType.ShotBlocker)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.RepeatedColorLockPreviousColorChanged, (int)this.previousRepeatedColorLockColor, -1, null));
                            }

                            this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
                        }
                    }
                }

                // Stagger lock is then reapplied over the color lock: unlock everything except the
                // locked color, then narrow by stagger parity.
                if (wipeFloatingBlockers && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                {
                    this.UnlockAllBlocks(alterations, this.previousRepeatedColorLockColor);
                    this.SetStaggeredBlockLockStates(alterations);
                }

                // Each column's countdown blocker below its smashable blocks counts down once per
                // shot; at zero, or when a divider was cleared, it turns pass-through and leaves
                // the column. A new countdown starting at 3 is then placed in the shot column
                // unless a divider was cleared.
                if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
                {
                    for (int i = 0; i < this.Columns.Length; i++)
                    {
                        List<IBlock> column = this.Columns[i];
                        for (int j = column.Count - 1; j >= 0; j--)
                        {
                            IBlock block = column[j];
                            if (block.BlockType.IsSmashable())
                            {
                                break;
                            }

                            if (block.BlockType == BlockType.FloatingBlockerCountdown)
                            {
                                block.CountdownBlockerNumber -= 1;
                                if (alterations != null)
                                {
                                    alterations.Add(new BoardAlteration(AlterationType.DecrementCountdownBlockerNumber, i, j, block));
                                }

                                if (block.CountdownBlockerNumber > 0 && !isFloatingBlockerOrPuzzleDivider)
                                {
                                    break;
                                }

                                if (alterations != null)
                                {
                                    if (!block.IsPassThrough)
                                    {
                                        alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, i, j, block));
                                    }

                                    alterations.Add(new BoardAlteration(AlterationType.RemoveBlock, i, j, block));
                                }

                                if (!runLean)
                                {
                                    block.DestroyWhenAnyOtherBoardPieceIsRemoved = true;
                                }

                                block.IsPassThrough = true;
                                this.Columns[i].RemoveAt(j);

                                if (!runLean || alterations != null)
                                {
                                    break;
                                }

                                block.OnRemoved();
                                break;
                            }
                        }
                    }

                    if (!isFloatingBlockerOrPuzzleDivider)
                    {
                        int rowForCountdownBlocker = GetRowForCountdownBlocker(columnIndex);
                        IBlock newBlock = PoolManager.GetNewBlock(settings, this.profile.Profile, columnIndexToPushBlocksDownIn, rowForCountdownBlocker, this, ParticleContainer, BlockType.FloatingBlockerCountdown,
                                                                  false, false, IsInPuzzleMode, IsThumbnail, false);
                        newBlock.CountdownBlockerNumber = 3;
                        newBlock.DisplayNumber = 3;
                        this.Columns[newBlock.Column].Add(newBlock);
                        if (alterations != null)
                        {
                            alterations.Add(new BoardAlteration(AlterationType.AddBlock, newBlock.Column, this.Columns[newBlock.Column].Count - 1, newBlock));
                        }

                        if (!runLean)
                        {
                            // Held back until OnBlockShot reports the removed block, when it
                            // enters the board.
                            this.boardPiecesToAddWhenASpecificBlockHasBeenShot.Add(new BoardPieceIDPair(blockToRemove.Id, newBlock));
                        }
                    }
                }

                // Blockers go back at the end of the column list, below every block.
                if (wipeFloatingBlockers)
                {
                    for (int i = 0; i < this.FloatingBlockers.Length; i++)
                    {
                        if (this.FloatingBlockers[i] != null && !this.tempColumnsFloatingBlockerRemovalArray[i])
                        {
                            this.Columns[i].Add(this.FloatingBlockers[i]);
                            if (alterations != null)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.AddFloatingBlock, i, this.Columns[i].Count - 1, this.FloatingBlockers[i]));
                            }
                        }
                    }
                }

                // RowShift moves rows after every shot; burst and odd-row-count modes pass
                // willMoveDownRows. A shift caused by clearing a divider is not recorded for undo.
                if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
                {
                    bool willMoveDownRows = 
                        settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite ||
                        settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit ||
                        settings.MatchModeSettings.UsesSegmentsWithOddRowCount;
                    
                    if (!runLean)
                    {
                        this.SoundPlayer.Play(SoundEffect.RowShifted);
                    }
                    
                    this.RowShiftManager.ShiftColumns(runLean, willMoveDownRows, false, isFloatingBlockerOrPuzzleDivider);
                    if (alterations != null && !isFloatingBlockerOrPuzzleDivider)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.RowShift, -1, -1, null));
                    }
                }

                // A matching block extends the pattern. On completion a lean run releases the
                // pattern blocks while a live run collects them and updates stats; either way a
                // fresh pattern replaces the finished one.
                if (pattern.Matches(blockToRemove))
                {
                    pattern.Add(runLean, blockToRemove, ref previousVirtualBlockType, alterations);
                    if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                    {
                        SetSecondShotPassThroughStates(runLean, blockToRemove, (this.numberOfBlocksShot % 3) == 0, alterations);
                    }

                    if (pattern.IsComplete)
                    {
                        if (runLean)
                        {
                            foreach (IBlock block in pattern.Pattern)
                            {
                                block.OnRemoved();
                            }
                        }
                        else
                        {
                            simulation.CollectPattern(pattern);
                            if (!simulation.HasMadeMismatch)
                            {
                                simulation.Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TripletStreakBeforeMismatch);
                            }

                            if (pattern.IsComplete)
                            {
                                blockToRemove.ShouldEmitSparkles = true;
                            }

                            simulation.Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TripletMade, StatType.MatchesInRound, StatType.MatchesInSession, StatType.ConsecutiveMatchesInRound, StatType.CurrentConsecutiveMatchesInSession, settings.MatchModeSettings.MatchStatSettings.TripletStreak);
                            simulation.Player.Stats.TrySetMax(StatType.ConsecutiveMatchesInSession, simulation.Player.Stats.Get(StatType.CurrentConsecutiveMatchesInSession));

                            blockToRemove.RemovalInformation = new BlockRemovalInformation(
                                BlockRemovalType.SuccessfulRemovalAndEndOfTriplet,
                                pattern.GetRepresentativeBlockTypeCollisionMask(),
                                pattern.CurrentBlocksShotInSequence,
                                simulation.Player.Stats.Get(StatType.CurrentConsecutiveMatchesInSession),
                                pattern.ContainsBonusBlock());
                        }

                        if (simulation == null)
                        {
                            pattern = new PatternMatch(this, false, null, null, new RandomHelper());
                        }
                        else
                        {
                            pattern = new PatternMatch(this, true, simulation.Ship, simulation.SimulationStalemate, new RandomHelper());
                        }
                    }
                    else if (!runLean)
                    {
                        blockToRemove.RemovalInformation = new BlockRemovalInformation(
                        BlockRemovalType.SuccessfulRemovalButNotEndOfTriplet,
                        pattern.GetRepresentativeBlockTypeCollisionMask(),
                        pattern.CurrentBlocksShotInSequence,
                        simulation.Player.Stats.Get(StatType.CurrentConsecutiveMatchesInSession),
                        pattern.ContainsBonusBlock());
                    }
                }
                else
                {
                    // A mismatch clears pass-through states. A live run then updates stats,
                    // disperses the pattern and, when mistakes are limited
                    // (NumberOfMistakesAllowed >= 0), spends one and loses at zero remaining.
                    if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                    {
                        SetNoBlocksToPassThrough(alterations);
                    }

                    if (!runLean)
                    {
                        simulation.HasMadeMismatch = true;
                        simulation.Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TripletMissed, StatType.MismatchesInRound, StatType.MismatchesInSession);
                        simulation.Player.Stats.Reset(StatType.ConsecutiveMatchesInRound, StatType.CurrentConsecutiveMatchesInSession, settings.MatchModeSettings.MatchStatSettings.TripletStreakBeforeMismatch, settings.MatchModeSettings.MatchStatSettings.TripletStreak);

                        blockToRemove.RemovalInformation = new BlockRemovalInformation(
                        BlockRemovalType.Mismatch,
                        pattern.GetRepresentativeBlockTypeCollisionMask(),
                        pattern.CurrentBlocksShotInSequence,
                        simulation.Player.Stats.Get(StatType.CurrentConsecutiveMatchesInSession),
                        pattern.ContainsBonusBlock());

                        pattern.Disperse();
                        bool playerLoses = false;
                        if (settings.MatchModeSettings.NumberOfMistakesAllowed >= 0)
                        {
                            --mistakesRemaining;
                            playerLoses = mistakesRemaining <= 0;
                        }

                        // Surviving a mismatch starts a new pattern with a virtual copy of the
                        // wrong block, already destroyed and queued for adding.
                        if (!playerLoses)
                        {
                            IBlock misMatchedBlock = PoolManager.GetNewBlock(settings, this.profile.Profile, -1, -1, this, ParticleContainer, blockToRemove.BlockType,
                                                                    false, false, IsInPuzzleMode, IsThumbnail, false);
                            misMatchedBlock.IsVirtualBlock = true;
                            misMatchedBlock.Destroy(true);
                            Add(misMatchedBlock);
                            pattern.Add(runLean, misMatchedBlock, ref previousVirtualBlockType, alterations);
                        }

                        if (playerLoses)
                        {
                            blockToRemove.Fly();
                            if (simulation.IsPuzzleMode)
                            {
                                simulation.Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.ResetsInRound, settings.MatchModeSettings.MatchStatSettings.ResetsInSession, settings.MatchModeSettings.MatchStatSettings.TotalResets);
                                if (!simulation.Player.Profile.GetCurrentLevelStatus().IsCleared())
                                {
                                    simulation.Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalResetseBeforeSolving);
                                }
                            }
                        }
                        else
                        {
                            blockToRemove.Drop();
                        }
                    }
                }

                // Incremented after every modifier branch above, which therefore all read the
                // count from before this shot.
                numberOfBlocksShot++;
                if (alterations != null)
                {
                    alterations.Add(new BoardAlteration(AlterationType.IncrementNumberOfBlocksShot, -1, -1, null));
                }

                // Floating blocker pass-through and stagger locks follow the new parity, and
                // wildcard masks are recomputed for the bottom segment.
                if (wipeFloatingBlockers)
                {
                    this.SetEvenOddBlockStates(alterations);
                }

                this.TrySetWildcardSpecficColorStates(pattern, alterations, true);

                // update highlighted columns
                if (!runLean && this.ship != null)
                {
                    this.ship.RecalculateTargetedBlock();
                }

                // Markers for the current segment are told a block was removed, except during
                // undoable lean trials.
                if (!runLean || alterations == null)
                {
                    if (!isFloatingBlockerOrPuzzleDivider && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                    {
                        int currentSegment = this.CurrentSegment;
                        for (int i = 0; i < this.markers.Count; i++)
                        {
                            if (this.markers[i].Segment == currentSegment)
                            {
                                this.markers[i].PlayerRemovedBlock();
                            }
                        }
                    }
                }
            }

            // Live shots report the block hit, removed or not, and pulse the guide only when
            // something was removed.
            if (!runLean)
            {
                BlockShotAtLastFrame = blockToRemove;
                if (columnIndexToPushBlocksDownIn != -1 && blockToRemove != null && this.ship != null)
                {
                    this.ship.PulseGuide();
                }
            }

            removedBlock = blockToRemove;
            return columnIndexToPushBlocksDownIn != -1;
        }

        /// <summary>
        /// Forwards to every live piece. For AnyBlockRemoved, countdown blockers in the columns are
        /// also told, since they may still be held outside the live list.
        /// </summary>
        public void Actualize(ActualizationType actualizationType)
        {
            for (int i = 0; i < this.Pieces.Count; i++)
            {
                IBoardPiece boardPiece = this.Pieces[i];
                boardPiece.Actualize(actualizationType);
            }

            if (actualizationType == ActualizationType.AnyBlockRemoved)
            {
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j].BlockType == BlockType.FloatingBlockerCountdown)
                        {
                            this.Columns[i][j].Actualize(actualizationType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Notifies live pieces in one column on rows maxRow and below, toward the ship;
        /// AddPendingPieces passes 0.
        /// </summary>
        public void Actualize(ActualizationType actualizationType, int column, int maxRow)
        {
            foreach (IBoardPiece boardPiece in this.Pieces)
            {
                if (boardPiece.Column == column && boardPiece.Row >= maxRow)
                {
                    boardPiece.Actualize(actualizationType);
                }
            }
        }

        public void RecalculateShipTarget()
        {
            if (this.ship != null)
            {
                this.ship.RecalculateTargetedBlock();
            }
        }

        /// <summary>
        /// byte.MaxValue without a ship, which CanStartOrCompleteTriplet treats as any color.
        /// </summary>
        public byte GetShipGuideColorMask(bool forDoubleShotSecondShotHighlight)
        {
            if (this.ship == null)
            {
                return byte.MaxValue;
            }
            else if (forDoubleShotSecondShotHighlight)
            {
                return this.ship.ShipGuide.DoubleShotSecondaryGuideColorMask;
            }

            return this.ship.ShipGuide.GuideColorMask;
        }

        /// <summary>
        /// Includes queued rows, since they are already in the column lists.
        /// </summary>
        public bool HasSmashableBlockInColumns()
        {
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = 0; j < this.Columns[i].Count; j++)
                {
                    if (this.Columns[i][j].BlockType.IsSmashable())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Optionally queues bonus wildcard rows with a ShotBlocker divider above them, then
        /// appends generated segments while the factory has pending rows or, in limited burst
        /// modes, no smashable non-bonus block exists.
        /// </summary>
        public void AddRemainingPuzzleSegments(ISimulation simulation, bool addWildcardBonusBlocks)
        {
            if (addWildcardBonusBlocks)
            {
                // Two wildcard rows with Sprouts, three otherwise. Each AddRow stacks above the
                // last: from a top row of 0 the wildcards land on -1, -2 and -3 and the divider on
                // -4.
                int numberOfWildcardRows = ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) ? 2 : 3;
                bool addDividerRowEvenWhenStaggerLockEnabled = false;
                for (int j = 0; j < this.FloatingBlockers.Length; j++)
                {
                    if (this.FloatingBlockers[j] != null)
                    {
                        addDividerRowEvenWhenStaggerLockEnabled = true;
                        break;
                    }
                }
                for (int wildcardRowNumber = 0; wildcardRowNumber < numberOfWildcardRows; wildcardRowNumber++)
                {
                    // The middle column becomes a ShotBlocker whenever StaggeredBlockLock is on or
                    // any floating blocker exists; stagger lock also gets a checkerboard offset by
                    // row number.
                    AddRow(BlockType.Wildcard, byte.MaxValue, 
                        ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) ? true : addDividerRowEvenWhenStaggerLockEnabled, 
                        ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) ? wildcardRowNumber : -1,
                        RubberBandingType.None);
                }

                AddRow(BlockType.ShotBlocker, BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.ShotBlocker), false, -1, RubberBandingType.None);
                SoundPlayer.Play(SoundEffect.BonusSegmentAdded);
            }

            int maxNumberOfBoardsToAdd = 0;
            bool shouldLimitSegmentsAdded = 
                settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite ||
                (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit &&
                segmentsAdded < settings.MatchModeSettings.MatchLimitSetting.ScoreToWin);
            // A segment that adds only ShotBlockers ends the loop. Because appended rows enter the
            // column lists at once, the first content segment normally satisfies the smashable
            // check.
            while (this.boardPieceFactory.ContainsPendingPuzzleRows() || shouldLimitSegmentsAdded && !HasSmashableNonBonusBlockInColumns())
            {
                maxNumberOfBoardsToAdd++;
                if (!AddNextPuzzleSegment(
                    simulation,
                    settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit))
                {
                    break;
                }
            }
            
            // More than one pass means rows for an initial configuration are pending again.
            if (maxNumberOfBoardsToAdd > 1)
            {
                this.HasPendingRowToAddForInitialConfiguration = true;
            }
        }

        /// <summary>
        /// Marks rows 0 to NumberOfRows - 1 that hold any non-floating-blocker entry; queued rows
        /// with negative Row are ignored.
        /// </summary>
        public bool[] GetOccupiedRows()
        {
            bool[] occupiedRows = new bool[NumberOfRows];

            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = 0; j < this.Columns[i].Count; j++)
                {
                    IBlock block = this.Columns[i][j];
                    if ((block.BlockType.IsFloatingBlocker() == false) && block.Row >= 0 && block.Row < NumberOfRows)
                    {
                        occupiedRows[block.Row] = true;
                    }
                }
            }

            return occupiedRows;
        }

        /// <summary>
        /// Undoes a recorded trial in reverse order, restoring column lists, block states, counters
        /// and the pattern, then releases blocks the trial created and empties the list. Row is the
        /// list index; for color and mask entries the Column field holds the stored color or mask
        /// instead.
        /// </summary>
        public void ReverseBoardAlterations(PatternMatch patternMatch, List<BoardAlteration> alterations)
        {
            for (int i = alterations.Count - 1; i >= 0; i--)
            {
                BoardAlteration boardAlteration = alterations[i];
                switch (boardAlteration.AlterationType)
                {
                    case AlterationType.RemoveBlock:
                        this.Columns[boardAlteration.Column].Insert(boardAlteration.Row, boardAlteration.Block);
                        break;
                    case AlterationType.AddBlock:
                    case AlterationType.AddFloatingBlock:
                        // Blocks added by the trial are detached here but released only after
                        // every entry has been undone.
                        this.Columns[boardAlteration.Column].RemoveAt(boardAlteration.Row);
                        break;
                    case AlterationType.ColumnFlip:
                        // Flipping again restores the segment, since the mirroring is its own
                        // inverse.
                        this.FlipColumn(true, boardAlteration.Column);
                        break;
                    case AlterationType.RowShift:
                        bool willMoveDownRows = settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite || settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit || settings.MatchModeSettings.UsesSegmentsWithOddRowCount;
                        this.RowShiftManager.ShiftColumns(true, willMoveDownRows, true, false);
                        break;
                    case AlterationType.ToggleBlockPassThroughState:
                        boardAlteration.Block.IsPassThrough = !boardAlteration.Block.IsPassThrough;
                        break;
                    case AlterationType.ToggleBlockCanBeDestroyedState:
                        boardAlteration.Block.CanBeDestroyed = !boardAlteration.Block.CanBeDestroyed;
                        break;
                    case AlterationType.ToggleStaggeredState:
                        boardAlteration.Block.StaggeredOffset = !boardAlteration.Block.StaggeredOffset;
                        break;
                    // DecrementRow is recorded after Row -= 1, so undoing adds 1; IncrementRow
                    // works the other way.
                    case AlterationType.DecrementRow:
                        boardAlteration.Block.Row += 1;
                        break;
                    case AlterationType.IncrementRow:
                        boardAlteration.Block.Row -= 1;
                        break;
                    case AlterationType.DecrementCountdownBlockerNumber:
                        boardAlteration.Block.CountdownBlockerNumber += 1;
                        break;
                    case AlterationType.IncrementNumberOfBlocksShot:
                        this.numberOfBlocksShot--;
                        break;
                    case AlterationType.AddBlockToPattern:
                        patternMatch.RemoveLastBlockFromPattern();
                        break;
                    case AlterationType.PatternColorChanged:
                        if (boardAlteration.Column == -1)
                        {
                            patternMatch.Color = null;
                        }
                        else
                        {
                            patternMatch.Color = (BlockType)boardAlteration.Column;
                        }
                        break;
                    case AlterationType.RepeatedColorLockPreviousColorChanged:
                        this.previousRepeatedColorLockColor = (BlockType)boardAlteration.Column;
                        break;
                    case AlterationType.WildcardBlockTypeMaskChanged:
                        boardAlteration.Block.BlockTypeCollisionMask = (byte)boardAlteration.Column;
                        break;
                }
            }

            // Released only now, so earlier undo steps could still reference them.
            for (int i = alterations.Count - 1; i >= 0; i--)
            {
                BoardAlteration boardAlteration = alterations[i];
                if (boardAlteration.AlterationType == AlterationType.AddBlock)
                {
                    if (boardAlteration.Block != null)
                    {
                        boardAlteration.Block.OnRemoved();
                    }
                }
            }

            alterations.Clear();
        }

        /// <summary>
        /// Builds a board set from puzzle data or the standard generator, inserts it at the top of
        /// the column lists, applies modifier setup (floating blockers, stagger lock, rubber-band
        /// pre-clearing, row shifting, wildcard masks) and queues its rows bottom row first.
        /// forColumnsOnly fills the columns without queuing anything.
        /// </summary>
        public void AddNewBoardSet(
            int startingNumberOfColors,
            int startingNumberOfRows,
            RubberBandingType rubberBandingType,
            PuzzleSettings puzzleSettings,
            bool forColumnsOnly,
            bool forInitialSegmentOnly)
        {
            // Indexed [column][row], row 0 being the top of the set.
            List<BlockType?>[] blocksToAdd;
            PuzzleData? puzzleData = null;
            int[] columnsToUseForRubberBanding = null;
            if (this.IsInPuzzleMode)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Board, "Creating puzzle from PuzzleModeFactory. Puzzle Id: {0}", puzzleSettings.PuzzleId);
                puzzleData = puzzleModeFactory.GetPuzzle(puzzleSettings, ConfigurationModifierSettings);
                blocksToAdd = boardPieceFactory.CreateStartingBoardFromPuzzleData(puzzleData.Value, startingNumberOfRows, ref columnsToUseForRubberBanding);
            }
            else
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Board, "Creating standard board.");
                blocksToAdd = boardPieceFactory.CreateStartingBoard(NumberOfColumns, startingNumberOfColors, startingNumberOfRows);
            }

            int maxNumberOfRows = 0;
            for (int i = 0; i < blocksToAdd.Length; i++)
            {
                if (blocksToAdd[i].Count > maxNumberOfRows)
                {
                    maxNumberOfRows = blocksToAdd[i].Count;
                }
            }

            // Unless this is the initial segment, the set is cut after its first row made entirely
            // of ShotBlockers, keeping that row: content rows 0 to 5 and a divider row 6 give 7
            // rows.
            if (!forInitialSegmentOnly)
            {
                for (int j = 0; j < maxNumberOfRows; j++)
                {
                    bool isEmptyRow = true;
                    for (int i = 0; i < blocksToAdd.Length; i++)
                    {
                        if (j < blocksToAdd[i].Count && blocksToAdd[i][j] == BlockType.ShotBlocker)
                        {
                            continue;
                        }

                        isEmptyRow = false;
                        break;
                    }

                    if (isEmptyRow)
                    {
                        maxNumberOfRows = j + 1;
                        break;
                    }
                }
            }

            // Seeds the row-shift position counter with the set's row count.
            this.infinipuzzleRowsAddedSinceLastSegment = maxNumberOfRows;
            if (puzzleData != null)
            {
                PuzzleData puzzle = (PuzzleData)puzzleData;
                // Even floating blockers start inside their columns; odd ones are only held in
                // FloatingBlockers and join a column on the first shot's toggle.
                if (puzzle.HasFloatingBlocker())
                {
                    if (forInitialSegmentOnly)
                    {
                        for (int i = 0; i < this.NumberOfColumns; i++)
                        {
                            IBlock floatingBlocker = null;
                            if (puzzleData.Value.FloatingBlockersEven[i])
                            {
                                floatingBlocker = PoolManager.GetNewBlock(settings, profile.Profile, i, -1, this, ParticleContainer, BlockType.FloatingBlockerEven,
                                                                      false, false, true, IsThumbnail, false);
                            }
                            else if (puzzleData.Value.FloatingBlockersOdd[i])
                            {
                                floatingBlocker = PoolManager.GetNewBlock(settings, profile.Profile, i, -1, this, ParticleContainer, BlockType.FloatingBlockerOdd,
                                                                      false, true, true, IsThumbnail, false);
                            }

                            this.FloatingBlockers[i] = floatingBlocker;
                            if (floatingBlocker != null && floatingBlocker.BlockType == BlockType.FloatingBlockerEven)
                            {
                                this.Columns[i].Insert(0, floatingBlocker);
                            }
                        }
                    }
                }
            }

            int initialRowNumber = -1;
            int rowToUse = GetTopRow() - 1;
            // Rows are built from the set's bottom (largest index) to its top, each inserted at
            // index 0, so every column list ends up top-first, above any older contents.
            for (int i = maxNumberOfRows - 1; i >= 0; i--)
            {
                bool areShotBlockers = true;
                for (int j = 0; j < blocksToAdd.Length; j++)
                {
                    if (i >= blocksToAdd[j].Count || blocksToAdd[j][i] != BlockType.ShotBlocker)
                    {
                        areShotBlockers = false;
                        break;
                    }
                }

                for (int j = 0; j < blocksToAdd.Length; j++)
                {
                    // Both phases flip once per cell, empty cells included, which gives
                    // StaggeredOffset its alternating pattern.
                    this.staggeredOffsetInitial = !this.staggeredOffsetInitial;
                    this.staggeredOffsetInitialForLattice = !this.staggeredOffsetInitialForLattice;
                    if (i < blocksToAdd[j].Count)
                    {
                        BlockType? activeBlockType = blocksToAdd[j][i];
                        if (activeBlockType != null)
                        {
                            IBlock newBlock = PoolManager.GetNewBlock(settings, profile.Profile, j, -1, this, ParticleContainer, activeBlockType.Value,
                                                                      areShotBlockers, false, true, IsThumbnail, false);
                            // Row temporarily holds the set's own row index; the queuing step
                            // below rewrites it to a row above the board.
                            newBlock.Row = i;

                            if (i > initialRowNumber)
                            {
                                initialRowNumber = i;
                            }

                            newBlock.StaggeredOffset = this.staggeredOffsetInitial;

                            // Rows before StandardRowShiftIndex lie above the shifting row, later
                            // ones below it.
                            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
                            {
                                if (i == RowShiftManager.StandardRowShiftIndex)
                                {
                                    newBlock.RowShiftingType = RowShiftingType.RowShiftingPiece;
                                }
                                else if (i < RowShiftManager.StandardRowShiftIndex)
                                {
                                    newBlock.RowShiftingType = RowShiftingType.AboveRowShiftingPiece;
                                }
                                else
                                {
                                    newBlock.RowShiftingType = RowShiftingType.BelowRowShiftingPiece;
                                }
                            }

                            this.Columns[j].Insert(0, newBlock);
                        }
                    }
                }
            }

            // AddNextPuzzleSegment continues the alternation from this phase.
            this.staggeredOffsetForInfinipuzzleSegments = this.staggeredOffsetInitial;

            // Blocks whose StaggeredOffset equals the final phase start destroyable; only the
            // set's own entries at the top of each list are touched.
            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    for (int j = 0; j < Math.Min(this.Columns[i].Count, maxNumberOfRows); j++)
                    {
                        if (this.Columns[i][j].BlockType.IsSmashable())
                        {
                            this.Columns[i][j].CanBeDestroyed = this.Columns[i][j].StaggeredOffset == this.staggeredOffsetInitial;
                        }
                    }
                }
            }

            // Rubber banding pre-clears blocks with permanent lean shots (no undo list) in the
            // listed columns, releasing each removed block. It then takes out the countdown
            // blockers those shots created and resets color and stagger locks.
            if (columnsToUseForRubberBanding != null)
            {
                PatternMatch dummyPatternMatch = new PatternMatch(this, false, null, null, new RandomHelper());
                BlockType? previousVirtualBlockType = null;
                IBlock removedBlock = null;
                int placeholderMistakes = 0;
                int numberOfRowsToPreClear = this.ConfigurationModifierSettings.GetNumberOfBlocksToRemoveForRubberBanding(rubberBandingType);
                for (int i = 0; i < numberOfRowsToPreClear; i++)
                {
                    // The lattice phase flips once per pre-cleared block.
                    this.staggeredOffsetInitialForLattice = !this.staggeredOffsetInitialForLattice;
                    this.OnRemovingFromColumn(true, null, columnsToUseForRubberBanding[i], ref dummyPatternMatch,
                        ref previousVirtualBlockType, ref placeholderMistakes, null, ref removedBlock);

                    if (removedBlock != null)
                    {
                        removedBlock.OnRemoved();
                    }
                }

                if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
                {
                    for (int i = 0; i < this.Columns.Length; i++)
                    {
                        for (int j = this.Columns[i].Count - 1; j >= 0; j--)
                        {
                            if (this.Columns[i][j].BlockType == BlockType.FloatingBlockerCountdown)
                            {
                                IBlock block = this.Columns[i][j];
                                this.Columns[i].RemoveAt(j);
                                block.OnRemoved();
                                break;
                            }
                            else if (this.Columns[i][j].BlockType.IsSmashable())
                            {
                                break;
                            }
                        }
                    }
                }

                if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
                {
                    this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
                    this.UnlockAllBlocks(null, BlockType.ShotBlocker);
                    if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                    {
                        this.SetStaggeredBlockLockStates(null);
                    }
                }
            }

            maxNumberOfRows = 0;
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = this.Columns[i].Count - 1; j >= 0; j--)
                {
                    if (this.Columns[i][j].BlockType.IsSmashable())
                    {
                        maxNumberOfRows = Math.Max(maxNumberOfRows, this.Columns[i][j].Row + 1);
                        break;
                    }
                }
            }
            this.noRepeatedColumnBlockerRow = maxNumberOfRows + 1;

            // The floating blockers form the first queued row, one entry per column, null where a
            // column has none.
            if (puzzleData != null && puzzleData.Value.HasFloatingBlocker())
            {
                if (forInitialSegmentOnly)
                {
                    if (!forColumnsOnly)
                    {
                        for (int i = 0; i < this.NumberOfColumns; i++)
                        {
                            if (this.FloatingBlockers[i] != null)
                            {
                                this.FloatingBlockers[i].Actualize(ActualizationType.TotalRefresh);
                            }
                            rowsToAdd.Enqueue(this.FloatingBlockers[i]);
                        }
                    }
                }
            }

            // For each set row from the bottom up, each column's block is looked up above its
            // first divider and renumbered against rowToUse: with initialRowNumber 5 and rowToUse
            // -1, set row 5 gets Row -1 and set row 0 gets -6. Missing blocks are queued as null.
            if (!forColumnsOnly)
            {
                for (int i = initialRowNumber; i >= 0; i--)
                {
                    for (int j = 0; j < this.Columns.Length; j++)
                    {
                        int topDividerRow = this.Columns[j].Count;

                        for (int k = 0; k < this.Columns[j].Count; k++)
                        {
                            if (this.Columns[j][k].IsPuzzleSegmentDivider)
                            {
                                topDividerRow = k;
                                break;
                            }
                        }

                        IBlock columnAddition = null;
                        for (int k = topDividerRow - 1; k >= 0; k--)
                        {
                            if (this.Columns[j][k].Row == i)
                            {
                                columnAddition = this.Columns[j][k];
                                columnAddition.Row = (-1 * (initialRowNumber - i)) + rowToUse;
                                columnAddition.Actualize(ActualizationType.TotalRefresh);
                                break;
                            }
                        }

                        rowsToAdd.Enqueue(columnAddition);
                    }
                }
            }
            
            // Wildcard masks are set for the new set: in the bottom segment when
            // forInitialSegmentOnly, otherwise in the top segment.
            PatternMatch dummyMatch = new PatternMatch(this, false, null, null, null);
            TrySetWildcardSpecficColorStates(dummyMatch, null, forInitialSegmentOnly);

            // Runs after the queue is complete, so floating blockers can be moved next to their
            // blocks.
            MoveFloatingBlockersUpInBoardSet();

            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j] != null)
                        {
                            this.Columns[i][j].ImmediatelyApplyShifting();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queues wildcard rows with the given mask, a ShotBlocker divider above them and a
        /// four-color set above that; arcade modes also emit confetti from the top.
        /// </summary>
        public void AddBonus(int numberOfWildcardRows, byte wildcardMask, int numberOfMainRows, PuzzleSettings puzzleSettings)
        {
            for (int i = 0; i < numberOfWildcardRows; i++)
            {
                AddRow(BlockType.Wildcard, wildcardMask, false, -1, RubberBandingType.None);
            }
            SoundPlayer.Play(SoundEffect.BonusSegmentAdded);

            AddRow(BlockType.ShotBlocker, byte.MaxValue, false, -1, RubberBandingType.None);

            AddNewBoardSet(4, numberOfMainRows, RubberBandingType.None, puzzleSettings, false, true);
            if (settings.MatchModeSettings.ModeType.IsArcade())
            {
                EmitConfettiFromTop = true;
            }
        }

        /// <summary>
        /// Added at once and destroyed at once, so it is handed out through PopNewBoardPiecesAdded
        /// without joining the column lists.
        /// </summary>
        public void AddDecorationBlock(IBlock block)
        {
            this.AddBoardPieceImmediate(block);
            block.Destroy(true);
        }

        /// <summary>
        /// Uses only committed movement, unlike HorizontalMovements, which adds the ship's current
        /// distance.
        /// </summary>
        public bool IsNumberOfMovesUnder(int value)
        {
            return totalHorizontalMovements < value;
        }

        /// <summary>
        /// Draw offset for a block: the shared slide-in offset, plus its column's sprout lift for
        /// non-divider blocks at or below the row of the ship column's lowest divider (-1 when
        /// there is none), plus 0.5 for floating blockers.
        /// </summary>
        public float GetYOffsetFor(IBlock block)
        {
            int oldRow = -1;
            int oldRowIndex = -1;
            if (this.ship != null)
            {
                GetLowestRowAfterDivider(this.ship.Column, out oldRow, out oldRowIndex);
            }
            float yOffset = this.globalYOffset;
            if (block.Column >= 0)
            {
                if (block.Row >= oldRow && block.IsPuzzleSegmentDivider == false)
                {
                    yOffset += this.blockYOffsets[block.Column];
                }
            }
            if (block.BlockType.IsFloatingBlocker())
            {
                yOffset += 0.5f;
            }
            return yOffset;
        }

        private bool HasSmashableNonBonusBlockInColumns()
        {
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = 0; j < this.Columns[i].Count; j++)
                {
                    if (this.Columns[i][j].BlockType.IsSmashable() && !this.Columns[i][j].IsBonusBlock)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// When configured, resets difficulty, returns twelve-segment levels to the segment-0 setup
        /// (all modifiers off), and picks the next puzzle id.
        /// </summary>
        private void TryUpdatePuzzleIdOnReset()
        {
            if (this.settings.MatchModeSettings.GetNewPuzzleIDWhenBoardCleared)
            {
                this.settings.PuzzleSettings.ResetPuzzleDifficulty();
                if (this.settings.PuzzleSettings.SelectedWorld != null &&
                    this.settings.PuzzleSettings.SelectedLevelIndex < this.settings.PuzzleSettings.SelectedWorld.Levels.Length &&
                    this.settings.PuzzleSettings.SelectedWorld.Levels[this.settings.PuzzleSettings.SelectedLevelIndex].LevelType == LevelType.InfinipuzzleTwelveSegments)
                {
                    this.UpdateConfigurationModifierForTwelvePieceInfinipuzzleSegment(this.ConfigurationModifierSettings, 0);
                }
                this.settings.PuzzleSettings.PuzzleId = this.puzzleModeFactory.GetNextPuzzleID(new RandomHelper(), this.settings.PuzzleSettings, ConfigurationModifierSettings);
            }
        }

        /// <summary>
        /// Checks column 0 only.
        /// </summary>
        private bool ContainsPuzzleSegmentDivider()
        {
            for (int i = 0; i < this.Columns[0].Count; i++)
            {
                if (this.Columns[0][i].IsPuzzleSegmentDivider)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Without RowShift the bottom block always moves up. With RowShift the search is limited
        /// to rows above StandardRowShiftIndex when the shot block was above it. The move happens
        /// if the bottom-most block within that limit is off the two shifting rows and at or below
        /// the shot block's row, or if there is no such block.
        /// </summary>
        private void MoveBottomBlockUpOneRowForSecondShotPassThrough(bool runLean, IBlock destroyedBlock, List<BoardAlteration> alterations)
        {
            bool hasSegmentDividersAbove = true;
            int maxRowForBlockMoveDownCheck = 1000;
            
            if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                if (destroyedBlock.Row < RowShiftManager.StandardRowShiftIndex)
                {
                    maxRowForBlockMoveDownCheck = RowShiftManager.StandardRowShiftIndex - 1;
                }

                for (int i = this.Columns[destroyedBlock.Column].Count - 1; i >= 0; i--)
                {
                    if (!this.Columns[destroyedBlock.Column][i].BlockType.IsFloatingBlocker() &&
                        this.Columns[destroyedBlock.Column][i].Row <= maxRowForBlockMoveDownCheck)
                    {
                        if (this.Columns[destroyedBlock.Column][i].Row != RowShiftManager.StandardRowShiftIndex &&
                            this.Columns[destroyedBlock.Column][i].Row != RowShiftManager.StandardRowShiftIndex + 1 &&
                            this.Columns[destroyedBlock.Column][i].Row >= destroyedBlock.Row)
                        {
                            break;
                        }

                        hasSegmentDividersAbove = false;
                        break;
                    }
                }
            }

            if (hasSegmentDividersAbove)
            {
                MoveBottomBlockUpOneRow(runLean, destroyedBlock.Column, maxRowForBlockMoveDownCheck, alterations);
            }
        }

        /// <summary>
        /// The single entry point into the live list; also queues the piece for
        /// PopNewBoardPiecesAdded.
        /// </summary>
        private void AddBoardPieceImmediate(IBoardPiece boardPiece)
        {
            this.boardPieces.Add(boardPiece);
            this.newBoardPieces.Enqueue(boardPiece);
        }

        /// <summary>
        /// On the second shot the bottom blocks become pass-through; on any other shot pass-through
        /// is cleared.
        /// </summary>
        private void SetSecondShotPassThroughStates(bool runLean, IBlock destroyedBlock, bool isOnSecondShot, List<BoardAlteration> alterations)
        {
            if (isOnSecondShot)
            {
                SetBottomBlocksToPassThrough(alterations);
            }
            else
            {
                SetNoBlocksToPassThrough(alterations);
            }
        }

        /// <summary>
        /// In each column the bottom-most non-floating entry becomes pass-through unless it is a
        /// divider; only real state changes are recorded.
        /// </summary>
        private void SetBottomBlocksToPassThrough(List<BoardAlteration> alterations)
        {
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = this.Columns[i].Count - 1; j >= 0; j--)
                {
                    if (!this.Columns[i][j].BlockType.IsFloatingBlocker())
                    {
                        if (this.Columns[i][j].IsPuzzleSegmentDivider)
                        {
                            break;
                        }

                        if (alterations != null && !this.Columns[i][j].IsPassThrough)
                        {
                            alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, i, j, this.Columns[i][j]));
                        }
                        this.Columns[i][j].IsPassThrough = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears pass-through on every smashable block and ShotBlocker; floating and countdown
        /// blockers keep theirs.
        /// </summary>
        private void SetNoBlocksToPassThrough(List<BoardAlteration> alterations)
        {
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = 0; j < this.Columns[i].Count; j++)
                {
                    if (this.Columns[i][j].BlockType.IsSmashable() || this.Columns[i][j].BlockType == BlockType.ShotBlocker)
                    {
                        if (alterations != null && this.Columns[i][j].IsPassThrough)
                        {
                            alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, i, j, this.Columns[i][j]));
                        }
                        this.Columns[i][j].IsPassThrough = false;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the bottom-most non-floating block within the row limit one row away from the
        /// ship; the row change flips its stagger parity under StaggeredBlockLock. Live runs bounce
        /// it and mark it to re-actualize its position.
        /// </summary>
        private void MoveBottomBlockUpOneRow(bool runLean, int column, int maxRowForBlockMoveDownCheck, List<BoardAlteration> alterations)
        {
            for (int i = this.Columns[column].Count - 1; i >= 0; i--)
            {
                if (!this.Columns[column][i].BlockType.IsFloatingBlocker() && this.Columns[column][i].Row <= maxRowForBlockMoveDownCheck)
                {
                    this.Columns[column][i].Row -= 1;
                    if (!runLean && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                    {
                        this.Columns[column][i].Bounce();
                    }

                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.DecrementRow, column, i, this.Columns[column][i]));
                    }

                    if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                    {
                        this.Columns[column][i].StaggeredOffset = !this.Columns[column][i].StaggeredOffset;
                        if (alterations != null)
                        {
                            alterations.Add(new BoardAlteration(AlterationType.ToggleStaggeredState, column, i, this.Columns[column][i]));
                        }
                    }

                    if (runLean)
                    {
                        break;
                    }

                    this.Columns[column][i].ActualizeRowPositionWhenAboveBlockRemoved = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Turns the shot block into a sprout: a copy (in a live run the preview, when one exists)
        /// goes just below the column's lowest divider, and every later non-floating entry moves
        /// one row toward the ship. Example: a divider at index 2 on row 3 puts the sprout at index
        /// 3 on row 4 and moves the entries after it down one row.
        /// </summary>
        private void AddSprout(bool runLean, int column, IBlock removedBlock, List<BoardAlteration> alterations)
        {
            int lowestSegmentRow;
            int lowestSegmentRowIndex;
            GetLowestRowAfterDivider(column, out lowestSegmentRow, out lowestSegmentRowIndex);
            IBlock block;
            if (!runLean)
            {
                block = this.sproutedBlocks[column];
                if (block == null)
                {
                    block = PoolManager.GetNewBlock(settings, this.profile.Profile, column, lowestSegmentRow, this, ParticleContainer, removedBlock.BlockType,
                        removedBlock.BlockType == BlockType.ShotBlocker, false, IsInPuzzleMode, IsThumbnail, removedBlock.IsBonusBlock);
                    block.IsSproutPeek = true;
                    block.StartingYRotation = removedBlock.StartingYRotation;
                    block.YRotation = removedBlock.StartingYRotation;
                }

                this.sproutedBlocks[column] = null;
                block.IsSproutSprung = true;
            }
            else
            {
                block = PoolManager.GetNewBlock(settings, this.profile.Profile, column, lowestSegmentRow, this, ParticleContainer, removedBlock.BlockType,
                    removedBlock.BlockType == BlockType.ShotBlocker, false, IsInPuzzleMode, IsThumbnail, removedBlock.IsBonusBlock);
            }

            // Shown only after OnBlockShot reports the removed block.
            if (!runLean)
            {
                this.boardPiecesToAddWhenASpecificBlockHasBeenShot.Add(new BoardPieceIDPair(removedBlock.Id, block));
            }

            this.Columns[column].Insert(lowestSegmentRowIndex + 1, block);

            if (alterations != null)
            {
                // Recorded as add, then row increment, so undo first restores the row and then
                // removes the entry by index.
                alterations.Add(new BoardAlteration(AlterationType.AddBlock, column, lowestSegmentRowIndex + 1, block));
                alterations.Add(new BoardAlteration(AlterationType.IncrementRow, column, lowestSegmentRowIndex + 1, block));
            }

            block.Row += 1;
            if (!runLean)
            {
                block.OnModifierSwitchingRows(lowestSegmentRow, this.Columns[block.Column].Count, false);
            }

            for (int j = lowestSegmentRowIndex + 2; j < this.Columns[column].Count; j++)
            {
                if (!this.Columns[column][j].BlockType.IsFloatingBlocker())
                {
                    this.Columns[column][j].Row += 1;
                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.IncrementRow, column, j, this.Columns[column][j]));
                    }

                    if (!runLean)
                    {
                        this.Columns[column][j].OnModifierSwitchingRows(this.Columns[column][j].Row - 1, this.Columns[column].Count, false);
                    }
                }
            }

            if (!runLean)
            {
                this.blockYOffsets[block.Column] = 0;
            }

            // Under StaggeredBlockLock the sprout becomes staggered when shots so far, plus 1 if
            // the removed block was not staggered, plus its column is even: 3 shots, a staggered
            // removed block and column 1 give 4, so it is staggered. Every entry after the first
            // then flips parity.
            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                if ((this.numberOfBlocksShot + (removedBlock.StaggeredOffset ? 0 : 1) + block.Column) % 2 == 0)
                {
                    block.StaggeredOffset = true;
                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.ToggleStaggeredState, column, 0, block));
                    }
                }
                for (int i = 1; i < this.Columns[column].Count; i++)
                {
                    this.Columns[column][i].StaggeredOffset = !this.Columns[column][i].StaggeredOffset;
                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.ToggleStaggeredState, column, i, this.Columns[column][i]));
                    }
                }
            }
        }

        /// <summary>
        /// Finds the last divider in the column list, the one nearest the ship, and returns its Row
        /// and index, or -1 for both when the column has none.
        /// </summary>
        private void GetLowestRowAfterDivider(int column, out int startingRow, out int startingRowIndex)
        {
            startingRow = -1;
            startingRowIndex = -1;
            for (int i = 0; i < this.Columns[column].Count; i++)
            {
                if (i > startingRowIndex && this.Columns[column][i].IsPuzzleSegmentDivider)
                {
                    startingRow = this.Columns[column][i].Row;
                    startingRowIndex = i;
                    float startingY = this.Columns[column][i].Y;
                }
            }
        }

        /// <summary>
        /// Makes every smashable block except the given type destroyable; with a list, only blocks
        /// that were locked are recorded.
        /// </summary>
        private void UnlockAllBlocks(List<BoardAlteration> alterations, BlockType blockTypeToNotUnlock)
        {
            if (alterations == null)
            {
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j].BlockType.IsSmashable() && this.Columns[i][j].BlockType != blockTypeToNotUnlock)
                        {
                            this.Columns[i][j].CanBeDestroyed = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j].BlockType.IsSmashable() && this.Columns[i][j].BlockType != blockTypeToNotUnlock)
                        {
                            bool oldBlockState = this.Columns[i][j].CanBeDestroyed;
                            if (!oldBlockState)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockCanBeDestroyedState, i, j, this.Columns[i][j]));
                            }
                            this.Columns[i][j].CanBeDestroyed = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only narrows locks: a smashable block outside the locked color stays destroyable only if
        /// its StaggeredOffset equals whether shots plus the parity offset is odd. Example: 3 shots
        /// and offset 0 leave staggered blocks as they were and lock the rest.
        /// </summary>
        private void SetStaggeredBlockLockStates(List<BoardAlteration> alterations)
        {
            if (alterations == null)
            {
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j].BlockType.IsSmashable() && this.Columns[i][j].BlockType != this.previousRepeatedColorLockColor)
                        {
                            this.Columns[i][j].CanBeDestroyed &= this.Columns[i][j].StaggeredOffset == ((this.numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 1);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j].BlockType.IsSmashable() && this.Columns[i][j].BlockType != this.previousRepeatedColorLockColor)
                        {
                            bool newBlockState = this.Columns[i][j].CanBeDestroyed && this.Columns[i][j].StaggeredOffset == ((this.numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 1);
                            if (this.Columns[i][j].CanBeDestroyed != newBlockState)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockCanBeDestroyedState, i, j, this.Columns[i][j]));
                                this.Columns[i][j].CanBeDestroyed = newBlockState;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Without immediate mode at most one row enters per frame, once rowTimer has run down;
        /// with it the whole queue enters in one frame. The timer drops by elapsedTime on each
        /// pass, so it keeps falling while rows are drained.
        /// </summary>
        private void UpdateRowTimer(ISimulation simulation, float elapsedTime)
        {
            while (this.rowsToAdd.Count > 0)
            {
                rowTimer -= elapsedTime;
                if (rowTimer > 0 && !this.addInitialBoardImmediately)
                {
                    break;
                }

                AddRowInternal(simulation);
                if (!this.addInitialBoardImmediately)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Applies queued removals in Id order: each leaves the live list, missiles lower the
        /// counter and raise MissileRemoved, blocks reset the almost-full cache, blockers refresh
        /// the ship target, then OnRemoved is called.
        /// </summary>
        private void RemovePendingPieces()
        {
            bool removed = false;

            if (this.boardPiecesToRemove.Count > 1)
            {
                this.boardPiecesToRemove.Sort(BlockComparer);
            }

            for (int i = 0; i < this.boardPiecesToRemove.Count; i++)
            {
                removed = true;
                IBoardPiece boardPiece = boardPiecesToRemove[i];
                boardPieces.Remove(boardPiece);

                IMissile missile = boardPiece as IMissile;
                if (missile != null)
                {
                    numberOfActiveMissiles--;
                    if (MissileRemoved != null)
                    {
                        MissileRemoved(this, new MissileRemovedEventArgs(missile));
                    }
                }

                if (boardPiece.PieceType == PieceType.Block)
                {
                    this.isAlmostFull = null;

                    IBlock block = boardPiece as IBlock;
                    if (block.BlockType.IsBlocker() && this.ship != null)
                    {
                        this.ship.RecalculateTargetedBlock();
                    }
                }

                boardPiece.OnRemoved();
            }

            boardPiecesToRemove.Clear();

            if (removed)
            {
                // Checks whether any active, alive, pushable piece other than a blocker block
                // remains.
                bool noMorePiecesCanMakeDirectionDecision = true;
                foreach (IBoardPiece boardPiece in this.boardPieces)
                {
                    if (boardPiece.IsActive && boardPiece.IsAlive && boardPiece.CanPushDown)
                    {
                        if (boardPiece.PieceType != PieceType.Block || !(boardPiece as IBlock).BlockType.IsBlocker())
                        {
                            noMorePiecesCanMakeDirectionDecision = false;
                            break;
                        }
                    }
                }

                if (noMorePiecesCanMakeDirectionDecision)
                {
                    // Trick to speed up processing while things are falling after blocks are removed.
                    rowTimer = 0;
                }
            }
        }

        /// <summary>
        /// Drops live-list pieces that are no longer alive and traces each one; i-- rechecks the
        /// slot after removal.
        /// </summary>
        private void RemoveZombiePieces()
        {
            for (int i = 0; i < this.Pieces.Count; i++)
            {
                if (!this.Pieces[i].IsAlive)
                {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Board, "Found a zombie: {0}", Pieces[i].Id);
                    this.Pieces.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Mirrors the column's bottom segment, the entries after its last divider, top to bottom.
        /// It needs at least two entries and a bottom entry that is not a divider.
        /// </summary>
        private void FlipColumn(bool runLean, int columnToFlip)
        {
            if (!runLean)
            {
                SoundPlayer.Play(SoundEffect.ColumnFlipped);
            }

            if (this.Columns[columnToFlip].Count > 1 && !this.Columns[columnToFlip][this.Columns[columnToFlip].Count - 1].IsPuzzleSegmentDivider)
            {
                int startingColumnIndex = 0;
                int lowestSegmentRow = 100;
                for (int i = this.Columns[columnToFlip].Count - 1; i >= 0; i--)
                {
                    if (this.Columns[columnToFlip][i].IsPuzzleSegmentDivider)
                    {
                        startingColumnIndex = i + 1;
                        break;
                    }
                    else
                    {
                        if (this.Columns[columnToFlip][i].Row < lowestSegmentRow)
                        {
                            lowestSegmentRow = this.Columns[columnToFlip][i].Row;
                        }
                    }
                }

                // lowestSegmentRow is the segment's smallest Row (its top) and highestInColumnRow
                // its largest.
                int highestInColumnRow = lowestSegmentRow;
                for (int i = startingColumnIndex; i < this.Columns[columnToFlip].Count; i++)
                {
                    if (this.Columns[columnToFlip][i].Row > highestInColumnRow)
                    {
                        highestInColumnRow = this.Columns[columnToFlip][i].Row;
                    }
                }

                if (startingColumnIndex < this.Columns[columnToFlip].Count - 1)
                {
                    // New row = highest + lowest - old row, so rows 4 to 7 map 4 to 7 and 5 to 6.
                    // A parity change flips StaggeredOffset; floating and countdown blockers keep
                    // their rows.
                    int invertedHighestRow = highestInColumnRow - lowestSegmentRow;
                    for (int rowSetToModify = startingColumnIndex; rowSetToModify < this.Columns[columnToFlip].Count; rowSetToModify++)
                    {
                        IBlock block = this.Columns[columnToFlip][rowSetToModify];

                        if (block.IsActive && block.IsAlive && !block.BlockType.IsFloatingBlocker() && block.BlockType != BlockType.FloatingBlockerCountdown)
                        {
                            int oldBlockRow = block.Row;
                            block.Row = (invertedHighestRow - block.Row) + 2 * lowestSegmentRow;

                            if (oldBlockRow % 2 != block.Row % 2)
                            {
                                block.StaggeredOffset = !block.StaggeredOffset;
                            }

                            if (!runLean)
                            {
                                block.ActualizeRowPositionWhenTripletRemoved = true;
                                block.OnModifierSwitchingRows(oldBlockRow, this.Columns[block.Column].Count, true);
                            }
                        }
                    }

                    // Then the list order is reversed to match by swapping index i with Count - 1
                    // + start - i, stopping at the middle: start 2 and Count 6 swap 2 with 5 and 3
                    // with 4. The return ends the method once the halves meet.
                    invertedHighestRow = this.Columns[columnToFlip].Count - 1 - startingColumnIndex;
                    for (int rowSetToModify = startingColumnIndex; rowSetToModify < this.Columns[columnToFlip].Count; rowSetToModify++)
                    {
                        int inverseRow = ((invertedHighestRow - rowSetToModify) + 2 * startingColumnIndex);
                        if (rowSetToModify >= inverseRow)
                        {
                            return;
                        }
                        IBlock tempBlock = this.Columns[columnToFlip][rowSetToModify];
                        this.Columns[columnToFlip][rowSetToModify] = this.Columns[columnToFlip][inverseRow];
                        this.Columns[columnToFlip][inverseRow] = tempBlock;
                    }
                }
            }
        }

        /// <summary>
        /// Moves pending pieces into the live list, last queued first. A column's current sprout
        /// preview and a Sprouts preview already live are skipped, since both were added earlier;
        /// every piece is still actualized, and the ship target is refreshed when one landed in the
        /// ship's column.
        /// </summary>
        private void AddPendingPieces()
        {
            bool addedToShipColumn = false;
            while (this.boardPiecesToAdd.Count > 0)
            {
                IBoardPiece boardPiece = boardPiecesToAdd[boardPiecesToAdd.Count - 1];
                boardPiecesToAdd.RemoveAt(boardPiecesToAdd.Count - 1);

                if (boardPiece.Column < 0 || this.sproutedBlocks[boardPiece.Column] != boardPiece)
                {
                    bool ignore = false;
                    if (boardPiece.PieceType == PieceType.Block && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) && ((IBlock)boardPiece).IsSproutPeek)
                    {
                        for (int i = 0; i < this.boardPieces.Count; i++)
                        {
                            if (this.boardPieces[i] == boardPiece)
                            {
                                ignore = true;
                            }
                        }
                    }

                    if (!ignore)
                    {
                        AddBoardPieceImmediate(boardPiece);
                    }
                }

                if (this.ship != null && boardPiece.Column == this.ship.Column)
                {
                    addedToShipColumn = true;
                }

                boardPiece.Actualize(ActualizationType.SelfBlockAdded);
                if (boardPiece.PieceType == PieceType.Block)
                {
                    this.Actualize(ActualizationType.AnyBlockAdded, boardPiece.Column, 0);
                }
            }

            if (addedToShipColumn && this.ship != null)
            {
                this.ship.RecalculateTargetedBlock();
            }
        }

        /// <summary>
        /// Lets one queued board row enter: dequeues up to NumberOfColumns entries into the pending
        /// list, pushes every pushable piece and marker one row toward the ship, raises RowAdded,
        /// and creates markers for row shifts, intervals or the first segment.
        /// </summary>
        private void AddRowInternal(ISimulation simulation)
        {
            float dividerRow = 0;
            int dividerRowInternalIndex = 0;
            bool isDividerRow = false;
            bool isFirstUnlockedBlockStaggerLocked = true;
            bool firstBlockIsStaggerLocked = false;
            bool isStaggerLockRow = false;
            bool staggerLockOffset = this.staggeredOffsetInitialForLattice;
            // One pass per column: notes whether the row holds a divider (its Y and Row anchor a
            // segment marker) or a row-shifting piece.
            for (int i = 0; i < this.NumberOfColumns; i++)
            {
                if (rowsToAdd.Count > 0)
                {
                    IBoardPiece boardPiece = rowsToAdd.Dequeue();
                    if (boardPiece != null)
                    {
                        boardPiecesToAdd.Add(boardPiece);

                        if (boardPiece.PieceType == PieceType.Block)
                        {
                            IBlock newBlock = (IBlock)boardPiece;
                            if (newBlock.IsPuzzleSegmentDivider)
                            {
                                dividerRow = newBlock.Y;
                                dividerRowInternalIndex = newBlock.Row;
                                isDividerRow = true;
                            }

                            if (newBlock.RowShiftingType == RowShiftingType.RowShiftingPiece)
                            {
                                isStaggerLockRow = true;
                            }

                            if (isFirstUnlockedBlockStaggerLocked)
                            {
                                isFirstUnlockedBlockStaggerLocked = false;
                                if (staggerLockOffset)
                                {
                                    firstBlockIsStaggerLocked = newBlock.StaggeredOffset;
                                }
                                else
                                {
                                    firstBlockIsStaggerLocked = !newBlock.StaggeredOffset;
                                }

                                if (newBlock.Column % 2 == 1)
                                {
                                    firstBlockIsStaggerLocked = !firstBlockIsStaggerLocked;
                                }
                            }
                        }
                    }
                }
            }

            // An empty queue ends the initial configuration and immediate mode.
            if (rowsToAdd.Count == 0)
            {
                this.HasPendingRowToAddForInitialConfiguration = false;
                this.addInitialBoardImmediately = false;
            }
            else
            {
                // Queued blocks are not pushed with the board, so those with Row below -1 move
                // down one here while the next row to enter stays at -1. Example: rows -2 to -6
                // left become -1 to -5 as the entered row goes from -1 to 0.
                foreach (IBoardPiece boardPiece in rowsToAdd)
                {
                    if (boardPiece != null && boardPiece.PieceType == PieceType.Block && boardPiece.Row < -1)
                    {
                        boardPiece.Row += 1;
                    }
                }

                if (dividerRowInternalIndex < -1)
                {
                    dividerRowInternalIndex++;
                }
            }

            if (!HasPendingRowToAddForInitialConfiguration && ship != null && !ship.ShipGuide.ShowGuide && timeToShowGuide <= 0)
            {
                timeToShowGuide = 0.2f;
            }

            // Every block is drawn one row higher, and Update slides it back over FallTime.
            this.globalYOffset -= 1;

            // A row holding a row-shifting piece gets a shift marker tagged with the current
            // divider count.
            if (isStaggerLockRow)
            {
                RowMarker rowMarkerForShift = new RowMarker(this.settings.BlockSettings, 0, -1, -1, NumberOfColumns > 5, this, false, SoundPlayer);
                rowMarkerForShift.IsRowShift = true;
                rowMarkerForShift.Segment = this.dividerRowsAdded;
                rowMarkerForShift.Opacity = 1.0f;
                markers.Add(rowMarkerForShift);
                markersToAdd.Add(rowMarkerForShift);
            }

            this.isAlmostFull = null;
            int maxRow = PushPiecesDown();

            if (maxRow > NumberOfRows)
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Board, "Blocks in row {0}", maxRow);
                Trace.Log(TraceLevel.Error, TraceComponent.Board, "Blocks in unexpected row");
            }

            rowTimer = settings.BoardSettings.TimeToAddRow;

            if (this.RowAdded != null)
            {
                // The argument is true when a pushed piece reached the ship's row, NumberOfRows -
                // 1.
                this.RowAdded(this, new RowAddedEventArgs(maxRow >= NumberOfRows - 1));
            }
            rowsAddedInternally++;
            if (isDividerRow)
            {
                dividerRowsAdded++;
            }

            // Interval markers come every tenth entered row, labelled rows times columns, e.g. 70
            // after 10 rows of 7; otherwise segment markers come only for the first entered row.
            if (settings.MatchModeSettings.ShowMarkerAfterInterval)
            {
                if (rowsAddedInternally % 10 == 0)
                {
                    RowMarker rowMarker = new RowMarker(settings.BlockSettings, rowsAddedInternally * NumberOfColumns, -1, -1,
                        NumberOfColumns > 5, this, false, this.SoundPlayer);
                    markers.Add(rowMarker);
                    markersToAdd.Add(rowMarker);
                }
            }
            else if (settings.MatchModeSettings.ShowMarkerBeforeSegments)
            {
                if (settings.MatchModeSettings.MatchLimitSetting.ScoreToWin == 0 || segmentsAdded < settings.MatchModeSettings.MatchLimitSetting.ScoreToWin)
                {
                    if (rowsAddedInternally == 1)
                    {
                        dividerRowInternalIndex++;
                        RowMarker rowMarker = new RowMarker(settings.BlockSettings, 1, dividerRowInternalIndex, dividerRow, NumberOfColumns > 5, this,
                            true, this.SoundPlayer);
                        markers.Add(rowMarker);
                        markersToAdd.Add(rowMarker);
                    }
                }
            }

            Actualize(ActualizationType.AnyBlockAdded);
        }

        /// <summary>
        /// Pushes pending, live and held pieces and every marker down one row, returning the
        /// largest Row a pushed piece reached (0 when none moved).
        /// </summary>
        private int PushPiecesDown()
        {
            int maxRow = 0;
            foreach (IBoardPiece boardPiece in boardPiecesToAdd)
            {
                PushPieceDown(boardPiece, ref maxRow);
            }
            foreach (IBoardPiece boardPiece in boardPieces)
            {
                PushPieceDown(boardPiece, ref maxRow);
            }
            foreach (RowMarker marker in markers)
            {
                marker.Row++;
            }

            foreach (var pair in this.boardPiecesToAddWhenASpecificBlockHasBeenShot)
            {
                PushPieceDown(pair.BoardPiece, ref maxRow);
            }

            return maxRow;
        }

        /// <summary>
        /// Only active pushable pieces move. A floating blocker on row 12 or beyond stays put
        /// unless its column has more than 13 entries.
        /// </summary>
        private void PushPieceDown(IBoardPiece piece, ref int maxRow)
        {
            if (piece.CanPushDown && piece.IsActive)
            {
                IBlock block = piece as IBlock;
                if (block == null || !block.BlockType.IsFloatingBlocker() || piece.Row < 12 || this.Columns[piece.Column].Count > 13)
                {
                    if (block != null)
                    {
                        block.MoveDown();
                    }
                    piece.Row += 1;
                    maxRow = Math.Max(maxRow, piece.Row);
                }
            }
        }

        /// <summary>
        /// Parity p is (shots + offset) % 2: even floating blockers are pass-through when p is 1,
        /// odd ones when p is 0, so the two kinds alternate. Example: 4 shots with offset 1 make
        /// even blockers pass-through and odd ones solid.
        /// </summary>
        private void SetEvenOddBlockStates(List<BoardAlteration> alterations)
        {
            for (int i = 0; i < this.FloatingBlockers.Length; i++)
            {
                if (this.FloatingBlockers[i] != null)
                {
                    if (this.FloatingBlockers[i].BlockType == BlockType.FloatingBlockerEven)
                    {
                        bool newBlockState = !((this.numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 0);
                        if (this.FloatingBlockers[i].IsPassThrough != newBlockState)
                        {
                            this.FloatingBlockers[i].IsPassThrough = newBlockState;
                            if (alterations != null)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, i, -1, this.FloatingBlockers[i]));
                            }
                        }
                    }
                    else if (this.FloatingBlockers[i].BlockType == BlockType.FloatingBlockerOdd)
                    {
                        bool newBlockState = (this.numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 0;
                        if (this.FloatingBlockers[i].IsPassThrough != newBlockState)
                        {
                            this.FloatingBlockers[i].IsPassThrough = newBlockState;
                            if (alterations != null)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, i, -1, this.FloatingBlockers[i]));
                            }
                        }
                    }
                }
            }

            // Stagger lock is assigned outright here, not narrowed: (StaggeredOffset == (p is 0))
            // == staggeredOffsetInitial, skipping the locked color.
            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                if (alterations == null)
                {
                    for (int j = 0; j < this.Columns.Length; j++)
                    {
                        for (int k = 0; k < this.Columns[j].Count; k++)
                        {
                            if (this.Columns[j][k].PieceType == PieceType.Block && this.Columns[j][k].BlockType.IsSmashable() && this.Columns[j][k].BlockType != this.previousRepeatedColorLockColor)
                            {
                                this.Columns[j][k].CanBeDestroyed = this.Columns[j][k].StaggeredOffset == ((this.numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 0) == this.staggeredOffsetInitial;
                            }
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < this.Columns.Length; j++)
                    {
                        for (int k = 0; k < this.Columns[j].Count; k++)
                        {
                            if (this.Columns[j][k].PieceType == PieceType.Block && this.Columns[j][k].BlockType.IsSmashable() && this.Columns[j][k].BlockType != this.previousRepeatedColorLockColor)
                            {
                                bool newBlockState = (this.Columns[j][k].StaggeredOffset == ((this.numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 0) == this.staggeredOffsetInitial);
                                if (newBlockState != this.Columns[j][k].CanBeDestroyed)
                                {
                                    
                                    this.Columns[j][k].CanBeDestroyed = newBlockState;
                                    alterations.Add(new BoardAlteration(AlterationType.ToggleBlockCanBeDestroyedState, j, k, this.Columns[j][k]));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Countdown blockers at zero or below are not added; every other piece is.
        /// </summary>
        private bool ShouldBoardPieceBeAddedFromPendingToQueued(IBoardPiece boardPiece)
        {
            if (boardPiece.PieceType != PieceType.Block)
            {
                return true;
            }

            IBlock block = boardPiece as IBlock;
            if (block.BlockType == BlockType.FloatingBlockerCountdown && block.CountdownBlockerNumber <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores on each ShotBlocker how many other columns hold a non-blocker on the same Row,
        /// each column counted at most once: on seven columns with four such neighbours the value
        /// is 4.
        /// </summary>
        private void SetShotBlockerHorzontalNeighborCounts()
        {
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = 0; j < this.Columns[i].Count; j++)
                {
                    if (this.Columns[i][j].BlockType == BlockType.ShotBlocker)
                    {
                        this.Columns[i][j].NumberOfOtherBlocksInRowForShotBlocker = GetCountOfOtherNonShotBlockerBlocksInRow(this.Columns[i][j]);
                    }
                }
            }
        }

        private int GetCountOfOtherNonShotBlockerBlocksInRow(IBlock block)
        {
            int count = 0;
            for (int i = 0; i < this.Columns.Length; i++)
            {
                if (block.Column != i)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if (this.Columns[i][j].Row == block.Row && !this.Columns[i][j].BlockType.IsBlocker())
                        {
                            count++;
                            break;
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Depth-first trial of shooting blocks of one color. In each allowed column it takes the
        /// bottom-most non-pass-through block and gives up on the column if that block is locked. A
        /// matching block ends the search when it is the last one needed; otherwise it is removed
        /// in lean mode with undo records, the search recurses needing one fewer, and
        /// ReverseBoardAlterations restores the board before returning or trying the next column.
        /// </summary>
        private bool RecursiveSearchForBlocks(
            BlockType blockType,
            int specificColumn,
            PatternMatch patternMatch,
            int blocksToRemove,
            int recursiveDepth,
            bool isDoubleShotSecondShot)
        {
            // One undo list is shared by every column tried; ReverseBoardAlterations empties it
            // after each trial.
            List<BoardAlteration> alterations = new List<BoardAlteration>();
            for (int i = 0; i < NumberOfColumns; i++)
            {
                if (specificColumn < 0 || specificColumn == i)
                {
                    IBlock firstNonPassThroughBlock = null;
                    for (int j = this.Columns[i].Count - 1; j >= 0; j--)
                    {
                        if (!Columns[i][j].IsPassThrough)
                        {
                            if (!Columns[i][j].CanBeDestroyed)
                            {
                                break;
                            }

                            firstNonPassThroughBlock = Columns[i][j];
                            break;
                        }
                    }

                    if (firstNonPassThroughBlock == null)
                    {
                        if (isDoubleShotSecondShot)
                        {
                            // A restricted double-shot step with no usable block in its column
                            // widens to every column at the next depth and returns that answer
                            // directly.
                            return RecursiveSearchForBlocks(blockType, -1, patternMatch, blocksToRemove, recursiveDepth + 1, false);
                        }
                        continue;
                    }
                    else if (BlockTypeCollisionMaskHelper.CollidesWith(firstNonPassThroughBlock.BlockTypeCollisionMask, blockType))
                    {
                        // One block left to find and this one matches, so the triplet can finish
                        // without simulating further.
                        if (blocksToRemove <= 1)
                        {
                            return true;
                        }

                        BlockType? previousColor = null;
                        int placeholder = 0;
                        IBlock removedBlock = null;
                        this.OnRemovingFromColumn(true, null, i, ref patternMatch, ref previousColor, ref placeholder, alterations, ref removedBlock);

                        // With DoubleShot, steps at even depths restrict the next step to the same
                        // column: depth 0 in column 4 makes depth 1 search only column 4.
                        bool shouldDoNextRecursiveSetAsDoubleShotSecondShot = 
                            (recursiveDepth % 2 == 0 && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot));
                        int specificColumnForNextRecursiveSet = shouldDoNextRecursiveSetAsDoubleShotSecondShot ? i : -1;
                        if (RecursiveSearchForBlocks(blockType, specificColumnForNextRecursiveSet, patternMatch, blocksToRemove - 1, recursiveDepth + 1, shouldDoNextRecursiveSetAsDoubleShotSecondShot))
                        {
                            this.ReverseBoardAlterations(patternMatch, alterations);
                            return true;
                        }

                        this.ReverseBoardAlterations(patternMatch, alterations);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// In puzzle mode, limits what non-bonus wildcards in one segment may stand for: a color
        /// stays allowed while its count, pattern and segment together, is not a multiple of the
        /// scalar (3, or 2 with Sprouts). Bounds are column 0's list indices: after its last
        /// divider when considerBottomSegment, otherwise before its first divider.
        /// </summary>
        private void TrySetWildcardSpecficColorStates(PatternMatch pattern, List<BoardAlteration> alterations, bool considerBottomSegment)
        {
            if (!this.IsInPuzzleMode)
            {
                return;
            }

            int bottomRowIndex = 0;
            int maxTopRowIndex = 100;
            if (considerBottomSegment)
            {
                for (int i = this.Columns[0].Count - 1; i >= 0; i--)
                {
                    if (this.Columns[0][i].IsPuzzleSegmentDivider)
                    {
                        bottomRowIndex = i + 1;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.Columns[0].Count; i++)
                {
                    if (this.Columns[0][i].IsPuzzleSegmentDivider)
                    {
                        maxTopRowIndex = i;
                        break;
                    }
                }
            }
            bool hasUnlockedWildcardsInRow = false;
            for (int i = 0; i < this.Columns.Length && !hasUnlockedWildcardsInRow; i++)
            {
                for (int j = bottomRowIndex; j < Math.Min(maxTopRowIndex, this.Columns[i].Count); j++)
                {
                    if (this.Columns[i][j].BlockType == BlockType.Wildcard && !this.Columns[i][j].IsBonusBlock)
                    {
                        hasUnlockedWildcardsInRow = true;
                        break;
                    }
                }
            }
            if (!hasUnlockedWildcardsInRow)
            {
                return;
            }

            for (int i = 0; i < this.tempBlockTypeCountArray.Length; i++)
            {
                this.tempBlockTypeCountArray[i] = 0;
            }

            // Counts accumulate: pattern blocks first, and the segment's blocks are later added
            // onto the same array.
            bool addMultipleAsTruthType = false;
            foreach (IBlock block in pattern.Pattern)
            {
                if (block.BlockType.IsSmashable())
                {
                    tempBlockTypeCountArray[(int)block.BlockType]++;
                    if (block.BlockType == BlockType.Wildcard && !block.IsBonusBlock)
                    {
                        addMultipleAsTruthType = true;
                    }
                }
            }

            // With Sprouts, the pattern's standard color is also credited once, or once per
            // pattern block when the pattern holds a non-bonus wildcard.
            int scalar = 3;
            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
            {
                scalar = 2;
                if (pattern.Color != null && pattern.Color.Value.IsStandardColor())
                {
                    if (addMultipleAsTruthType)
                    {
                        this.tempBlockTypeCountArray[(int)pattern.Color.Value] += pattern.Pattern.Count;
                    }
                    else
                    {
                        this.tempBlockTypeCountArray[(int)pattern.Color.Value]++;
                    }
                }
            }

            // Set when Sprouts is on and the pattern starts with a non-bonus wildcard not followed
            // by another one.
            bool sproutAndHardPuzzle = this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) &&
             pattern.Pattern.Count > 0 && 
             pattern.Pattern[0].BlockType == BlockType.Wildcard && 
             !pattern.Pattern[0].IsBonusBlock && 
             (pattern.Pattern.Count == 1 || pattern.Pattern[1].BlockType != BlockType.Wildcard || pattern.Pattern[1].IsBonusBlock);

            if (pattern.Color != null && (pattern.Color.Value.IsStandardColor() || sproutAndHardPuzzle))
            {
                // With a non-bonus wildcard in the pattern, the pattern's color is left out of the
                // mask unless the case above applies. Example: red counted 4 and blue 3 with
                // scalar 3 allow red only, provided red is not the pattern color.
                if (addMultipleAsTruthType)
                {
                    byte wildcardMaskToUse = 0;
                    SetTempBlockTypeCountArrayFromColumns(bottomRowIndex, maxTopRowIndex);
                    for (int i = 0; i < 6; i++)
                    {
                        if (tempBlockTypeCountArray[i] > 0 && tempBlockTypeCountArray[i] % scalar != 0)
                        {
                            if (i != (int)pattern.Color.Value || sproutAndHardPuzzle)
                            {
                                wildcardMaskToUse |= (byte)(1 << i);
                            }
                        }
                    }
                    SetAllRemainingWildcardsToSpecificMask(wildcardMaskToUse, bottomRowIndex, maxTopRowIndex, alterations);
                    return;
                }
            }

            // A pattern colored Wildcard sets every non-bonus wildcard with a nonzero mask to 0.
            if (pattern.Color != null && pattern.Color.Value == BlockType.Wildcard)
            {
                for (int i = 0; i < this.Columns.Length; i++)
                {
                    for (int j = bottomRowIndex; j < Math.Min(maxTopRowIndex, this.Columns[i].Count); j++)
                    {
                        if (this.Columns[i][j].BlockType == BlockType.Wildcard && !this.Columns[i][j].IsBonusBlock && this.Columns[i][j].BlockTypeCollisionMask != 0)
                        {
                            if (alterations != null)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.WildcardBlockTypeMaskChanged, this.Columns[i][j].BlockTypeCollisionMask, j, this.Columns[i][j]));
                            }
                            this.Columns[i][j].BlockTypeCollisionMask = 0;
                        }
                    }
                }
                return;
            }

            SetTempBlockTypeCountArrayFromColumns(bottomRowIndex, maxTopRowIndex);

            // Otherwise bit i is set for each of the first six type indices whose count is nonzero
            // and not a multiple of the scalar: 4 with scalar 3 sets it, 3 does not.
            byte wildcardMask = 0;
            for (int i = 0; i < 6; i++)
            {
                if (tempBlockTypeCountArray[i] > 0 && tempBlockTypeCountArray[i] % scalar != 0)
                {
                    wildcardMask |= (byte)(1 << i);
                }
            }

            SetAllRemainingWildcardsToSpecificMask(wildcardMask, bottomRowIndex, maxTopRowIndex, alterations);
        }

        /// <summary>
        /// Adds, without resetting first, the smashable entries between the two indices of every
        /// column.
        /// </summary>
        private void SetTempBlockTypeCountArrayFromColumns(int bottomRowIndex, int maxTopRowIndex)
        {
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = bottomRowIndex; j < Math.Min(maxTopRowIndex, this.Columns[i].Count); j++)
                {
                    if (this.Columns[i][j].BlockType.IsSmashable())
                    {
                        tempBlockTypeCountArray[(int)this.Columns[i][j].BlockType]++;
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the row queue so each floating blocker sits directly before the next block that
        /// follows it in its column. A blocker is lifted out of its slot, carried down the queue
        /// past empty cells, and dropped one row before that block; a blocker with no later block
        /// leaves the queue.
        /// </summary>
        private void MoveFloatingBlockersUpInBoardSet()
        {
            List<IBoardPiece> nextRowBoardSet = new List<IBoardPiece>();
            while (this.rowsToAdd.Count > 0)
            {
                nextRowBoardSet.Add(this.rowsToAdd.Dequeue());
            }

            IBlock[] floatingBlockersToCheck = new IBlock[7];
            for (int i = 0; i < nextRowBoardSet.Count; i++)
            {
                if (nextRowBoardSet[i] != null && nextRowBoardSet[i].PieceType == PieceType.Block)
                {
                    int column = i % NumberOfColumns;
                    IBlock block = nextRowBoardSet[i] as IBlock;
                    if (block.BlockType.IsFloatingBlocker())
                    {
                        floatingBlockersToCheck[column] = block;
                        nextRowBoardSet[i] = null;
                    }
                    else if (floatingBlockersToCheck[column] != null)
                    {
                        int floatingBlockerRow = i - NumberOfColumns;
                        nextRowBoardSet[floatingBlockerRow] = floatingBlockersToCheck[column];
                        floatingBlockersToCheck[column] = null;
                    }
                }
            }

            for (int i = 0; i < nextRowBoardSet.Count; i++)
            {
                this.rowsToAdd.Enqueue(nextRowBoardSet[i]);
            }
        }

        /// <summary>
        /// Applies the mask to non-bonus wildcards in the index range, storing the old mask in the
        /// Column field so undo can restore it.
        /// </summary>
        private void SetAllRemainingWildcardsToSpecificMask(byte blockTypeMask, int bottomRowIndex, int maxTopRowIndex, List<BoardAlteration> alterations)
        {
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = bottomRowIndex; j < Math.Min(maxTopRowIndex, this.Columns[i].Count); j++)
                {
                    if (this.Columns[i][j].BlockType == BlockType.Wildcard && !this.Columns[i][j].IsBonusBlock && blockTypeMask != this.Columns[i][j].BlockTypeCollisionMask)
                    {
                        if (alterations != null)
                        {
                            alterations.Add(new BoardAlteration(AlterationType.WildcardBlockTypeMaskChanged, this.Columns[i][j].BlockTypeCollisionMask, j, this.Columns[i][j]));
                        }
                        this.Columns[i][j].BlockTypeCollisionMask = blockTypeMask;
                    }
                }
            }
        }

        /// <summary>
        /// Row of the highest column top, or 0 when no top has a negative Row; callers place new
        /// rows one above it. Example: tops on 2 and -3 give -3.
        /// </summary>
        private int GetTopRow()
        {
            int minRow = 0;
            for (int i = 0; i < this.Columns.Length; i++)
            {
                if (this.Columns[i].Count > 0)
                {
                    minRow = Math.Min(this.Columns[i][0].Row, minRow);
                }
            }
            return minRow;
        }

        /// <summary>
        /// Maps segments 2 to 12 to one modifier each, turns every other modifier off and enables
        /// that one; any other number, 0 and 1 included, enables None and returns None. Segment 3
        /// also adds a floating blocker in column 2 on the largest Row of any live divider, which
        /// segment 4 destroys; segments 6 and 8 unlock all blocks.
        /// </summary>
        private ConfigurationModifier UpdateConfigurationModifierForTwelvePieceInfinipuzzleSegment(
            ConfigurationModifierSettings configurationModifierSettings,
            int currentSegmentNumber)
        {
            ConfigurationModifier newConfigurationModifier = ConfigurationModifier.None;
            int lowestBoardTopRow;
            switch (currentSegmentNumber)
            {
                case 2:
                    newConfigurationModifier = ConfigurationModifier.ShotBlockers;
                    break;
                case 3:
                    newConfigurationModifier = ConfigurationModifier.FloatingBlockers;
                    lowestBoardTopRow = 0;
                    foreach (IBoardPiece boardPiece in this.Pieces)
                    {
                        if (boardPiece.PieceType == PieceType.Block && boardPiece.Row > lowestBoardTopRow && boardPiece.IsActive && boardPiece.IsAlive)
                        {
                            IBlock block = boardPiece as IBlock;
                            if (block.IsPuzzleSegmentDivider)
                            {
                                lowestBoardTopRow = boardPiece.Row;
                            }
                        }
                    }
                    FloatingBlockers[2] = PoolManager.GetNewBlock(settings, this.profile.Profile, 2, lowestBoardTopRow, this, ParticleContainer, BlockType.FloatingBlockerEven,
                       false, false, true, IsThumbnail, false);
                    boardPiecesToAdd.Add(FloatingBlockers[2]);

                    break;
                case 4:
                    newConfigurationModifier = ConfigurationModifier.Wildcards;
                    this.FloatingBlockers[2].Destroy(false);
                    this.FloatingBlockers[2] = null;
                    break;
                case 5:
                    newConfigurationModifier = ConfigurationModifier.RepeatedColorLock;
                    break;
                case 6:
                    newConfigurationModifier = ConfigurationModifier.Sprouts;
                    UnlockAllBlocks(null, BlockType.ShotBlocker);
                    break;
                case 7:
                    newConfigurationModifier = ConfigurationModifier.StaggeredBlockLock;
                    break;
                case 8:
                    newConfigurationModifier = ConfigurationModifier.RowShift;
                    UnlockAllBlocks(null, BlockType.ShotBlocker);
                    break;
                case 9:
                    newConfigurationModifier = ConfigurationModifier.DoubleShot;
                    break;
                case 10:
                    newConfigurationModifier = ConfigurationModifier.ColumnFlip;
                    break;
                case 11:
                    newConfigurationModifier = ConfigurationModifier.SecondShotPassThrough;
                    break;
                case 12:
                    newConfigurationModifier = ConfigurationModifier.NoRepeatedColumns3;
                    break;
            }
            configurationModifierSettings.TurnOffAllModifiersAndProps();
            configurationModifierSettings.SetModifier(newConfigurationModifier, ConfigurationModifierAvailability.Enabled);

            return newConfigurationModifier;
        }

        /// <summary>
        /// Places a column's floating blocker one row below its lowest block: a lowest non-floating
        /// entry on row 6 puts the blocker on row 7. With RowShift, row-shifting and unshifted
        /// pieces in all columns also count. With no blocks the blocker flies off and is cleared,
        /// except in infinite puzzle and tug-of-war modes.
        /// </summary>
        private void MoveFloatingBlockersIn(int columnIndex)
        {
            int newRow = 0;
            bool mayNeedToMoveIn = false;

            if (!this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                for (int i = 0; i < this.Columns[columnIndex].Count; i++)
                {
                    if (this.Columns[columnIndex][i] != null && !this.Columns[columnIndex][i].BlockType.IsFloatingBlocker())
                    {
                        mayNeedToMoveIn = true;
                        newRow = Math.Max(newRow, this.Columns[columnIndex][i].Row);
                    }
                }
            }
            else
            {
                int maxRowShiftingPieceRow = -1;
                int lowestRowShiftingPieceRow = Int32.MaxValue;
                for (int j = 0; j < this.NumberOfColumns; j++)
                {
                    for (int i = 0; i < this.Columns[j].Count; i++)
                    {
                        if (this.Columns[j][i] != null && !this.Columns[j][i].BlockType.IsFloatingBlocker())
                        {
                            if (j == columnIndex)
                            {
                                mayNeedToMoveIn = true;
                                newRow = Math.Max(newRow, this.Columns[j][i].Row);
                            }

                            if (this.Columns[j][i].RowShiftingType == RowShiftingType.RowShiftingPiece)
                            {
                                mayNeedToMoveIn = true;
                                maxRowShiftingPieceRow = Math.Max(maxRowShiftingPieceRow, this.Columns[j][i].Row);
                            }
                            else if (this.Columns[j][i].RowShiftingType == RowShiftingType.None)
                            {
                                lowestRowShiftingPieceRow = Math.Min(lowestRowShiftingPieceRow, this.Columns[j][i].Row - 1);
                            }
                        }
                    }
                }

                newRow = Math.Max(newRow, maxRowShiftingPieceRow);
                if (lowestRowShiftingPieceRow < Int32.MaxValue)
                {
                    newRow = Math.Max(newRow, lowestRowShiftingPieceRow);
                }
            }
            
            if (mayNeedToMoveIn)
            {
                int oldRow = FloatingBlockers[columnIndex].Row;
                int rowToPlaceAt = newRow + 1;
                if (oldRow != rowToPlaceAt)
                {
                    FloatingBlockers[columnIndex].Row = rowToPlaceAt;
                    FloatingBlockers[columnIndex].OnModifierSwitchingRows(oldRow, this.Columns[columnIndex].Count, false);
                }
            }
            else if (settings.MatchModeSettings.ModeType != ModeType.InfinitePuzzle &&
                settings.MatchModeSettings.ModeType != ModeType.InfinitePuzzleStory &&
                settings.MatchModeSettings.ModeType != ModeType.TugOfWar)
            {
                this.FloatingBlockers[columnIndex].Fly();
                this.FloatingBlockers[columnIndex].Actualize(ActualizationType.TotalRefresh);
                this.FloatingBlockers[columnIndex] = null;
            }
        }

        /// <summary>
        /// Row just below the column's floating blocker if it has one, otherwise one past the
        /// column's lowest entry; with RowShift, row-shifting and unshifted pieces in all columns
        /// can push it lower.
        /// </summary>
        private int GetRowForCountdownBlocker(int columnIndex)
        {
            int newRow = 0;

            if (!this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                if (this.FloatingBlockers[columnIndex] != null)
                {
                    newRow = this.FloatingBlockers[columnIndex].Row + 1;
                }
                else
                {
                    for (int i = 0; i < this.Columns[columnIndex].Count; i++)
                    {
                        if (this.Columns[columnIndex][i] != null)
                        {
                            newRow = Math.Max(newRow, this.Columns[columnIndex][i].Row + 1);
                        }
                    }
                }
            }
            else
            {
                if (this.FloatingBlockers[columnIndex] != null)
                {
                    newRow = this.FloatingBlockers[columnIndex].Row + 1;
                }
                else
                {
                    int maxRowShiftingPieceRow = -1;
                    int lowestRowShiftingPieceRow = Int32.MaxValue;
                    for (int j = 0; j < this.NumberOfColumns; j++)
                    {
                        for (int i = 0; i < this.Columns[j].Count; i++)
                        {
                            if (this.Columns[j][i] != null && !this.Columns[j][i].BlockType.IsFloatingBlocker())
                            {
                                if (j == columnIndex)
                                {
                                    newRow = Math.Max(newRow, this.Columns[j][i].Row + 1);
                                }

                                if (this.Columns[j][i].RowShiftingType == RowShiftingType.RowShiftingPiece)
                                {
                                    maxRowShiftingPieceRow = Math.Max(maxRowShiftingPieceRow, this.Columns[j][i].Row + 1);
                                }
                                else if (this.Columns[j][i].RowShiftingType == RowShiftingType.None)
                                {
                                    lowestRowShiftingPieceRow = Math.Min(lowestRowShiftingPieceRow, this.Columns[j][i].Row);
                                }
                            }
                        }
                    }

                    newRow = Math.Max(newRow, maxRowShiftingPieceRow);
                    if (lowestRowShiftingPieceRow < Int32.MaxValue)
                    {
                        newRow = Math.Max(newRow, lowestRowShiftingPieceRow);
                    }
                }
            }

            return newRow;
        }

        /// <summary>
        /// Orders pieces by ascending Id for RemovePendingPieces.
        /// </summary>
        private class IdComparer : IComparer<IBoardPiece>
        {
            public int Compare(IBoardPiece x, IBoardPiece y)
            {
                return x.Id - y.Id;
            }
        }
    }
}
