using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World3 : World
    {
        /// <summary>
        /// The first base argument is 2, one less than the 3 in the class name. SeaQueen goes both
        /// to base and to the match settings, and every stat below is a World3 stat, so keep them
        /// in step.
        /// </summary>
        public World3()
            : base(2, AvatarType.SeaQueen, BackgroundType.SeaQueenPuzzle, Music.SeaQueen, StatType.DateWorld3Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.SeaQueen,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3,
                StatType.DateWorld3Started,
                StatType.EasiestWorld3Puzzle,
                StatType.EasiestWorld3PuzzleAttempts,
                StatType.HardestWorld3Puzzle,
                StatType.HardestWorld3PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3))
        {
        }
    }
}
