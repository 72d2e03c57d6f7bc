/*
 * Holds how many rows a player asks to add; the player is fixed at construction and the count can
 * be changed.
 */
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    public class RowRequest
    {
        public RowRequest(PlayerId playerId)
        {
            PlayerId = playerId;
        }

        public uint RowsToAdd { get; set; }

        public PlayerId PlayerId { get; private set; }
    }
}
