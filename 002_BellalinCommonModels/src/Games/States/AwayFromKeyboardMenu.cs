using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Alert shown when every local player of an online session has been idle too long; any
    /// answer closes it.
    /// </summary>
    public sealed class AwayFromKeyboardMenu : AlertMenu
    {
        public AwayFromKeyboardMenu(IVersus versus, IController hostController, ISoundPlayer soundPlayer, ISettings settings)
            : base(GameStateType.AwayFromKeyboardMenu, hostController, soundPlayer, versus, null, settings.GameServiceSettings.PlatformServicesType,
                   StringId.AwayFromKeyboardTitle, new ContentString(StringId.AwayFromKeyboardMessage), false)
        {
        }
    }
}
