/*
 * A brain state that holds until no missile is left on the simulation's board. Completion is
 * recomputed on each read by scanning every piece, and Update zeroes the elapsed time while any
 * missile remains. Reset must supply the simulation before IsComplete or Update is used, since
 * GCFlush leaves it null.
 */
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Players.Brains.States
{
    class WaitingForMissiles : IState
    {
        private Simulations.ISimulation simulation;

        public bool IsComplete
        {
            get
            {
                for (int i = 0; i < this.simulation.Board.Pieces.Count; ++i)
                {
                    IBoardPiece p = this.simulation.Board.Pieces[i];
                    // A missile still counts as pending if it is either active or alive.
                    if (p.IsActive || p.IsAlive)
                    {
                        if (p.PieceType.IsMissile())
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            this.simulation = null;
        }

        public void Reset(Simulations.ISimulation simulation)
        {
            this.simulation = simulation;
        }

        public void Enter()
        {
        }

        public void Update(ref float elapsedTime)
        {
            // When complete, elapsedTime is left as it was so the frame's time stays available.
            if (!this.IsComplete)
            {
                elapsedTime = 0;
            }
        }

        public override string ToString()
        {
            return string.Format("WaitingForMissiles");
        }
    }
}
