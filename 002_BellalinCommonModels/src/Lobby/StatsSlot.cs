using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// Panel showing one group of a player's stats, or, before the player has played that part of
    /// the game, the hidden string in their place.
    /// </summary>
    public class StatsSlot : LobbySlotBase
    {
        public StatsSlot(StringId title, IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, StatValuePair[] stats)
            : base(LobbySlotType.Stats, title, profile, controller, challengeMaker, slot)
        {
            this.Stats = stats;
        }

        public StatValuePair[] Stats { get; private set; }

        /// <summary>
        /// Shown instead of the stats while it is not Null.
        /// </summary>
        public StringId HiddenString { get; set; }

        public object HiddenStringArg { get; set; }

        public override bool OnInput(ActionType input)
        {
            return false;
        }
    }
}
