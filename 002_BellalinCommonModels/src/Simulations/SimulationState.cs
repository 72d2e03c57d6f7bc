namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// Where a simulation is, from joining to leaving.
    /// </summary>
    public enum SimulationState
    {
        Configuring,
        WaitingToJoin,
        WaitingForPlayer,
        WaitingForData,
        WaitingToStart,
        Playing,
        Paused,
        Respawning,
        Defeated,
        GameOverScreen,
        WaitingToLeave,
        WaitingToBeRemoved
    }
}
