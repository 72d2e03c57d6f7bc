namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// Runs the platform services' deferred work; handed to the services by SetResolvers.
    /// </summary>
    public interface IScheduler
    {
    }
}
