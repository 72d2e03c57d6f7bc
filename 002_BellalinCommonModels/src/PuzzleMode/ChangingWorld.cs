/*
 * A timed overworld state. Enter resets its clock, turns level highlighting off and asks the
 * Overworld to change world. Update then adds up frame time and marks the state complete once
 * Duration seconds have passed.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.PuzzleMode
{
    public class ChangingWorld : IOverworldState
    {
        public const float Pause = 0.2f;
        public const float Duration = 2.2f;

        private Overworld overworld;
        private bool isAdvancing;
        private float elapsedTime;
        public ChangingWorld(Overworld overworld, bool isAdvancing)
        {
            this.overworld = overworld;
            this.isAdvancing = isAdvancing;
        }
        public bool IsComplete
        {
            get;
            set;
        }
        public bool SkipFlush
        {
            get;
            set;
        }
        public OverworldState Id
        {
            get
            {
                return OverworldState.ChangingWorld;
            }
        }
        public void GCFlush() { }
        public void Enter()
        {
            this.elapsedTime = 0.0f;
            this.overworld.ShouldHighlightLevel = false;
            this.overworld.ChangeWorld(this.isAdvancing);
        }
        public void Update(ref float elapsedTime)
        {
            this.elapsedTime += elapsedTime;
            // The state completes on the first update that reaches 2.2 seconds, e.g. about the
            // 132nd frame at 1/60 s each. Because Enter resets the clock, a re-entered state waits
            // the full time again.
            if (this.elapsedTime >= Duration)
            {
                this.IsComplete = true;
            }
        }
        public void Refresh()
        {
        }
    }
}
