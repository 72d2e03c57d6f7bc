using System.Collections.Generic;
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
    /// Settings for boss levels; ChangingLevel casts the settings of a boss level to this type to
    /// read BossOrientation, so boss levels need this type.
    /// </summary>
    internal class BossBattleSettings : MatchModeSettings
    {
        public List<AvatarType> Bosses
        {
            get;
            private set;
        }
        public int SlotOffset
        {
            get;
            private set;
        }
        /// <summary>
        /// Decides which way the bosses at this level step aside in MakingSpace.
        /// </summary>
        public BossOrientation BossOrientation
        {
            get;
            private set;
        }
        private static float GetTimeForRespawn(int numberOfDeaths)
        {
            return 0.0f;
        }
    }
}
