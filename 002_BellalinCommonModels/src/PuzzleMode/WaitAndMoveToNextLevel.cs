using Bellalin.Common.Models.Games.States;

namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// Waits a moment on the map, then moves on to the next level and starts it when asked to.
    /// </summary>
    public class WaitAndMoveToNextLevel : IOverworldState
    {
        private const float TimeToWait = 0.5f;

        private readonly Overworld overworld;
        private readonly bool automaticallyStartNextMatch;
        private float timeRemaining;

        public WaitAndMoveToNextLevel(Overworld overworld, bool automaticallyStartNextMatch)
        {
            this.overworld = overworld;
            this.automaticallyStartNextMatch = automaticallyStartNextMatch;
        }

        public OverworldState Id
        {
            get { return OverworldState.WaitAndMoveToNextLevel; }
        }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
        }

        public void Enter()
        {
            this.IsComplete = false;
            // Only Enter sets the timer, so an Update that runs before Enter completes at once.
            this.timeRemaining = TimeToWait;
            this.overworld.ShouldWaitToAutoMove = true;
        }

        public void Update(ref float elapsedTime)
        {
            if (this.IsComplete)
            {
                return;
            }

            this.timeRemaining -= elapsedTime;
            if (this.timeRemaining > 0)
            {
                // While waiting, the whole frame is consumed.
                elapsedTime = 0;
                return;
            }

            // Leftover time is handed back: with 0.1 s remaining and a 0.25 s frame, 0.15 s is
            // returned.
            elapsedTime = -this.timeRemaining;
            this.overworld.ShouldWaitToAutoMove = false;
            this.IsComplete = true;
            this.overworld.AutomaticallyMoveToNextLevel(this.automaticallyStartNextMatch);
        }

        public void Refresh()
        {
        }
    }
}
