namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The only member, so it is also the default value.
    /// </summary>
    public enum AntiAliasingType
    {
        NoAntiAliasSupport,
    }
}
