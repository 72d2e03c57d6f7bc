namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// None is 0 and the default; it is a value apart from Empty.
    /// </summary>
    public enum PlayerState
    {
        None,
        Empty,
        Waiting,
        Ready
    }
}
