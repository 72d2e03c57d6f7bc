using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// One entry of a scoreboard.
    /// </summary>
    public interface IScore
    {
        ScoreboardId ScoreboardId { get; }

        int CharacterIndex { get; }

        PlatformServicesType PlatformType { get; }

        IPlayerProfile PlayerProfile { get; }

        int Rank { get; }

        int Value { get; }

        string PlayerName { get; }

        IPicture ProfilePicture { get; }
    }
}
