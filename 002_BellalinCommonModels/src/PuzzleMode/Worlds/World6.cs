using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World6 : World
    {
        /// <summary>
        /// The first base argument is 5, one less than the 6 in the class name. JungleKing goes
        /// both to base and to the match settings, and every stat below is a World6 stat, so keep
        /// them in step.
        /// </summary>
        public World6()
            : base(5, AvatarType.JungleKing, BackgroundType.JungleKingPuzzle, Music.JungleKing, StatType.DateWorld6Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.JungleKing,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld6,
                StatType.DateWorld6Started,
                StatType.EasiestWorld6Puzzle,
                StatType.EasiestWorld6PuzzleAttempts,
                StatType.HardestWorld6Puzzle,
                StatType.HardestWorld6PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6))
        {
        }
    }
}
