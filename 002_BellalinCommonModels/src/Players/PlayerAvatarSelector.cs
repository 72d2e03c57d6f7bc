/*
 * Returns the current character index unchanged and ignores the slot, so this selector never
 * changes the character.
 */
namespace Bellalin.Common.Models.Players
{
    using Bellalin.Common.Models;


    /// <summary>
    /// The player avatar selector.
    /// </summary>
    internal class PlayerAvatarSelector : IAvatarSelector
    {
        public int GetCharacterIndex(int currentCharacterIndex, int slot)
        {
            return currentCharacterIndex;
        }
    }
}
