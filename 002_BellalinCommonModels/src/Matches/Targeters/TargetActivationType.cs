namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// When a targeter moves on to its next target.
    /// </summary>
    public enum TargetActivationType
    {
        None,
        OnTripletCompleted,
        OnPuzzleSegmentRemoved
    }
}
