namespace Bellalin.Common.Models.Entitlements
{
    /// <summary>
    /// Locked is the default value 0, so an unset field reads as locked.
    /// </summary>
    public enum FeatureAvailability
    {
        Locked,
        TrialOnly,
        Unlocked,
    }
}
