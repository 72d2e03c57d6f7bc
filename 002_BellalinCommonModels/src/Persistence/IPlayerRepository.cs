using System;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// Stores and restores the profiles of the players.
    /// </summary>
    public interface IPlayerRepository
    {
        void Save(IPlayerProfile profile, PlayerId playerId, Action onSaveCompleted, bool forceSave);

        void Load(IPlayerProfile profile, PlayerId playerId);

        void Delete(IPlayerProfile profile, PlayerId playerId);
    }
}
