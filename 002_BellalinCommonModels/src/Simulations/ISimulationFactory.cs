using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// Builds one player's board and simulation.
    /// </summary>
    public interface ISimulationFactory
    {
        ISimulation Create(IPlayer player, float x, float? animateEnter, bool delayedEnter, int slot, bool isThumbnail, int thumbnailSlot);
    }
}
