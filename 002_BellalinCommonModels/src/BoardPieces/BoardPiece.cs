/*
 * Abstract base for board pieces. It holds a grid cell (Column/Row), a float render position and
 * rotation, and life-cycle flags. Each construction or Reset takes a new Id from a static counter,
 * and Equals and GetHashCode use only that Id, so a reset piece no longer equals references taken
 * before the reset. Actualize copies Column into DisplayColumn and IsPassThrough into
 * RenderAsPassThrough, then commits the row when the actualization type allows it. Destroy and
 * OnRemoved flip the life flags and then hand off to subclass hooks. Board-wide queries go through
 * the IBoard given at construction.
 */
using Bellalin.Common.Models.Boards;

namespace Bellalin.Common.Models.BoardPieces
{
    public abstract class BoardPiece : IBoardPiece
    {
        /// <summary>
        /// Shared by all pieces, so Ids increase across every subclass. No synchronisation is
        /// applied.
        /// </summary>
        private static int idGenerator;

        protected BoardPiece(int column, int row, bool canPushDown, IBoard pieces, PieceType pieceType)
        {
            // Increments before assigning, so the first piece gets Id 1.
            this.Id = idGenerator = idGenerator + 1;
            this.PieceType = pieceType;
            this.X = column;
            this.Column = column;
            // DisplayColumn lags behind Column until Actualize syncs the two.
            this.DisplayColumn = column;
            this.Y = row;
            this.Row = row;
            this.previousRow = row;
            this.IsActive = true;
            this.IsAlive = true;
            this.CanPushDown = canPushDown;
            this.CanBeDestroyed = true;
            this.Opacity = 1.0f;
            this.Pieces = pieces;
            this.RenderAsPassThrough = false;
            this.IsScheduledToBeRemovedByMissile = false;
            this.ActualizeRowPositionWhenTripletRemoved = false;
            this.ActualizeRowPositionWhenAboveBlockRemoved = false;
        }
        public int Id { get; private set; }
        public PieceType PieceType { get; private set; }
        public int DisplayColumn { get; private set; }
        public int Column { get; set; }
        public int Row { get; set; }
        public float X { get; set; }
        public virtual float Y { get; set; }
        public float Z { get; set; }
        public float ZOffset { get; set; }
        public float YOffset { get; set; }
        public float XRotation { get; set; }
        public float YRotation { get; set; }
        public float ZRotation { get; set; }
        public bool IsActive { get; private set; }

        private bool isAlive;
        /// <summary>
        /// The setter writes only when the value changes, but the outcome is the same as a plain
        /// assignment.
        /// </summary>
        public bool IsAlive 
        { 
            get
            {
                return isAlive;
            }
            set
            {
                if(isAlive != value)
                {
                    isAlive = value;
                }
            }
        }

        public float Opacity { get; set; }
        public bool CanPushDown { get; private set; }
        public bool CanBeDestroyed { get; set; }
        public bool IsPassThrough { get; set; }
        /// <summary>
        /// Only Actualize in this class changes it, by copying IsPassThrough across.
        /// </summary>
        public bool RenderAsPassThrough { get; protected set; }
        public bool WillRenderAsPassThrough { get; set; }

        /// <summary>
        /// should match with board.Missiles.Contains
        /// </summary>
        public bool IsScheduledToBeRemovedByMissile { get; set; }

        public bool ActualizeRowPositionWhenTripletRemoved { get; set; }
        public bool ActualizeRowPositionWhenAboveBlockRemoved { get; set; }

        public bool IsThumbnail { get; set; }

        private int previousRow;

        /// <summary>
        /// Re-initialises a pooled piece. Unlike the constructor, it also zeroes Z, the offsets,
        /// the rotations, IsPassThrough and WillRenderAsPassThrough, and it draws a new Id.
        /// </summary>
        public void Reset(int column, int row, bool canPushDown, IBoard pieces, PieceType pieceType)
        {
            this.Id = idGenerator = idGenerator + 1;
            this.PieceType = pieceType;
            this.X = column;
            this.Column = column;
            this.DisplayColumn = column;
            this.Y = row;
            this.Row = row;
            this.previousRow = row;
            this.Z = 0f;
            this.ZOffset = 0f;
            this.YOffset = 0f;
            this.XRotation = 0f;
            this.YRotation = 0f;
            this.ZRotation = 0f;
            this.IsActive = true;
            this.IsAlive = true;
            this.CanPushDown = canPushDown;
            this.CanBeDestroyed = true;
            this.Opacity = 1.0f;
            this.Pieces = pieces;
            this.IsPassThrough = false;
            this.RenderAsPassThrough = false;
            this.WillRenderAsPassThrough = false;
            this.IsScheduledToBeRemovedByMissile = false;
            this.ActualizeRowPositionWhenTripletRemoved = false;
            this.ActualizeRowPositionWhenAboveBlockRemoved = false;
        }

