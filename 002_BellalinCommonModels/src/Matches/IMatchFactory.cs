using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// Builds the match of a session.
    /// </summary>
    public interface IMatchFactory
    {
        IMatch CreateMatch(ISession session);
    }
}
