namespace Bellalin.Common.Models.Games
{
    /// <summary>
    /// What a state does after the idle time: nothing, start the attract match, or go back to Title.
    /// </summary>
    public enum AttractModeType
    {
        None,
        Freeplay,
        Title
    }
}
