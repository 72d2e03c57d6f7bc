using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Presence
{
    /// <summary>
    /// Keeps the latest presence of each player and marks it changed when any value differs from
    /// the one kept.
    /// </summary>
    public class PresenceFactory : IPresenceFactory
    {
        /// <summary>
        /// Keyed by NetworkId, so two PlayerId values with the same NetworkId share one entry and
        /// overwrite each other.
        /// </summary>
        private readonly Dictionary<ulong, PresenceData> presenceByPlayer = new Dictionary<ulong, PresenceData>();
        /// <summary>
        /// A set, so several changes between two queries are reported once, and only the latest
        /// value is reported.
        /// </summary>
        private readonly HashSet<ulong> changedPlayers = new HashSet<ulong>();

        public void SetPresenceForPlayer(PlayerId playerId, ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating,
            SessionPrivacy sessionPrivacy, int numberOfOpenSlots)
        {
            // The presence type is worked out first so that a change of type alone also counts as
            // a change.
            PresenceType presenceType = GetPresenceType(modeType, gameStateType, sessionPrivacy);
            PresenceData previous;
            // The first call for a player always stores and marks changed, because there is
            // nothing kept to compare with yet.
            if (this.presenceByPlayer.TryGetValue(playerId.NetworkId, out previous) &&
                previous.PresenceType == presenceType &&
                previous.IsEqual(true, modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots))
            {
                // The changed mark is left as it is, so an earlier change that has not been
                // queried yet is still reported.
                return;
            }

            // The kept entry is replaced with a new PresenceData rather than updated in place.
            this.presenceByPlayer[playerId.NetworkId] = new PresenceData(playerId, presenceType, modeType, currentScore, sessionState, gameStateType, levelId,
                starRating, sessionPrivacy, numberOfOpenSlots, null, null);
            this.changedPlayers.Add(playerId.NetworkId);
        }

        public PresenceData? GetChangedPresenceDataSinceLastQuery(PlayerId playerId)
        {
            // Remove both tests and clears the mark, so a second query returns null until the next
            // real change.
            if (!this.changedPlayers.Remove(playerId.NetworkId))
            {
                return null;
            }

            // The entry exists here because every id is stored before it is added to
            // changedPlayers.
            return this.presenceByPlayer[playerId.NetworkId];
        }

        /// <summary>
        /// The first rule that matches wins, so moving a check changes the result for states or
        /// modes that match several rules.
        /// </summary>
        private static PresenceType GetPresenceType(ModeType modeType, GameStateType gameStateType, SessionPrivacy sessionPrivacy)
        {
            if (gameStateType == GameStateType.CutscenePlayer)
            {
                return PresenceType.WatchingCutscene;
            }

            // Apart from cutscenes, every state other than Playing or Pausing counts as being in a
            // menu.
            if (gameStateType != GameStateType.Playing && gameStateType != GameStateType.Pausing)
            {
                return PresenceType.InMenu;
            }

            if (modeType.IsStoryMode())
            {
                return PresenceType.PlayingStory;
            }

            if (modeType == ModeType.PracticePuzzle)
            {
                return PresenceType.PlayingPracticePuzzle;
            }

            if (modeType.IsMultiplayer())
            {
                switch (sessionPrivacy)
                {
                    case SessionPrivacy.Public:
                        return PresenceType.PlayingPublicMultiplayer;
                    case SessionPrivacy.FriendsOnly:
                        return PresenceType.PlayingFriendOnlyMultiplayer;
                    // Any privacy other than Public or FriendsOnly is reported as local
                    // multiplayer.
                    default:
                        return PresenceType.PlayingLocalMultiplayer;
                }
            }

            // Any playing mode that is not story, practice puzzle or multiplayer is reported as
            // arcade.
            return PresenceType.PlayingArcade;
        }
    }
}
