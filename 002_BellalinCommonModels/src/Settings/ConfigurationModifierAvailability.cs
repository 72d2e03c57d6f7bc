namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Random is the zero value, so an unset availability reads as Random.
    /// </summary>
    public enum ConfigurationModifierAvailability
    {
        Random,
        Enabled,
        Disabled,
        Locked,
        NotCompatible,
    }
}
