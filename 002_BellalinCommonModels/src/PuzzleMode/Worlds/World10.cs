using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World10 : World
    {
        /// <summary>
        /// Index 9 is one below the world number and gives path level ids 1000 to 1029 and practice
        /// puzzle id 1099.
        /// </summary>
        public World10()
            : base(9, AvatarType.HomecomingKing, BackgroundType.HomecomingKingPuzzle, Music.HomecomingKing, StatType.DateWorld10Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.HomecomingKing,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10,
                StatType.DateWorld10Started,
                StatType.EasiestWorld10Puzzle,
                StatType.EasiestWorld10PuzzleAttempts,
                StatType.HardestWorld10Puzzle,
                StatType.HardestWorld10PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10))
        {
        }
    }
}
