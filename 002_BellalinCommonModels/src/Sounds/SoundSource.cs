namespace Bellalin.Common.Models.Sounds
{
    /// <summary>
    /// Where a sound effect plays from. None lets the player choose.
    /// </summary>
    public enum SoundSource
    {
        None,
        Board1,
        Board2,
        Board3,
        Board4
    }
}
