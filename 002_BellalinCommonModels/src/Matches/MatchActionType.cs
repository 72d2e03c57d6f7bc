namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// An action of a match that is sent to the other players. Sent as a byte.
    /// </summary>
    public enum MatchActionType
    {
        GameState,
        HasData,
        AddRow,
        AddRows,
        AddPuzzleSegment,
        BonusCheckpoint,
        HardDrop,
        ShowSimulation,
        SwapSimulations,
        SwapSimulationsLeft,
        SwapSimulationsRight,
        SwapNetworkLocal,
        SwapNetworkStandby,
        JoinAsCompetitive,
        JoinAsSpectator,
        MarkForFutureReward,
        PowerModeOn
    }
}
