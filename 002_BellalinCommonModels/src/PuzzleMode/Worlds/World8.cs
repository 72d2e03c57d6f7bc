using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World8 : World
    {
        /// <summary>
        /// The first base argument is 7, one less than the 8 in the class name. LichKing goes both
        /// to base and to the match settings, and every stat below is a World8 stat, so keep them
        /// in step.
        /// </summary>
        public World8()
            : base(7, AvatarType.LichKing, BackgroundType.LichKingPuzzle, Music.LichKing, StatType.DateWorld8Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.LichKing,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld8,
                StatType.DateWorld8Started,
                StatType.EasiestWorld8Puzzle,
                StatType.EasiestWorld8PuzzleAttempts,
                StatType.HardestWorld8Puzzle,
                StatType.HardestWorld8PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8))
        {
        }
    }
}
