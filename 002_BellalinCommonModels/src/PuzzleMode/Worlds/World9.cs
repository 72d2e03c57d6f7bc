using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World9 : World
    {
        /// <summary>
        /// The first base argument is 8, one less than the 9 in the class name. QueenOfHearts goes
        /// both to base and to the match settings, and every stat below is a World9 stat, so keep
        /// them in step.
        /// </summary>
        public World9()
            : base(8, AvatarType.QueenOfHearts, BackgroundType.QueenOfHeartsPuzzle, Music.QueenOfHearts, StatType.DateWorld9Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.QueenOfHearts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9,
                StatType.DateWorld9Started,
                StatType.EasiestWorld9Puzzle,
                StatType.EasiestWorld9PuzzleAttempts,
                StatType.HardestWorld9Puzzle,
                StatType.HardestWorld9PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9))
        {
        }
    }
}
