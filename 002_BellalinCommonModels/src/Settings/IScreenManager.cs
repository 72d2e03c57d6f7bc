namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The display: full screen mode and resolution.
    /// </summary>
    public interface IScreenManager
    {
        bool IsFullscreen();

        void ToggleFullscreen(bool isFullscreen);

        ScreenResolution CurrentScreenResolution();

        void ChangeResolution(int width, int height);

        ScreenResolution[] AvailableResolutions();
    }
}
