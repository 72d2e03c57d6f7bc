using System;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// Creates the profiles that players and network sessions use.
    /// </summary>
    public interface IPlayerProfileFactory : IDisposable
    {
        IPlayerProfileManager ProfileManager { get; }

        INetworkProfile CreateNetworkProfile(PlayerId playerId);

        IPlayerProfile CreateProfile(PlayerType playerType);

        void UpdateProfileAdditionalData(INetworkProfile profile, byte[] additionalData, bool isGuestCreation);

        void ResetProfiles();
    }
}
