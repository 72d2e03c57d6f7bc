using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// A state of an overworld avatar, run by its state manager.
    /// </summary>
    public interface IOverworldState : IState
    {
        OverworldState Id { get; }
    }
}
