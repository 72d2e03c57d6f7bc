/*
 * Builds players by handing Player the brain factory's CreateBrain method as a delegate, not a
 * ready brain, together with the profile factory and the given details. Reset clears the profile
 * factory's record of whether the primary profile was handed out.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Players
{
    public sealed class PlayerFactory : IPlayerFactory
    {
        private readonly PlayerBrainFactory brainFactory;

        private readonly IPlayerProfileFactory profileFactory;

        public PlayerFactory(PlayerBrainFactory brainFactory, IPlayerProfileFactory profileFactory)
        {
            this.brainFactory = brainFactory;
            this.profileFactory = profileFactory;
        }

        public IPlayer Create(IPlayerProfile profile, PlayerType playerType, IController controller, int? position)
        {
            return new Player(this.brainFactory.CreateBrain, this.profileFactory, profile, playerType, controller,
                position);
        }

        public void Reset()
        {
            this.profileFactory.ResetProfiles();
        }
    }
}
