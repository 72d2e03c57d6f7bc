using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World7 : World
    {
        /// <summary>
        /// The first base argument is 6, one less than the 7 in the class name. SnowQueen goes both
        /// to base and to the match settings, and every stat below is a World7 stat, so keep them
        /// in step.
        /// </summary>
        public World7()
            : base(6, AvatarType.SnowQueen, BackgroundType.SnowQueenPuzzle, Music.SnowQueen, StatType.DateWorld7Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.SnowQueen,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld7,
                StatType.DateWorld7Started,
                StatType.EasiestWorld7Puzzle,
                StatType.EasiestWorld7PuzzleAttempts,
                StatType.HardestWorld7Puzzle,
                StatType.HardestWorld7PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7))
        {
        }
    }
}
