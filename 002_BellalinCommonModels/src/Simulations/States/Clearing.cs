/*
 * Empties a simulation for a fresh start. Enter clears the board, the player (told whether this is
 * for a respawn) and the stalemate tracker. The state counts as complete whenever the board
 * reports empty. Reset must supply the collaborators before Enter; GCFlush drops them.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Simulations.States
{
    internal class Clearing : IState
    {
        private IBoard board;
        private IPlayer player;
        private SimulationStalemate simulationStalemate;
        private ISoundPlayer soundPlayer;
        private bool clearForRespawn;

        #region IState Members

        public bool IsComplete
        {
            // Completion depends only on the board, since Update does no work.
            get { return board.IsEmpty; }
        }

        public bool SkipFlush
        {
            get;
            set;
        }

        public void GCFlush()
        {
            board = null;
            player = null;
            simulationStalemate = null;
            soundPlayer = null;
        }

        public void Reset(IBoard board, IPlayer player, SimulationStalemate simulationStalemate, ISoundPlayer soundPlayer, bool clearForRespawn)
        {
            this.board = board;
            this.player = player;
            this.simulationStalemate = simulationStalemate;
            this.soundPlayer = soundPlayer;
            this.clearForRespawn = clearForRespawn;
        }

        public void Enter()
        {
            board.Clear();
            player.Clear(clearForRespawn);
            simulationStalemate.Clear();
        }

        /// <summary>
        /// Leaves elapsedTime untouched so a caller can pass the remaining time on.
        /// </summary>
        public void Update(ref float elapsedTime)
        {
        }

        #endregion
    }
}
