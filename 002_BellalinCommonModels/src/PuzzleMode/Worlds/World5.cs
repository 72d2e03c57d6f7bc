using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World5 : World
    {
        /// <summary>
        /// The first base argument is 4, one less than the 5 in the class name. QueenBee goes both
        /// to base and to the match settings, and every stat below is a World5 stat, so keep them
        /// in step.
        /// </summary>
        public World5()
            : base(4, AvatarType.QueenBee, BackgroundType.QueenBeePuzzle, Music.QueenBee, StatType.DateWorld5Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.QueenBee,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld5,
                StatType.DateWorld5Started,
                StatType.EasiestWorld5Puzzle,
                StatType.EasiestWorld5PuzzleAttempts,
                StatType.HardestWorld5Puzzle,
                StatType.HardestWorld5PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5))
        {
        }
    }
}
