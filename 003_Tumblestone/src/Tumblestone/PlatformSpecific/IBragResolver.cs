namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// Resolves a brag for the platform's sharing service; handed to the services by SetResolvers.
    /// </summary>
    public interface IBragResolver
    {
    }
}
