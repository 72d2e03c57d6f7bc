namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Strength of a controller rumble.
    /// </summary>
    public enum RumbleLevel
    {
        WhoaNelly
    }
}
