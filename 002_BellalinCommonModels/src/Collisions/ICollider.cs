using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Collisions
{
    /// <summary>
    /// Collides a board's missiles with the pieces they target.
    /// </summary>
    public interface ICollider
    {
        void Collide(IEnumerable<IBoardPiece> colliders);
    }
}
