/*
 * Returns the current world's player character, ignoring both arguments, and throws when
 * CurrentWorld is unset.
 */
using System;
using Bellalin.Common.Models.PuzzleMode;

namespace Bellalin.Common.Models.Players
{
	public sealed class PuzzleAvatarSelector : IAvatarSelector
	{
		public World CurrentWorld { get; set; }

		public int GetCharacterIndex(int currentCharacterIndex, int slot)
		{
			if (CurrentWorld == null)
                throw new NullReferenceException("CurrentWorld is not set");

			return (int)CurrentWorld.Player;
		}
	}
}
