namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Condition a scheduled input waits for before it is applied.
    /// </summary>
    public enum InputConstraint
    {
        None,
        NotAnimating,
        NotAnimatingBoard,
        BoardEmpty,
        ShouldNotHaveStarted
    }
}
