using System.Collections.Generic;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Medals
{
    /// <summary>
    /// Puts the medals worth the most experience to the player first; the number of human or
    /// robot players is passed as the multiplier, so medals with a fixed reward rank lower when
    /// more players took part. Equal ones keep the order of their ids.
    /// </summary>
    class MedalComparer : IComparer<IMedal>
    {
        private readonly IPlayer player;
        private readonly int humanPlayerCount;

        public MedalComparer(IPlayer player, int humanPlayerCount)
        {
            this.player = player;
            this.humanPlayerCount = humanPlayerCount;
        }

        public int Compare(IMedal x, IMedal y)
        {
            int result = y.GetXpFor(this.player, this.humanPlayerCount).CompareTo(x.GetXpFor(this.player, this.humanPlayerCount));
            if (result != 0)
            {
                return result;
            }

            return ((int)x.Id).CompareTo((int)y.Id);
        }
    }
}
