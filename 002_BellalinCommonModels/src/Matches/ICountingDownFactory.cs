using Bellalin.Common.Models.Matches.States;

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
