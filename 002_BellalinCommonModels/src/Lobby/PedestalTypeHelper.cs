/*
 * Maps a player's finishing place to a podium pedestal, and classifies pedestals as winning or
 * defeated.
 */
using Bellalin.Common.Models.Games.Modes;

namespace Bellalin.Common.Models.Lobby
{
    public static class PedestalTypeHelper
    {
        /// <summary>
        /// Place 0 or a one-player game gets no pedestal, and so does a result where two or more
        /// placements are all 1, meaning everyone tied for first. Otherwise place 1 is Big, 2 is
        /// Medium, 3 is Small, and anything higher is LastPlace. For example, placements [1,1,2]
        /// give Big to place 1, while [1,1] give None.
        /// </summary>
        public static PedestalType PlaceToPedestalType(this int place, int numberOfPlayers, int[] playerPlacements)
        {
            if (place == 0 || numberOfPlayers == 1)
            {
                return PedestalType.None;
            }

            // Starts true only when there are at least two placements, and turns false at the
            // first placement that is not 1.
            var allSharingFirstPlace = playerPlacements.Length > 1;
            for (int i = 0; i < playerPlacements.Length; ++i)
            {
                if (playerPlacements[i] != 1)
                {
                    if (allSharingFirstPlace)
                    {
                        allSharingFirstPlace = false;
                        break;
                    }
                }
            }
            if (allSharingFirstPlace)
            {
                return PedestalType.None;
            }
            switch (place)
            {
                case 1:
                    return PedestalType.Big;

                case 2:
                    return PedestalType.Medium;

                case 3:
                    return PedestalType.Small;

                default:
                    return PedestalType.LastPlace;
            }

        }

        /// <summary>
        /// None and Big are not defeated.
        /// </summary>
        public static bool IsDefeated(this PedestalType pedestalType)
        {
            switch (pedestalType)
            {
                case PedestalType.Medium:
                case PedestalType.Small:
                case PedestalType.LastPlace:
                    return true;

                default:
                    return false;
            }

        }

        public static bool IsWinner(this PedestalType pedestalType)
        {
            switch (pedestalType)
            {
                case PedestalType.Big:
                    return true;

                default:
                    return false;
            }

        }
    }
}
