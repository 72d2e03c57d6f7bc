namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// World passes PassingHorizontal to the first two bosses and TransitioningUp to the last.
    /// </summary>
    public enum BossOrientation
    {
        PassingHorizontal,
        TransitioningUp,
        TransitioningDown,
        TransitioningLeft,
        TransitioningRight
    }
}
