/*
 * Brain that never acts: assigning a simulation removes its ship; Think, Clear, Dispose and the
 * double-shot hook do nothing; and Id is the fixed string "NullBrain".
 */
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Players.Brains
{
    class NullBrain : IPlayerBrain
    {
        #region IBrain Members

        public string Id
        {
            get { return "NullBrain"; }
        }

        public void Clear(bool clearForRespawn)
        {
        }

        public void SetSimulation(ISimulation simulation, int? position)
        {
            simulation.RemoveShip();
        }

        public void Think(float elapsedTime)
        {
        }

        public void Dispose()
        {
        }

        #endregion

        #region IBrain Members

        public void OnBeforeDoubleShotSecondShotFired(ISimulation simulation, int columnIndex)
        {
        }

        #endregion
    }
}
