namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// Why a board or a simulation stops.
    /// </summary>
    public enum RestartReason
    {
        Restarting,
        GameLost,
        SimulationLost,
        SimulationWon,
        PlayerDropped,
        PuzzleReset
    }
}
