/*
 * Fixed match settings for the endless puzzle mode in story play. They use one player, a
 * PuzzleAvatarSelector and BurstOfSmallPuzzlesInfinite row addition in the ArcadeInfinipuzzle
 * format. Segments cleared in the round serve as the display, primary, lobby and victory stat. The
 * only caller inputs are the configuration modifiers and the playtime and reset stats.
 */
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
    /// Unlike the other puzzle settings here, it sets GetNewPuzzleIDWhenBoardCleared and
    /// ShowMarkerBeforeSegments, clears CanResetPuzzle, uses RowShiftIndex 2 and clears blocks with
    /// Pop1Space.
    /// </summary>
    internal class InfinipuzzleSettings : MatchModeSettings
    {
        /// <summary>
        /// The segments to clear are chosen by the level's type: 3, 4 or 12.
        /// </summary>
        public InfinipuzzleSettings(ConfigurationModifierSettings configurationModifierSettings, StatType totalPlaytime, StatType totalResetsBeforeSolving)
            : base(ModeType.InfinitePuzzleStory, StringId.StoryModeName, StringId.Null, true, ClearEffect.Pop1Space, BlockType.PuzzleBlock, 5, 14, 0, 5, 6, 4, 1, 1,
                   StatType.SegmentsClearedInRound, StatType.SegmentsClearedInRound, null, null, new[] { StatType.SegmentsClearedInRound }, 0f, 0f, GetTimeForRespawn, StatType.SegmentsClearedInRound,
                   StringId.ScoreType_Score, StringId.ScoreType_One_Score, StringId.ScoreType_Score, StringId.ScoreType_One_Score,
                   false, false, false, true, false, SimulationTargeterType.Null, true, false, null, 100000000, 0, 100000000, true, true, true,
                   new MatchModeLimitSettings(new[] { 3, 4, 12 }, null, StringId.Empty, StringId.Empty, 0, false, configurationModifierSettings, true),
                   new MatchModeStatSettings(totalPlaytime, totalResetsBeforeSolving, StatType.Null, StatType.Null, StatType.Null, StatType.Null, StatType.Null),
                   new PuzzleAvatarSelector(), NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite, 100000, PuzzleFormat.ArcadeInfinipuzzle, true, new MatchPlayerSettings(1, 1, false),
                   false, 100000, 100, true, true, 2, false, false, true, true, false, false, false, false, true, false, 1f)
        {
        }

        /// <summary>
        /// Returns 0 for any death count, so no death delays a respawn.
        /// </summary>
        private static float GetTimeForRespawn(int numberOfDeaths)
        {
            return 0.0f;
        }
    }
}
