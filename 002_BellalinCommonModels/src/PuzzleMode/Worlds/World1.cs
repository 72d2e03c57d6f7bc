using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World1 : World
    {
        /// <summary>
        /// Index 0 gives path level ids 100 to 129 and practice puzzle id 199.
        /// </summary>
        public World1()
            : base(0, AvatarType.QueenOfTheNile, BackgroundType.QueenOfTheNilePuzzle, Music.QueenOfTheNile, StatType.DateWorld1Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.QueenOfTheNile,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1,
                StatType.DateWorld1Started,
                StatType.EasiestWorld1Puzzle,
                StatType.EasiestWorld1PuzzleAttempts,
                StatType.HardestWorld1Puzzle,
                StatType.HardestWorld1PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1))
        {
            // Only the first path level gets the intro, and this assignment replaces the whole
            // Cutscenes array.
            this.Levels[0].Cutscenes = new[] { new World1Intro().Create() };
        }
    }
}
