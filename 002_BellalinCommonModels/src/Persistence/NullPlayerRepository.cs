/*
 * Player repository that stores nothing: Save only invokes the completion callback when one is
 * given, and Load and Delete leave the profile untouched.
 */
using System;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Persistence
{
    public sealed class NullPlayerRepository : IPlayerRepository
    {
        public void Save(IPlayerProfile profile, PlayerId playerId, Action onSaveCompleted, bool forceSave)
        {
            if (onSaveCompleted != null)
            {
                onSaveCompleted.Invoke();
            }
        }

        public void Load(IPlayerProfile profile, PlayerId playerId)
        {
        }

        public void Delete(IPlayerProfile profile, PlayerId playerId)
        {
        }
    }

}
