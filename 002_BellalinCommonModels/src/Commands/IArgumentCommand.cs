namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// A menu item that chooses one of several options.
    /// </summary>
    public interface IArgumentCommand : ICommand
    {
        object[] Options { get; }

        int SelectedIndex { get; set; }

        /// <summary>
        /// Makes a two-option command cycle like one with more options instead of toggling.
        /// </summary>
        bool ForceRadioButton { get; }
    }
}
