/*
 * Immutable record of one player action kept in the history, with the rows it adds, several state
 * flags and two extra integer values.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network.Messages;

namespace Bellalin.Common.Models.Players.History
{
	public struct HistoryAction
	{
		public readonly ActionType Action;
		public readonly int RowsToAdd;
        public readonly bool PlayerStarted;
        public readonly bool PlayerDefeated;
		public readonly bool FirstPlayingAction;
        public readonly bool BonusCheckpoint;
        public readonly int AdditionalInfo1;
        public readonly int AdditionalInfo2;

		/// <summary>
		/// The constructor takes playerDefeated before playerStarted, the reverse of the field
		/// order, so positional callers must follow the parameter list.
		/// </summary>
		public HistoryAction(ActionType action, int rowsToAdd, bool playerDefeated, bool playerStarted, bool firstPlayingAction, bool bonusCheckpoint, int additionalInfo1, int additionalInfo2)
		{
			this.Action = action;
			this.RowsToAdd = rowsToAdd;
			this.PlayerDefeated = playerDefeated;
			this.PlayerStarted = playerStarted;
			this.FirstPlayingAction = firstPlayingAction;
            this.BonusCheckpoint = bonusCheckpoint;
            this.AdditionalInfo1 = additionalInfo1;
            this.AdditionalInfo2 = additionalInfo2;
		}
	}
}
