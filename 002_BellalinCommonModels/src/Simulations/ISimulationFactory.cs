using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Collisions;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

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
