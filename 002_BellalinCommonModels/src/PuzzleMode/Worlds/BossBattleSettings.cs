/*
 * Match settings for a boss battle reached from the puzzle overworld. They are built on the long
 * positional MatchModeSettings constructor from fixed values plus the caller's avatars, player
 * types, orientation, round count, and playtime and reset stats. The class also keeps the boss
 * list, slot offset and BossOrientation. The overworld states read these, for example when
 * ChangingLevel casts a level's settings to find which way MakingSpace should slide the bosses.
 */
using System;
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
    /// The constructor passes avatars.Length as both player counts, turns null player types into
    /// PlayerType.None, and gives roundsToWin as the only limit value. Unlike the other puzzle
    /// settings, it shows WinsInSession and PointsInSession as display and primary stats.
    /// </summary>
    internal class BossBattleSettings : MatchModeSettings
    {
        /// <summary>
        /// The avatars and player types are given by slot, the player's own seat first; roundsToWin
        /// is the number of puzzles a player must solve first to win the battle.
        /// </summary>
        public BossBattleSettings(ConfigurationModifierSettings configurationModifierSettings, AvatarType?[] avatars, PlayerType?[] playerTypes, int slotOffset,
            BossOrientation bossOrientation, int roundsToWin, StatType totalPlaytime, StatType totalResetsBeforeSolving)
            : base(ModeType.PuzzleBossBattle, StringId.StoryModeName, StringId.TC_ModeElimination_Score, false, ClearEffect.PausePreviousAndMovingNext, BlockType.PuzzleBlock, 5, 14, 0, 6, 14, 14, -1, 0,
                   StatType.WinsInSession, StatType.PointsInSession, null, null, new[] { StatType.WinsInSession }, 0f, 0f, GetTimeForRespawn, StatType.PuzzlesSolvedInRound,
                   StringId.PuzzleRaceScoreType, StringId.PuzzleRaceScoreType, StringId.Null, StringId.Null,
                   false, false, true, false, false, SimulationTargeterType.Null, true, false, null, 1000, 0, 100000000, true, false, false,
                   new MatchModeLimitSettings(new[] { roundsToWin }, null, StringId.Empty, StringId.Empty, 0, false, configurationModifierSettings, true),
                   new MatchModeStatSettings(totalPlaytime, totalResetsBeforeSolving, StatType.Null, StatType.Null, StatType.Null, StatType.Null, StatType.Null),
                   new HardCodedAvatarSelector(avatars, slotOffset), NewRowAdditionStyle.Standard, 100000, PuzzleFormat.None, false,
                   new MatchPlayerSettings(avatars.Length, avatars.Length, false, false, Array.ConvertAll(playerTypes, playerType => playerType ?? PlayerType.None)),
                   false, 100000, 100, true, true, 3, true, false, false, false, false, false, false, false, true, false, 1f)
        {
            // Slot 0 is skipped and empty slots are dropped, so the list holds only the filled
            // later slots, e.g. avatars { P, null, B } yields { B }.
            this.Bosses = new List<AvatarType>();
            for (int i = 1; i < avatars.Length; i++)
            {
                if (avatars[i].HasValue)
                {
                    this.Bosses.Add(avatars[i].Value);
                }
            }

            this.SlotOffset = slotOffset;
            this.BossOrientation = bossOrientation;
        }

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
        public BossOrientation BossOrientation
        {
            get;
            private set;
        }
        /// <summary>
        /// Respawn time is 0 for any number of deaths; this method is handed to the base as
        /// TimeForRespawn.
        /// </summary>
        private static float GetTimeForRespawn(int numberOfDeaths)
        {
            return 0.0f;
        }
    }
}
