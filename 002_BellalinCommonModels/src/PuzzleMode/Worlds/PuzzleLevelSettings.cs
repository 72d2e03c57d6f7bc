using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// Settings for ordinary puzzle levels; respawn time is always zero.
    /// </summary>
    internal class PuzzleLevelSettings : MatchModeSettings
    {
        private static float GetTimeForRespawn(int numberOfDeaths)
        {
            return 0.0f;
        }
    }
}
