/*
 * Resolves missile hits for one update. Active missiles that are not pass-through are collected,
 * sorted with BoardPiecesById, and handled in that order against each missile's
 * BoardPieceToDestroy. A hit happens when the missile's Y plus YOffset is at most the target's
 * plus 0.75, and both pieces get OnCollision. Missiles without a target are dropped, and a Dud
 * that has not yet reached is skipped. The first other missile that has not reached stops
 * processing for this call. The list and queue are reused fields.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;

namespace Bellalin.Common.Models.Collisions
{
    /// <summary>
    /// Collider
    /// </summary>
    internal class Collider : ICollider
    {
        private readonly List<IBoardPiece> missilesList = new List<IBoardPiece>();
        private readonly Queue<IBoardPiece> missilesQueue = new Queue<IBoardPiece>();

        /// <summary>
        /// Constructor
        /// </summary>
        public Collider()
        {
        }

        /// <summary>
        /// Collide method for colliding the colliders together.
        /// </summary>
        /// <param name="colliders">Colliders.</param>
        public void Collide(IEnumerable<IBoardPiece> colliders)
        {
            List<IBoardPiece> missileReferences = missilesList;

            foreach (var boardPiece in colliders)
            {
                if (boardPiece.IsActive && !boardPiece.IsPassThrough && boardPiece.PieceType.IsMissile())
                {
                    missileReferences.Add(boardPiece);
                }
            }

            if (missileReferences.Count == 0)
            {
                return;
            }

            // We need to sort the collision order of the projectiles, so we
            // collide the right projectiles.
            missileReferences.Sort(new BoardPiecesById());
            Queue<IBoardPiece> missilesQueueReferences = missilesQueue;

            for (int i = 0; i < missileReferences.Count; i++)
            {
                missilesQueueReferences.Enqueue(missileReferences[i]);
            }

            while (missilesQueueReferences.Count > 0)
            {
                IBoardPiece currentIMissile = missilesQueueReferences.Peek();
                IBoardPiece targettedBlock = ((IMissile)currentIMissile).BoardPieceToDestroy;

                if (targettedBlock == null) // means the missile got popped
                {
                    missilesQueueReferences.Dequeue();
                    continue;
                }

                bool dequeue = true; // dequeue we assume unless otherwise specified

                if (currentIMissile.Y + currentIMissile.YOffset <= targettedBlock.Y + targettedBlock.YOffset + 0.75f) 
                {
                    // A false result keeps the missile at the front of the queue, so it is checked
                    // again on the next pass.
                    dequeue = currentIMissile.OnCollision(targettedBlock);
                    targettedBlock.OnCollision(currentIMissile);
                }
                else if (!(currentIMissile is Dud))
                {
                    break;
                }

                if (dequeue)
                {
                    missilesQueueReferences.Dequeue();
                }
            }

            // Also discards missiles still queued after a break, so each call starts empty.
            missilesList.Clear();
            missilesQueue.Clear();
        }
    }
}
