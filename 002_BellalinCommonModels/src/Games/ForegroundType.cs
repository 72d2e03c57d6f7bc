namespace Bellalin.Common.Models.Games
{
    /// <summary>
    /// None is the default value 0, so an unset field reads as None.
    /// </summary>
    public enum ForegroundType
    {
        None,
        Singleplayer,
        Multiplayer
    }
}
