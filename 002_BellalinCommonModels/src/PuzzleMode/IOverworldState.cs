using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// A state of an overworld avatar, run by its state manager. Refresh is called when the move
    /// the state started has been shown, and may complete it.
    /// </summary>
    public interface IOverworldState : IState
    {
        OverworldState Id { get; }

        new bool IsComplete { get; set; }

        void Refresh();
    }
}
