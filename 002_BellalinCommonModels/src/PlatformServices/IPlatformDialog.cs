namespace Bellalin.Common.Models.PlatformServices
{
    /// <summary>
    /// A native dialog of the platform: shown once, then polled until the user closes it.
    /// </summary>
    public interface IPlatformDialog
    {
        bool IsDone { get; }

        void Show();
    }
}
