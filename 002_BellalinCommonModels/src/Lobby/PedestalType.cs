namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// None, the first member, is the value of an unset field.
    /// </summary>
    public enum PedestalType
    {
        None,
        Big,
        Medium,
        Small,
        LastPlace
    }
}
