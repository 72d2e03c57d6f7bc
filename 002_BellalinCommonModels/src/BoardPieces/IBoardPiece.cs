namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// A piece that stands on a board at a column and row.
    /// </summary>
    public interface IBoardPiece
    {
        int Id { get; }

        PieceType PieceType { get; }

        /// <summary>
        /// DisplayColumn has only a getter and is kept apart from the settable Column.
        /// </summary>
        int DisplayColumn { get; }

        int Column { get; set; }

        int Row { get; set; }

        float X { get; set; }

        float Y { get; set; }

        float ZOffset { get; set; }

        float YOffset { get; set; }

        float YRotation { get; set; }

        float ZRotation { get; set; }

        bool IsActive { get; }

        bool IsAlive { get; set; }

        bool CanPushDown { get; }

        bool CanBeDestroyed { get; set; }

        bool IsPassThrough { get; set; }

        bool RenderAsPassThrough { get; }

        bool WillRenderAsPassThrough { get; set; }

        bool IsScheduledToBeRemovedByMissile { get; set; }

        bool ActualizeRowPositionWhenTripletRemoved { get; set; }

        bool ActualizeRowPositionWhenAboveBlockRemoved { get; set; }

        void Update(float elapsedTime);

        void Actualize(ActualizationType actualizationType);

        bool OnCollision(IBoardPiece other);

        void Destroy(bool destroyedFromShot);

        /// <summary>
        /// This returns a byte colour mask. The flag asks for the mask of a double shot's
        /// second-shot highlight.
        /// </summary>
        byte GetBoardsShipGuideColorMask(bool forDoubleShotSecondShotHighlight);

        void OnRemoved();
    }
}
