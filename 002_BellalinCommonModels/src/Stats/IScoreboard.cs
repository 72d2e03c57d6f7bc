using System;
using Bellalin.Common.Models.Lobby;

namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// A leaderboard panel of the lobby.
    /// </summary>
    public interface IScoreboard : ILobbySlot, IDisposable
    {
    }
}
