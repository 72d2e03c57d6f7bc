using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// A menu item: its label, its state and what it does.
    /// </summary>
    public interface ICommand
    {
        StringId Id { get; }

        /// <summary>
        /// Arguments of the label's string, or null when it has none.
        /// </summary>
        object[] GetStringArg { get; }

        CommandState GetCommandState();

        void Execute();

        void Update(float elapsedTime);
    }
}
