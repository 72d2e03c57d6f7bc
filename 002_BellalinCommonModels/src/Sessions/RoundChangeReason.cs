namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Why a network session moves to another round.
    /// </summary>
    public enum RoundChangeReason
    {
        GameStart,
        GameInProgress,
        RoundChange,
        SettingsChange,
        GameStop
    }
}
