namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// State of a menu command. Only Enabled and Selected commands execute.
    /// </summary>
    public enum CommandState
    {
        Enabled,
        Disabled,
        Selected,
        Hidden
    }
}
