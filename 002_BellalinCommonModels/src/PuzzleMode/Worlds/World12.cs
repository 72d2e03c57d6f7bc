/*
 * Builds the ordered list of level settings for one puzzle-mode world and passes it, with that
 * world's avatar, background, music and completion stat, to the World base class. The constructor
 * calls a static builder inside its base-constructor call, so the list is complete before any
 * World constructor code runs. The builder appends thirty entries in this order: nine two-modifier
 * puzzles, a boss battle, nine more puzzles, a second boss, eight puzzles that grow from two to
 * three modifiers, an infinipuzzle, and a final boss. Puzzle entries name their modifiers
 * directly. Each boss instead gets a pool of modifiers marked Random and bounded by
 * SetMinMaxRanges, and the bounds grow from one boss to the next.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

// ReSharper disable StringLiteralTypo
namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// Declares no fields or properties of its own. Everything it configures reaches the World base
    /// class through the single constructor call below.
    /// </summary>
    public class World12 : World
    {
        /// <summary>
        /// Passes 11 first, then the TheKing avatar, the TheKing puzzle background and music, and
        /// the world-12 completion-date stat. The last argument is the freshly built settings list,
        /// so nothing here needs to run after the base constructor.
        /// </summary>
        public World12()
            : base(11, AvatarType.TheKing, BackgroundType.TheKingPuzzle, Music.TheKing, StatType.DateWorld12Completed, GetLevelSpecificMatchModeSettings())
        {
        }

        /// <summary>
        /// Must be static because C# does not allow instance members to be used in a constructor
        /// initializer. Each call builds and returns a new list, so two World12 instances never
        /// share one list object.
        /// </summary>
        private static List<MatchModeSettings> GetLevelSpecificMatchModeSettings()
        {
            // Entries are only appended, never removed or reordered, so an entry's position in the
            // returned list is the order of its Add call. Inserting a line anywhere shifts every
            // later entry, including the bosses.
            List<MatchModeSettings> settings = new List<MatchModeSettings>();

            // Every PuzzleLevelSettings in this method receives the same seven world-12 stats in
            // the same order, and only the modifier combination differs. Changing or reordering a
            // stat therefore means editing all twenty-six puzzle lines alike.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.RowShift), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // Like the first entry, this one pairs exactly two modifiers, and the combination
            // alone sets it apart from its neighbours.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.Sprouts), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // RowShift has now appeared in three of the first five pairings, each time with a
            // different partner.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // DoubleShot and ColumnFlip appear here for the first time in this world, since none
            // of the eight entries above uses either of them.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // Ends the first block of nine. By this point eight distinct modifiers have been
            // introduced, and the first boss pool draws on exactly those eight.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));

            // A separate settings object built with the parameterless constructor and filled by
            // SetModifier calls. The puzzle entries instead pass their fixed modifiers straight to
            // the constructor.
            ConfigurationModifierSettings modifierA = new ConfigurationModifierSettings();
            // All eight modifiers used by the preceding puzzles are marked Random, so this boss
            // pool matches the set the player has met so far and adds none.
            modifierA.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierA.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);

            // Takes six values that fall into three equal pairs here. The next pool raises the
            // last four values from 1 to 2, and the final pool raises them again, to 1, 1, 2, 2,
            // 3, 3.
            modifierA.SetMinMaxRanges(0, 0, 1, 1, 1, 1);
            
            // The avatar and player arrays are parallel and four long. Slot 0 pairs TheKing with
            // the Local player, and slots 1 to 3 are RobotHard opponents. The arrays are typed
            // nullable, but no slot here is null. The battle records into its own boss
            // elapsed-seconds stat but passes the same reset stat the puzzle levels use.
            settings.Add(new BossBattleSettings(modifierA, new AvatarType?[] {AvatarType.TheKing, AvatarType.SnowQueen, AvatarType.QueenOfHearts, AvatarType.JungleKing}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard}, 0, BossOrientation.PassingHorizontal, 3, StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12));
            // Starts the second block of nine puzzles. It reuses the same eight modifiers, and
            // none of its nine pairs repeats a pair from the first block.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // Pairs RowShift with DoubleShot; like every entry in this block it differs from its
            // neighbours only in the modifier arguments.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // Sprouts has now been paired with StaggeredBlockLock, RepeatedColorLock,
            // SecondShotPassThrough, ColumnFlip and here DoubleShot.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // Closes the second block just before the second boss, whose pool again holds only
            // these eight modifiers.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            
            // Built as a new object rather than by re-ranging modifierA. If BossBattleSettings
            // keeps the reference it is given, calling SetMinMaxRanges on one shared instance
            // would also change the first boss.
            ConfigurationModifierSettings modifierB = new ConfigurationModifierSettings();
            // Marks the same eight modifiers Random as the first pool, so the only difference
            // between the two pools is the range call below.
            modifierB.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierB.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);

            // Keeps the first pair at 0 and raises the other two pairs from 1 to 2, compared with
            // the first boss.
            modifierB.SetMinMaxRanges(0, 0, 2, 2, 2, 2);
            
            // Same layout as the first boss: Local TheKing in slot 0, three RobotHard opponents
            // with different avatars, PassingHorizontal orientation, and the same 0 and 3
            // arguments and stats.
            settings.Add(new BossBattleSettings(modifierB, new AvatarType?[] {AvatarType.TheKing, AvatarType.SausageKing, AvatarType.QueenBee, AvatarType.LichKing}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3, StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12));
            // Begins the last puzzle block of eight. The first four entries keep two modifiers
            // each.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // From here each puzzle passes three modifiers instead of two. These four triples are
            // the only three-modifier entries in this world.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.DoubleShot, ConfigurationModifier.RepeatedColorLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // The last fixed-modifier puzzle, combining Sprouts, SecondShotPassThrough and
            // ColumnFlip.
            settings.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            
            // Gets an empty ConfigurationModifierSettings with no SetModifier calls. It records
            // into its own infinipuzzle elapsed-seconds stat and shares the puzzle reset stat.
            settings.Add(new InfinipuzzleSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12));

            // The final pool adds ShotBlockers, FloatingBlockers and Wildcards, which no earlier
            // entry in this world uses. Together with the eight from before, that makes eleven
            // Random modifiers.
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
            // NoRepeatedColumns3 completes the eleven; the order of these SetModifier calls
            // matches the earlier pools for the eight shared modifiers.
            modifierC.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);

            // Every value is higher than in modifierB: the first pair rises from 0 to 1, the
            // middle pair stays at 2, and the last pair rises from 2 to 3.
            modifierC.SetMinMaxRanges(1, 1, 2, 2, 3, 3);

            // Unlike the first two bosses, this one uses TransitioningUp orientation and passes 5
            // where they pass 3. The Local player again holds slot 0, facing three RobotHard
            // opponents.
            settings.Add(new BossBattleSettings(modifierC, new AvatarType?[] {AvatarType.TheKing, AvatarType.QueenOfTheNile, AvatarType.GoblinKing, AvatarType.SeaQueen}, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard }, 0, BossOrientation.TransitioningUp, 5, StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12));
            // Returns all thirty entries in insertion order. World12 declares no field for the
            // list, so the list exists only as the argument passed to the base constructor.
            return settings;
        }
    }
}
