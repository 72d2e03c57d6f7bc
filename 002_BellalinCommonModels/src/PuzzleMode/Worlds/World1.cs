using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    public class World1 : World
    {
        public World1()
            : base(0, AvatarType.QueenOfTheNile, BackgroundType.QueenOfTheNilePuzzle, Music.QueenOfTheNile, StatType.DateWorld1Completed, GetLevelSpecificMatchModeSettings())
        {
            this.Levels[0].Cutscenes = new[] { new World1Intro().Create() };
        }

        private static List<MatchModeSettings> GetLevelSpecificMatchModeSettings()
        {
            List<MatchModeSettings> settings = new List<MatchModeSettings>();

            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.RowShift), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.Sprouts), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));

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

            settings.Add(new BossBattleSettings(modifierA, new AvatarType?[] {AvatarType.QueenOfTheNile, AvatarType.SnowQueen, AvatarType.QueenOfHearts, AvatarType.JungleKing}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard}, 0, BossOrientation.PassingHorizontal, 3, StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));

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

            settings.Add(new BossBattleSettings(modifierB, new AvatarType?[] {AvatarType.QueenOfTheNile, AvatarType.SausageKing, AvatarType.QueenBee, AvatarType.LichKing}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3, StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.DoubleShot, ConfigurationModifier.RepeatedColorLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts));

            settings.Add(new InfinipuzzleSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1));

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

            settings.Add(new BossBattleSettings(modifierC, new AvatarType?[] {AvatarType.QueenOfTheNile, AvatarType.QueenOfTheNile, AvatarType.GoblinKing, AvatarType.SeaQueen}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard }, 0, BossOrientation.TransitioningUp, 5, StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1));
            return settings;
        }
    }
}
