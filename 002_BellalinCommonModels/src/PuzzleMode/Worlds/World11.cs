using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World11 : World
    {
        /// <summary>
        /// Index 10 gives path level ids 1100 to 1129 and practice puzzle id 1199, clear of
        /// World10's range.
        /// </summary>
        public World11()
            : base(10, AvatarType.DancingQueen, BackgroundType.DancingQueenPuzzle, Music.DancingQueen, StatType.DateWorld11Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.DancingQueen,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11,
                StatType.DateWorld11Started,
                StatType.EasiestWorld11Puzzle,
                StatType.EasiestWorld11PuzzleAttempts,
                StatType.HardestWorld11Puzzle,
                StatType.HardestWorld11PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11))
        {
        }
    }
}
