using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World2 : World
    {
        public World2()
            : base(1, AvatarType.GoblinKing, BackgroundType.GoblinKingPuzzle, Music.GoblinKing, StatType.DateWorld2Completed, GetLevelSpecificMatchModeSettings())
        {
        }

        private static List<MatchModeSettings> GetLevelSpecificMatchModeSettings()
        {
            List<MatchModeSettings> settings = new List<MatchModeSettings>();

            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.RowShift), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.Sprouts), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));

            ConfigurationModifierSettings modifierA = new ConfigurationModifierSettings();
            modifierA.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);

            modifierA.SetMinMaxRanges(0, 0, 1, 1, 1, 1);

            settings.Add(new BossBattleSettings(modifierA, new AvatarType?[] {AvatarType.GoblinKing, AvatarType.SnowQueen, AvatarType.QueenOfHearts, AvatarType.JungleKing}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard}, 0, BossOrientation.PassingHorizontal, 3, StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));

            ConfigurationModifierSettings modifierB = new ConfigurationModifierSettings();
            modifierB.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);

            modifierB.SetMinMaxRanges(0, 0, 2, 2, 2, 2);

            settings.Add(new BossBattleSettings(modifierB, new AvatarType?[] {AvatarType.GoblinKing, AvatarType.SausageKing, AvatarType.QueenBee, AvatarType.LichKing}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3, StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.DoubleShot, ConfigurationModifier.RepeatedColorLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts));

            settings.Add(new InfinipuzzleSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2));

            ConfigurationModifierSettings modifierC = new ConfigurationModifierSettings();
            modifierC.SetModifier(ConfigurationModifier.ShotBlockers, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.FloatingBlockers, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.Wildcards, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierC.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);

            modifierC.SetMinMaxRanges(1, 1, 2, 2, 3, 3);

            settings.Add(new BossBattleSettings(modifierC, new AvatarType?[] {AvatarType.GoblinKing, AvatarType.QueenOfTheNile, AvatarType.GoblinKing, AvatarType.SeaQueen}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard }, 0, BossOrientation.TransitioningUp, 5, StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2));
            return settings;
        }
    }
}
