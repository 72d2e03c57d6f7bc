namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// A lobby player's current view; ShowingConfiguration is the value of an unset field.
    /// </summary>
    public enum ConfiguringState
    {
        ShowingConfiguration,
        ShowingPedestal,
        ShowingOptions,
        ShowingStats,
        ShowingAvatarSelection
    }
}
