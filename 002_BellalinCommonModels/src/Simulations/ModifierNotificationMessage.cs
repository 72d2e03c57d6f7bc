/*
 * A queue message that carries a configuration modifier as its argument and is named
 * ModifierNotification from the start. Starting it adds three to the static
 * Versus.FireworksToLaunch value.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Simulations
{
    class ModifierNotificationMessage : ISimulationMessage
    {
        public ModifierNotificationMessage(ConfigurationModifier configurationModifier)
        {
            // StartOpacity stays 0, so the queue fades it from 0 to 1 over about one second.
            TargetOpacity = 1;
            Argument = configurationModifier;
            Name = SimulationMessageType.ModifierNotification;
        }

        public SimulationMessageType Name { get; set; }

        public float Opacity { get; set; }

        public float StartOpacity { get; set; }

        public float TargetOpacity { get; set; }

        public float Y { get; set; }

        public bool IsFinished { get; set; }

        public object Argument { get; set; }

        public bool IsWide { get; set; }

        public PlatformType PlatformInputType { get; set; }

        public PlatformServicesType PlatformSystemType { get; set; }

        public void Start()
        {
            Versus.FireworksToLaunch += 3;
        }
    }
}
