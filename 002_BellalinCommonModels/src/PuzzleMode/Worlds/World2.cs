using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World2 : World
    {
        /// <summary>
        /// Index 1 gives path level ids 200 to 229 and practice puzzle id 299; this world sets no
        /// cutscenes.
        /// </summary>
        public World2()
            : base(1, AvatarType.GoblinKing, BackgroundType.GoblinKingPuzzle, Music.GoblinKing, StatType.DateWorld2Completed, GetStoryLevelSpecificMatchModeSettings(
                AvatarType.GoblinKing,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2,
                StatType.DateWorld2Started,
                StatType.EasiestWorld2Puzzle,
                StatType.EasiestWorld2PuzzleAttempts,
                StatType.HardestWorld2Puzzle,
                StatType.HardestWorld2PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2))
        {
        }
    }
}
