using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Presence
{
    /// <summary>
    /// Keeps each player's presence and tells what changed since it was last asked.
    /// </summary>
    public interface IPresenceFactory
    {
        void SetPresenceForPlayer(PlayerId playerId, ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating,
            SessionPrivacy sessionPrivacy, int numberOfOpenSlots);

        PresenceData? GetChangedPresenceDataSinceLastQuery(PlayerId playerId);
    }
}
