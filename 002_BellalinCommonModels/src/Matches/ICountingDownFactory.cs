using System.Diagnostics.CodeAnalysis;
using Bellalin.Common.Models.Matches.States;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// Builds the count down that starts a round.
    /// </summary>
    public interface ICountingDownFactory
    {
        CountingDown Create(IMatch match, bool isJoinInProgress);
    }
}
