namespace Bellalin.Common.Models.PlatformServices
{
    /// <summary>
    /// The platform services a build runs on.
    /// </summary>
    public enum PlatformServicesType
    {
        DrmFreeInstall,
        XboxOne,
        FAKEServices,
        Other
    }
}
