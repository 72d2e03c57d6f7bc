namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Saved in two bits.
    /// </summary>
    public enum ColorMode
    {
        Normal,
    }
}
