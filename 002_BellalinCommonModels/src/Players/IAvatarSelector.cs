namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// Maps a player's stored character index and slot to the avatar it shows.
    /// </summary>
    public interface IAvatarSelector
    {
        int GetCharacterIndex(int currentCharacterIndex, int slot);
    }
}
