using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// A load or a save that takes the network copy of a profile when it has been read.
    /// </summary>
    public interface INetworkGameLoader
    {
        IPlayerProfile Profile { get; }

        PlayerId PlayerId { get; }

        void OnNetworkReadSucceeded(IPlayerSettings networkSettings, IStatTracker networkStats, ChallengeData networkChallenges);

        void OnNetworkReadFailed(bool isNetworkSaveFileCorrupted);
    }
}
