using System;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Players.Brains
{
    /// <summary>
    /// Chooses a player's actions on its simulation.
    /// </summary>
    public interface IPlayerBrain : IDisposable
    {
        string Id { get; }

        /// <summary>
        /// This is the same clearForRespawn flag that IPlayer.Clear and the Clearing state take.
        /// </summary>
        void Clear(bool clearForRespawn);

        /// <summary>
        /// The position is nullable, as in IPlayer.MakeNetwork.
        /// </summary>
        void SetSimulation(ISimulation simulation, int? position);

        void Think(float elapsedTime);

        void OnBeforeDoubleShotSecondShotFired(ISimulation simulation, int columnIndex);
    }
}
