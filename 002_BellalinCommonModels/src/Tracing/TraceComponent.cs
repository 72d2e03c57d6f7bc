namespace Bellalin.Common.Models.Tracing
{
    /// <summary>
    /// Area of the game that writes a trace line.
    /// </summary>
    public enum TraceComponent
    {
        /// <summary>
        /// Members are kept in alphabetical order; adding one by name renumbers the ones after it.
        /// </summary>
        Account,
        Achievements,
        Analytics,
        Block,
        Board,
        Brains,
        Configuring,
        Error,
        Final,
        Game,
        Input,
        Match,
        Menu,
        Network,
        NetworkSessionFinder,
        Overworld,
        Persistence,
        Profile,
        Resources,
        Scoreboard,
        Scores,
        Session,
        Simulation,
        Simulator,
        System,
        Versus
    }
}
