/*
 * Picks avatars from a fixed array, indexed by slot, instead of from the player's current choice.
 */
using System;

namespace Bellalin.Common.Models.Players
{
    public sealed class HardCodedAvatarSelector : IAvatarSelector
    {
        private AvatarType?[] avatars;
        private int offset;

        public HardCodedAvatarSelector(AvatarType?[] avatars, int offset)
        {
            this.avatars = avatars;
            this.offset = offset;
        }

        /// <summary>
        /// currentCharacterIndex is ignored; with offset 1, slot 3 reads avatars[2]. Out-of-range
        /// slots throw ArgumentException, null entries (open slots) throw
        /// InvalidOperationException, and both messages report the shifted slot.
        /// </summary>
        public int GetCharacterIndex(int currentCharacterIndex, int slot)
        {
            slot -= this.offset;
            if (slot < 0 || slot >= this.avatars.Length)
            {
                throw new ArgumentException(string.Format("Can't get avatar for boss battle. Slot: {0}. Number of avatars: {1}", slot,
                    this.avatars.Length));
            }
            if (this.avatars[slot] == null)
            {
                throw new InvalidOperationException(string.Format("Can't get avatar for open slot. Slot: {0}", slot));
            }
            return (int)this.avatars[slot];
        }
    }
}
