/*
 * A mutable holder for one simulation message shown as a bubble: its name, argument, opacity fade
 * values, vertical position, wide flag, platform types, and dirty and finished flags. Start does
 * nothing.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.BoardPieces
{
    public sealed class SpeechBubble : ISimulationMessage
    {
        public SpeechBubble()
        {
            // Only the target opacity starts at a non-zero value; Opacity and StartOpacity start
            // at 0.
            this.TargetOpacity = 1f;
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
        public bool IsDirty { get; set; }

        public void Start()
        {
        }
    }
}
