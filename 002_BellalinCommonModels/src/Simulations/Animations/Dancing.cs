/*
 * A state that does nothing on entry or update and counts as complete once its ship is no longer
 * alive.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.Simulations.Animations
{
    class Dancing : IState
    {
        private IShip ship;

        public Dancing(IShip ship)
        {
            this.ship = ship;    
        }

        public bool IsComplete { get { return !ship.IsAlive; } }

        public bool SkipFlush { get; set; }

        /// <summary>
        /// IsComplete reads the ship, so it cannot be asked after this call.
        /// </summary>
        public void GCFlush()
        {
            ship = null;
        }

        public void Enter()
        {
        }

        public void Update(ref float elapsedTime)
        {
        }
    }
}
