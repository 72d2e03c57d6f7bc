namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// A width and height of the display.
    /// </summary>
    public struct ScreenResolution
    {
        public ScreenResolution(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }
}
