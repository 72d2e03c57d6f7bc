using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World4 : World
    {
        /// <summary>
        /// The first base argument is 3, one less than the 4 in the class name. SausageKing goes
        /// both to base and to the match settings, and every stat below is a World4 stat, so keep
        /// them in step.
        /// </summary>
        public World4()
            : base(3, AvatarType.SausageKing, BackgroundType.SausageKingPuzzle, Music.SausageKing, StatType.DateWorld4Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.SausageKing,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4,
                StatType.DateWorld4Started,
                StatType.EasiestWorld4Puzzle,
                StatType.EasiestWorld4PuzzleAttempts,
                StatType.HardestWorld4Puzzle,
                StatType.HardestWorld4PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4))
        {
        }
    }
}
