/*
 * A queue message for a personal best. Starting it adds six to the static Versus.FireworksToLaunch
 * value, twice what the challenge and modifier messages add.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;

namespace Bellalin.Common.Models.Simulations
{
    class PersonalBestMessage : ISimulationMessage
    {
        /// <summary>
        /// Name is not set here; with StartOpacity left at 0, the queue fades the message in toward
        /// 1.
        /// </summary>
        public PersonalBestMessage()
        {
            TargetOpacity = 1;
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
            Versus.FireworksToLaunch += 6;
        }
    }
}
