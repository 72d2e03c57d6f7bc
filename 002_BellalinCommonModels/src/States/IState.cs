namespace Bellalin.Common.Models.States
{
    /// <summary>
    /// A step that a StateManager runs until it is complete.
    /// </summary>
    public interface IState
    {
        bool IsComplete { get; }

        /// <summary>
        /// Set while the state is queued, so it is not flushed while still in use.
        /// </summary>
        bool SkipFlush { get; set; }

        /// <summary>
        /// Releases what the state holds once it is no longer queued.
        /// </summary>
        void GCFlush();

        void Enter();

        /// <summary>
        /// Runs the state; the time it uses is taken off elapsedTime, the rest spills into the next
        /// state.
        /// </summary>
        void Update(ref float elapsedTime);
    }
}
