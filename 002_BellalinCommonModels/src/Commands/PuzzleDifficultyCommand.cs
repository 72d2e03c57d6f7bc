/*
 * A menu command with fixed behaviour: its Id is StringId.Null, it always reports Enabled, it
 * ignores input and updates, and Execute does nothing.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
	/// <summary>
	/// Menu item for changing puzzle difficulty
	/// </summary>
	public class PuzzleDifficultyCommand : ICommand
	{
		public PuzzleDifficultyCommand()
		{
			this.Id = StringId.Null;
		}
		public StringId Id { get; private set; }
		public object[] GetStringArg { get; private set; }
		public int SelectedIndex { get; set; }
		/// <summary>
		/// Always 0, whatever SelectedIndex is set to; Options and GetStringArg are never assigned
		/// here and stay null.
		/// </summary>
		public int SelectedOption { get { return 0; } }
		public int[] Options { get; private set; }
		public CommandState GetCommandState() { return CommandState.Enabled; }
		public void Execute() { }
		public void Update(float elapsedTime) { }
		public bool OnInput(ActionType inputType) { return false; }
	}
}
