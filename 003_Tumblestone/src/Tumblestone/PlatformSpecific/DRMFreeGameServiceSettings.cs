using Bellalin.Common.Models.Credits;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// What a DRM-free desktop install offers: keyboard and mouse, local multiplayer only, an exit
    /// option, no online services.
    /// </summary>
    public class DRMFreeGameServiceSettings : GameServiceSettings
    {
        /// <summary>
        /// These arguments are positional, mostly bare bools and zeros. Each one's meaning comes
        /// only from its place in the base constructor's parameter list, so a parameter added or
        /// reordered there silently shifts every value after it.
        /// </summary>
        public DRMFreeGameServiceSettings( PlatformServicesType platformServicesType )
            : base( platformServicesType, "PC", PlatformType.Keyboard,
                    false, true, true, true, true, false,
                    false, true, true, ControllerId.Keyboard, false, false, true,
                    true, true, false, false, false,
                    false, true, false, false, false, false,
                    false, true, false, 0f, 0f,
                    false, false, false, false, false, false, false, true,
                    AntiAliasingType.NoAntiAliasSupport, false, true, true, true, false, false,
                    0f, false, true, new ScoreboardType[] { ScoreboardType.Me, ScoreboardType.Global }, StringId.Empty,
                    StringId.Empty, StringId.Empty, false, new Bellalin.Common.Models.Utilities.Tuple<CreditType, StringId>[0], new ICrashReporter[0], new string[0], StringId.ControllerDisconnected, StringId.ReconnectControllerMessage, false )
        {
        }
    }
}
