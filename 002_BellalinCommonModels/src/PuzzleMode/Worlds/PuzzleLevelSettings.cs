/*
 * Fixed match settings for a standard single-player story puzzle, ranked by time rather than
 * score. The victory stat is the time to complete the puzzle in the round, and the lobby shows the
 * fastest such time in the session. No round limit is given. The caller's seven stats (playtime,
 * resets, start date, and easiest and hardest world with their attempts) go straight into
 * MatchModeStatSettings.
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
    /// Compared with BossBattleSettings, it leaves every score stat null and sets
    /// ClearWinnerOnRoundSetup. It sets ShowCountdownForChallenges instead of ShowCountdown and
    /// passes 1 rather than -1 for NumberOfLives.
    /// </summary>
    internal class PuzzleLevelSettings : MatchModeSettings
    {
        public PuzzleLevelSettings(ConfigurationModifierSettings configurationModifierSettings, StatType totalPlaytime, StatType totalResetsBeforeSolving,
            StatType dateStarted, StatType easiestWorld, StatType easiestWorldAttempts, StatType hardestWorld, StatType hardestWorldAttempts)
            : base(ModeType.StandardStoryPuzzle, StringId.StoryModeName, StringId.Null, true, ClearEffect.PausePreviousAndMovingNext, BlockType.PuzzleBlock, 5, 14, 0, 6, 14, 14, 1, 0,
                   null, null, null, null, new[] { StatType.FastestTimeToCompletePuzzleInSession }, 0f, 0f, GetTimeForRespawn, StatType.TimeToCompletePuzzleInRound,
                   StringId.BestTimeTikScoreType, StringId.OneBestTimeTikScoreType, StringId.BestTimeTikScoreType, StringId.OneBestTimeTikScoreType,
                   false, false, false, true, false, SimulationTargeterType.Null, true, false, null, 1000, 0, 100000000, true, true, false,
                   new MatchModeLimitSettings(null, null, StringId.Empty, StringId.Empty, 0, false, configurationModifierSettings, true),
                   new MatchModeStatSettings(totalPlaytime, totalResetsBeforeSolving, dateStarted, easiestWorld, easiestWorldAttempts, hardestWorld, hardestWorldAttempts),
                   new PuzzleAvatarSelector(), NewRowAdditionStyle.Standard, 100000, PuzzleFormat.None, false, new MatchPlayerSettings(1, 1, false),
                   false, 100000, 100, true, true, 3, true, false, false, false, false, false, false, false, true, false, 1f)
        {
        }

        /// <summary>
        /// Returns 0 whatever the death count.
        /// </summary>
        private static float GetTimeForRespawn(int numberOfDeaths)
        {
            return 0.0f;
        }
    }
}
