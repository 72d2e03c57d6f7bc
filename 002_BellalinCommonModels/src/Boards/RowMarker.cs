/*
 * Drives a board row marker that acts as a plain marker, a lattice guide that slides sideways as
 * blocks are removed, or a row-shift guide. Row is the marker's target, and Update moves Y toward
 * it and fades the marker by several board-driven rules. For lattices, Update also animates the
 * lateral slide queued by CurrentShot changes or PlayerRemovedBlock. Each fade rule reads
 * board.Columns again on every frame, so the marker depends on the live board it was built with.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Boards
{
    public sealed class RowMarker : ISpatial
    {
        private readonly BlockSettings settings;
        private readonly IBoard board;
        private readonly bool shouldRemoveWhenBlockAboveIsCleared;

        private bool isLattice;
        /// <summary>
        /// Starts at -1 so the first real shot number registers as a change.
        /// </summary>
        private int currentShot = -1;
        /// <summary>
        /// Lateral distance still to slide; null means the lattice is at rest. Each queued step
        /// adds 1, and the slide uses it up.
        /// </summary>
        private float? distanceToTravel;
        /// <summary>
        /// Starts at zero, so a slide from rest first has to build speed before X moves noticeably.
        /// </summary>
        private float xVelocity;
        private ISoundPlayer soundPlayer;

        public RowMarker(BlockSettings settings, int demarkedRow, int startingRow, float startingY, bool isMarathon, IBoard board, bool shouldRemoveWhenBlockAboveIsCleared, ISoundPlayer soundPlayer)
        {
            this.settings = settings;
            this.DemarkedRow = demarkedRow;
            this.IsMarathon = isMarathon;

            this.Row = startingRow;
            // Marathon markers start at column 3 and others at column 2, and X starts equal to
            // that column.
            this.Column = isMarathon ? 3 : 2;
            this.X = this.Column;
            this.Y = startingY;
            this.Z = -0.1f;
            this.Opacity = 0.33f;

            this.board = board;

            this.currentShot = -1;
            this.shouldRemoveWhenBlockAboveIsCleared = shouldRemoveWhenBlockAboveIsCleared;
            this.soundPlayer = soundPlayer;
        }

        public int DemarkedRow { get; private set; }

        public bool IsMarathon { get; private set; }

        public int Column { get; set; }

        public int Row { get; set; }

        public float X { get; set; }

        public float Y { get; set; }

        public float Z { get; set; }

        public float ZOffset { get; set; }

        public float YOffset { get; set; }

        public float XRotation { get; set; }

        public float YRotation { get; set; }

        public float ZRotation { get; set; }

        public float Opacity { get; set; }

        // applies to lattice guides only
        public bool IsStaggered{get; set;}

        /// <summary>
        /// Turning lattice on makes the marker opaque, raises it to Z 1 and parks it at column 0.
        /// Because Column was just set to 0, a staggered lattice then always moves on to column -2,
        /// so IsStaggered must be set before IsLattice for the offset to apply.
        /// </summary>
        public bool IsLattice
        {
            get { return this.isLattice; }
            set
            {
                this.isLattice = value;
                if (this.IsLattice)
                {
                    this.Opacity = 1.0f;
                    this.Z = 1.0f;
                    this.X = 0.0f;
                    this.Column = 0;

                    if (this.IsStaggered && this.Column >= 0)
                    {
                        this.Column -= 2;
                        this.X -= 2f;
                    }
                }
            }
        }

        public bool IsRowShift { get; set; }

        public float ShiftingSpeed { get; set; }

        /// <summary>
        /// True when the marker is at or below Y 0, or when the column-0 block at index Row-1, just
        /// under the marker's row, is a puzzle segment divider.
        /// </summary>
        public bool IsLastLattice
        {
            get
            {
                if (this.Y <= 0f)
                {
                    return true;
                }

                bool rVal = false;
                if (this.board.Columns.Length > 0 && this.board.Columns[0].Count >= this.Row && this.board.Columns[0][this.Row - 1] != null && this.board.Columns[0][this.Row - 1].IsPuzzleSegmentDivider == true)
                {
                    rVal = true;
                }
                return rVal;
            }
        }

        public Int32 Segment{get; set;}

        public bool IsSimulationPlaying { get; set; }


        /// <summary>
        /// For a lattice in the board's current segment, each change of shot number queues a
        /// one-column slide to the right.
        /// </summary>
        public int CurrentShot
        {
            get { return this.currentShot; }
            set
            {
                // only register one shot per marker
                if (this.currentShot != value)
                {
                    this.currentShot = value;
                    
                    // lattices are translucent and still interactable, but should not count for shot#
                    if (this.IsLattice && this.board.CurrentSegment == this.Segment)
                    {
                        this.Column += 1;
                        this.distanceToTravel = (this.distanceToTravel ?? 0) + 1;
                    }
                }
            }
        }

        public void Update(float elapsedTime)
        {
            // fall down if not in position
            if (this.Row > this.Y && this.IsSimulationPlaying)
            {
                // Y rises toward Row at 1/FallTime rows per second and is clamped so it never
                // passes Row. Example: FallTime 0.25 gives 4 rows/s, so a 0.05 s frame moves 0.2,
                // or only 0.1 if just 0.1 remains.
                var blocksPerSecond = 1 / this.settings.FallTime;
                var distanceToMove = blocksPerSecond * elapsedTime;

                // when close to the target destination, slow down so overshooting is avoided
                var distanceToTravel = this.Row - this.Y;
                if (distanceToTravel < distanceToMove)
                {
                    distanceToMove = distanceToTravel;
                }

                this.Y += distanceToMove;
            }

            if (this.Y > 10 && !this.IsLattice && !this.IsRowShift)
            {
                // Above Y 10 a plain marker fades linearly with opacity 0.5·(11−Y), so Y 10.5
                // gives 0.25 and Y 11 gives 0.
                var distanceOffscreen = 11 - this.Y;
                var normalizedOpacity = distanceOffscreen / 1f;
                this.Opacity = 0.5f * normalizedOpacity;
            }

            // hide when the tower is complete, delayed until the block has actually landed in its grid position
            if (this.shouldRemoveWhenBlockAboveIsCleared)
            {
                // Block row Row-1 counts as cleared when any column has no more than Row-1 blocks,
                // and the marker then fades at 1 opacity unit per second.
                bool liquidate = false;
                var blockRow = this.Row - 1;
                for (int col = 0; col < this.board.Columns.Length; col++)
                {
                    if (this.board.Columns[col].Count <= blockRow)
                    {
                        liquidate = true;
                        break;
                    }
                }
                if (liquidate)
                {
                    this.Opacity = Math.Max(0, this.Opacity - elapsedTime);
                }
            }

            // perform scroll
            if (this.IsLattice)
            {
                if (this.distanceToTravel.HasValue)
                {
                    // move laterally
                    var distance = elapsedTime * this.xVelocity;
                    // While the slide continues, speed grows by 20 units/s each second up to 50.
                    this.X += distance;
                    this.distanceToTravel -= distance;

                    // snap into position once within a threshold
                    bool areRowsStaggered = false;
                    // Once the remaining distance is used up, X snaps to Column, which also
                    // removes any overshoot from the last step, and the slide ends.
                    if (this.distanceToTravel <= 0 && this.distanceToTravel != null)
                    {
                        this.X = this.Column;
                        this.distanceToTravel = null;
                        this.xVelocity = 0;
                    }
                    else
                    {
                        // accelerate over time
                        this.xVelocity += (20f * elapsedTime);

                        // limit to max speed
                        if (this.xVelocity > 50)
                        {
                            this.xVelocity = 50;
                        }
                    }

                    // deal with off board remove
                    if (!areRowsStaggered)
                    {
                        // Wraps the lattice back two columns, keeping a staggered lattice's Column
                        // at 0 or below and a plain lattice's Column below 2, so the pattern
                        // repeats every two columns. X moves by the same 2, so the remaining slide
                        // is unchanged. Example: a plain lattice at column 1 gets a removal, goes
                        // to column 2, wraps to 0, and X goes from about 1 to about -1 and then
                        // slides to 0.
                        if (this.IsStaggered)
                        {
                            if (this.Column >= 1 )
                            {
                                this.Column -= 2;
                                this.X -= 2f;
                            }
                        }
                        else
                        {
                            if (this.Column >= 2)
                            {
                                this.Column -= 2;
                                this.X -= 2f;
                            }
                        }
                       
                    }
                }

                // fade out when all blocks here and above are cleared
                bool liquidate = true;
                // The lattice stays visible while any block has a Row at or beyond its own Row;
                // once none does, it fades at 2 units per second.
                for (int col = 0; col < this.board.Columns.Length; col++)
                {
                    for (int i = 0; i < this.board.Columns[col].Count; i++)
                    {
                        if (this.board.Columns[col][i] != null && this.board.Columns[col][i].Row >= this.Row)
                        {
                            liquidate = false;
                            break;
                        }
                    }
                }
                
                // liquidate
                if (liquidate)
                {
                    this.Opacity = Math.Max(0, this.Opacity - (elapsedTime * 2f));
                }
            }
            else if (this.IsRowShift)
            {
                // ShiftingSpeed is rebuilt each frame as the fastest RowShiftingSpeed among
                // row-shifting pieces on this row, or 0 if there are none. The guide survives
                // while such a piece is on its row, or while a non-shifting block that is not a
                // floating blocker sits on row Row+1. Otherwise it fades at 2 per second.
                bool liquidate = true;
                this.ShiftingSpeed = 0f;
                for (int col = 0; col < this.board.Columns.Length; col++)
                {
                    for (int i = 0; i < this.board.Columns[col].Count; i++)
                    {
                        if (this.board.Columns[col][i] != null && this.board.Columns[col][i].Row == this.Row)
                        {
                            if (this.board.Columns[col][i].RowShiftingType == RowShiftingType.RowShiftingPiece)
                            {
                                this.ShiftingSpeed = Math.Max(this.ShiftingSpeed, this.board.Columns[col][i].RowShiftingSpeed);
                                liquidate = false;
                            }
                        }
                        else if (this.board.Columns[col][i] != null && this.board.Columns[col][i].Row == this.Row + 1 &&
                            this.board.Columns[col][i].RowShiftingType == RowShiftingType.NotRowShifting
                                 && this.board.Columns[col][i].BlockType.IsFloatingBlocker() == false)
                        {
                            liquidate = false;
                        }
                    }
                }
                
                // liquidate
                if (liquidate)
                {
                    this.Opacity = Math.Max(0, this.Opacity - (elapsedTime * 2f));
                }
            }
        }


        /// <summary>
        /// Only lattices react. One more column is queued for the slide, a negative speed is reset
        /// to 0, and the lattice sound plays. Unlike CurrentShot, this does not check the segment.
        /// </summary>
        internal void PlayerRemovedBlock()
        {
            if (this.IsLattice) {
                this.Column += 1;
                this.distanceToTravel = (this.distanceToTravel ?? 0) + 1;
                if (this.xVelocity < 0)
                    this.xVelocity = 0;
                this.soundPlayer.Play(SoundEffect.LatticeMoved);
            }
        }
    }
}
