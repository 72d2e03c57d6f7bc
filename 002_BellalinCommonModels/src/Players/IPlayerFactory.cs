using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Players
{
    public interface IPlayerFactory
    {
        /// <summary>
        /// The position is optional and defaults to null, as in IPlayer.MakeLocal.
        /// </summary>
        IPlayer Create(IPlayerProfile profile, PlayerType playerType, IController controller, int? position = null);

        void Reset();
    }
}
