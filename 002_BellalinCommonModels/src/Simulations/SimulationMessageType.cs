namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// The kind of a message shown over a board.
    /// </summary>
    public enum SimulationMessageType
    {
        SpeechBubble,
        PickUpAndPlay,
        DropOut,
        WaitForRound,
        ResetPuzzle,
        InfinipuzzleSegment,
        ModifierNotification,
        ChallengeCompleted,
        PersonalBest
    }
}
