using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Medals
{
    /// <summary>
    /// A medal that a match can award to its players, with the experience it gives.
    /// </summary>
    public interface IMedal
    {
        ChallengeAndMedalId Id { get; }

        StringId Name { get; }

        bool IsSupportedIn(ModeType modeType);

        bool IsMinimumRoundCountSatisfied(int totalRoundsWon);

        /// <summary>
        /// Returns one flag per entry of players, in the same order.
        /// </summary>
        bool[] ShouldAward(IPlayer[] players);

        int GetXpFor(IPlayer player, float multiplier);

        object[] GetArgsFor(IPlayer player, float multiplier);
    }
}
