// Stand-in for Rewired's ReInput.PlayerHelper (Rewired input system): the input players by id.
using System.Collections.Generic;

namespace Rewired
{
    public sealed class PlayerHelper
    {
        private readonly Dictionary<int, Player> players = new Dictionary<int, Player>();

        public Player GetPlayer( int playerId )
        {
            Player player;
            if( !this.players.TryGetValue( playerId, out player ) )
            {
                player = new Player( playerId );
                this.players.Add( playerId, player );
            }

            return player;
        }
    }
}