        protected bool IsEdgePiece
        {
            get
            {
                // True for the first and the last column of the board.
                return this.Column == 0 || this.Column == this.Pieces.NumberOfColumns - 1;
            }
        }

        protected IBoard Pieces { get; set; }

        public void Update(float elapsedTime)
        {
            this.OnUpdate(elapsedTime);
        }

        /// <summary>
        /// Runs in two phases: it first syncs the display column and pass-through rendering, then,
        /// for only some types, commits the row.
        /// </summary>
        public virtual void Actualize(ActualizationType actualizationType)
        {
            if (actualizationType == ActualizationType.AnyBlockRemoved ||
               actualizationType == ActualizationType.SelfBlockRemoved ||
               actualizationType == ActualizationType.NonBlockMovement ||
               actualizationType == ActualizationType.TotalRefresh)
            {
                if (this.Column != this.DisplayColumn)
                {
                    // OnColumnChanged runs before DisplayColumn is updated, so an override sees
                    // the old display column as its first argument.
                    this.OnColumnChanged(DisplayColumn, Column);
                    this.DisplayColumn = this.Column;
                }

                if (this.RenderAsPassThrough != this.IsPassThrough)
                {
                    this.RenderAsPassThrough = this.IsPassThrough;
                    // A change in pass-through rendering can change what the ship targets, so the
                    // board recalculates its target.
                    this.RecalculateBoardsShipTarget();
                }
            }

            // Added, non-block-movement and total-refresh updates always commit the row.
            // TripletRemoved and AboveBlockRemoved commit it only when the matching flag is set.
            // Any other type, for example SelfBlockRemoved, returns here and leaves both flags
            // set.
            switch(actualizationType)
            {
                case ActualizationType.AnyBlockAdded:
                case ActualizationType.NonBlockMovement:
                case ActualizationType.TotalRefresh:
                    break;
                default:
                    if(!((actualizationType == ActualizationType.TripletRemoved && this.ActualizeRowPositionWhenTripletRemoved)
                        || (actualizationType == ActualizationType.AboveBlockRemoved && this.ActualizeRowPositionWhenAboveBlockRemoved)))
                    {
                        return;
                    }
                    break;
            }

            if (this.Row != this.previousRow)
            {
                this.previousRow = this.Row;
            }
            // Both flags last for one commit only and are cleared after it.
            this.ActualizeRowPositionWhenTripletRemoved = false;
            this.ActualizeRowPositionWhenAboveBlockRemoved = false;
        }

        /// <summary>
        /// By default a piece accepts every collision.
        /// </summary>
        public virtual bool OnCollision(IBoardPiece other)
        {
            return true;
        }

        public void Destroy(bool destroyedFromShot)
        {
            // IsActive is cleared first, so OnDestroyed overrides already see the piece as
            // inactive.
            this.IsActive = false;
            this.OnDestroyed(destroyedFromShot);
        }

        public void RecalculateBoardsShipTarget()
        {
            this.Pieces.RecalculateShipTarget();
        }

        public byte GetBoardsShipGuideColorMask(bool forDoubleShotSecondShotHighlight)
        {
            return this.Pieces.GetShipGuideColorMask(forDoubleShotSecondShotHighlight);
        }

        public void OnRemoved()
        {
            // IsAlive is cleared before GCFlush lets subclasses drop their references.
            this.IsAlive = false;
            this.GCFlush();
        }

        public virtual void GCFlush()
        {
        }

        public bool Equals (IBoardPiece other)
        {
            // Identity rests only on Id; null is never equal.
            return (other != null && this.Id == other.Id);
        }

        public override bool Equals (object obj)
        {
            IBoardPiece piece = obj as IBoardPiece;
            // Any object that is not an IBoardPiece becomes null here and so compares unequal.
            return Equals(piece);
        }

        public override int GetHashCode()
        {
            // Uses the same Id as Equals, so hashing stays consistent with equality.
            return this.Id;
        }

        public override string ToString()
        {
            if(this is IBlock)
            {
                // Blocks include their type. For example, "Block-12-Red-(3,4)" is built from the
                // piece type, Id, block type, column and row.
                return string.Format ("{0}-{1}-{2}-({3},{4})", PieceType, this.Id, (this as IBlock).BlockType, Column, Row);
            }
            else
            {
                return string.Format ("{0}-{1}-({2},{3})", PieceType, this.Id, Column, Row);
            }
        }

        protected virtual void OnUpdate(float elapsedTime)
        {
        }

        protected virtual void OnColumnChanged(int oldColumn, int newColumn)
        {
        }

        protected abstract void OnDestroyed(bool destroyedFromShot);
    }
}
