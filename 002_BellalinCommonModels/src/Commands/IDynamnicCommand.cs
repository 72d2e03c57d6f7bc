using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// A menu item whose label may be a string description worked out when it is shown.
    /// </summary>
    public interface IDynamnicCommand : ICommand
    {
        IStringDescription Description { get; }

        IconId Icon { get; }
    }
}
