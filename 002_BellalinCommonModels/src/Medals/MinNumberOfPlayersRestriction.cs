/*
 * A medal entry that grants no experience or arguments itself and works as an all-or-nothing
 * restriction on player count: it awards every player only when enough humans or robots took part.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Medals
{
    class MinNumberOfPlayersRestriction : MedalBase
    {
        private readonly int minNumberOfPlayers;

        public MinNumberOfPlayersRestriction( int minNumberOfPlayers )
            : base(ChallengeAndMedalId.Null, Bellalin.Common.Models.Resources.StringId.Empty, false, null, 0)
        {
            this.minNumberOfPlayers = minNumberOfPlayers;
        }

        /// <summary>
        /// Counts the entries whose display type is human or robot. If there are at least
        /// minNumberOfPlayers of them, every entry is marked true, open slots included; otherwise
        /// all stay false. For example, with a minimum of 3, two humans, one robot and one open
        /// slot give four trues.
        /// </summary>
        public override bool[] ShouldAward( IPlayer[] players )
        {
            int numberOfHumanOrRobot = 0;
            for( int i = 0; i < players.Length; ++i )
            {
                if( players[i].PlayerTypeForDisplay.IsHumanOrRobot() )
                {
                    numberOfHumanOrRobot += 1;
                }
            }

            var result = new bool[players.Length];
            if( numberOfHumanOrRobot >= minNumberOfPlayers )
            {
                for( int i = 0; i < result.Length; ++i )
                {
                    result[i] = true;
                }
            }

            return result;
        }

        public override int GetXpFor( IPlayer player, float multiplier )
        {
            return 0;
        }

        public override object[] GetArgsFor( IPlayer player, float multiplier )
        {
            return new object[0];
        }
    }
}
