namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// The help a new player is shown, one step at a time.
    /// </summary>
    public enum HelpState
    {
        None,
        HowToMove,
        HowToFire,
        HowToSnap,
        MatchExactlyThree,
        HowToRaiseMarathonGlass,
        Complete,
        NoHelpNeeded
    }
}
