namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// Quiet is 0 and the default; NotSupported is a state of its own, not a kind of Muted.
    /// </summary>
    public enum VoiceState
    {
        Quiet,
        Talking,
        Muted,
        NotSupported,
    }
}
