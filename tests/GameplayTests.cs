using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bellalin.Common.Models;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;
using CSharpUtils;
using Tumblestone.Sounds;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Single-player arcade play, and the board rules it rests on.
    /// </summary>
    public class GameplayTests : IDisposable
    {
        private const float Frame = UnityPlayer.Program.FrameTime;
        private readonly string home;
        private readonly string previousHome;

        public GameplayTests()
        {
            this.previousHome = Environment.GetEnvironmentVariable("HOME");
            this.home = Path.Combine(Path.GetTempPath(), "tumblestone-p3-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(this.home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", this.home);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HOME", this.previousHome);
        }

        /// <summary>Heartbeat from Arcade Mode; the ship moves and fires, three of a colour clear, rows come in until the board is full, and the round ends with its results.</summary>
        [Fact]
        public void HeartbeatRoundIsPlayedToItsEnd()
        {
            using (var unity = new UnityPlayer.Player())
            {
                foreach (var line in new[] { "down", "down", "a", "down", "a", "wait 5" })
                {
                    unity.Enter(line);
                }

                var match = unity.Start.Versus.Match;
                var simulation = match.Simulations.Single();
                Assert.Equal(MatchState.Playing, match.MatchState);
                int patternsCompleted = 0;
                int rowsAdded = 0;
                simulation.PatternComplete += (sender, e) => patternsCompleted++;
                simulation.Board.RowAdded += (sender, e) => rowsAdded++;

                foreach (int column in PlanThreeOfAColour(simulation))
                {
                    while (simulation.Ship.Column != column)
                    {
                        int before = simulation.Ship.Column;
                        unity.Enter(column < before ? "left" : "right");
                        Assert.Equal(before + Math.Sign(column - before), simulation.Ship.Column);
                    }

                    unity.Enter("a");
                }

                unity.Enter("wait 1");
                Assert.Equal(1, patternsCompleted);

                for (int wait = 0; wait < 120 && match.MatchState == MatchState.Playing; wait++)
                {
                    unity.Enter("wait 0.5");
                }

                Assert.True(rowsAdded > 0);
                Assert.True(simulation.Board.IsFull);
                Assert.NotEqual(MatchState.Playing, match.MatchState);
                unity.Enter("wait 5");
                Assert.Equal(GameStateType.Configuring, unity.Start.Game.CurrentState.GameStateType);
            }
        }

        /// <summary>Three blocks of one colour picked up clear; a fourth colour picked up after them starts a new pattern.</summary>
        [Fact]
        public void ThreeOfAColourClear()
        {
            using (var unity = StartArcade())
            {
                var players = new List<IPlayer> { unity.Start.Versus.Match.Players[0] };
                var simulation = NewSimulation(players[0], ModeType.Freeplay, BlockType.Blue, BlockType.Red);
                int patternsCompleted = 0;
                simulation.PatternComplete += (sender, e) => patternsCompleted++;

                for (int column = 0; column < 3; column++)
                {
                    FireAt(simulation, players, column);
                    Assert.Equal(column < 2 ? column + 1 : 0, simulation.CurrentBlocksShotInSequence);
                }

                Assert.Equal(1, patternsCompleted);
                Assert.All(simulation.Board.Columns.Take(3), column => Assert.Equal(new[] { BlockType.Red }, column.Select(b => b.BlockType)));
                Assert.All(simulation.Board.Columns.Skip(3), column => Assert.Equal(new[] { BlockType.Red, BlockType.Blue }, column.Select(b => b.BlockType)));

                FireAt(simulation, players, 3);
                Assert.Equal(1, simulation.CurrentBlocksShotInSequence);
                Assert.Equal(1, patternsCompleted);
            }
        }

        /// <summary>A shot at an empty column finds no block: nothing is picked up and the board stays as it was.</summary>
        [Fact]
        public void ShotAtAnEmptyColumnFindsNoBlock()
        {
            using (var unity = StartArcade())
            {
                var players = new List<IPlayer> { unity.Start.Versus.Match.Players[0] };
                var simulation = NewSimulation(players[0], ModeType.Freeplay);

                FireAt(simulation, players, 1);

                Assert.Equal(0, simulation.CurrentBlocksShotInSequence);
                Assert.All(simulation.Board.Columns, column => Assert.Empty(column));
                Assert.Equal(new[] { PieceType.Ship }, simulation.Board.Pieces.Where(p => p.IsActive).Select(p => p.PieceType));
            }
        }

        /// <summary>A new row comes in on top of every column and the rows below shift one down.</summary>
        [Fact]
        public void AddedRowComesInOnTopAndTheRowsBelowShiftDown()
        {
            using (var unity = StartArcade())
            {
                var players = new List<IPlayer> { unity.Start.Versus.Match.Players[0] };
                var simulation = NewSimulation(players[0], ModeType.Freeplay, BlockType.Blue, BlockType.Red);
                var blue = simulation.Board.Columns[0][1];
                int blueRow = blue.Row;

                simulation.AddRow(BlockType.Green, BlockType.Green.GetCollisionMask());
                Run(simulation, players, 1f);

                Assert.All(simulation.Board.Columns, column => Assert.Equal(new[] { BlockType.Green, BlockType.Red, BlockType.Blue }, column.Select(b => b.BlockType)));
                Assert.Same(blue, simulation.Board.Columns[0][2]);
                Assert.Equal(blueRow + 1, blue.Row);
            }
        }

        /// <summary>In Marathon, rows coming in until a column reaches the ship fill the board, and the board is lost.</summary>
        [Fact]
        public void FullColumnLosesTheBoard()
        {
            using (var unity = StartArcade())
            {
                var players = new List<IPlayer> { unity.Start.Versus.Match.Players[0] };
                var simulation = NewSimulation(players[0], ModeType.Marathon);
                int defeats = 0;
                simulation.Defeated += (sender, e) => defeats++;

                while (defeats == 0)
                {
                    Assert.False(simulation.Board.IsFull);
                    simulation.AddRow(BlockType.Green, BlockType.Green.GetCollisionMask());
                    Run(simulation, players, 1f);
                }

                Assert.True(simulation.Board.IsFull);
                Assert.True(simulation.Board.Columns[0].Count >= simulation.Board.NumberOfRows);
                Assert.Equal(SimulationState.Defeated, simulation.SimulationState);
            }
        }

        /// <summary>Picking up every block empties the board, which comes back with bonus wildcards at the bottom.</summary>
        [Fact]
        public void EmptiedBoardComesBackWithBonusWildcards()
        {
            using (var unity = StartArcade())
            {
                var players = new List<IPlayer> { unity.Start.Versus.Match.Players[0] };
                var simulation = NewSimulation(players[0], ModeType.Freeplay, BlockType.Yellow);
                int emptied = 0;
                simulation.Emptied += (sender, e) => emptied++;

                for (int column = 0; column < simulation.Board.NumberOfColumns; column++)
                {
                    FireAt(simulation, players, column);
                }

                Run(simulation, players, 2f);
                Assert.Equal(1, emptied);
                Assert.All(simulation.Board.Columns, column => Assert.Equal(BlockType.Wildcard, column.Last().BlockType));
                Assert.All(simulation.Board.Columns, column => Assert.Contains(column, b => b.BlockType == BlockType.ShotBlocker));
            }
        }

        /// <summary>Puzzle Race under Row Shift and No Repeated Columns 3: a shot that mismatches is counted and play goes on, the row shift carrying only the blocks of its row (the board's search for a triplet after the shot, which shifts and undoes, threw), and every column stays in row order.</summary>
        [Fact]
        public void RowShiftWithNoRepeatedColumns3PlaysThroughAMismatch()
        {
            using (var unity = StartArcade())
            {
                var players = new List<IPlayer> { unity.Start.Versus.Match.Players[0] };
                var settings = PuzzleSettings(ModeType.PuzzleRace, ConfigurationModifier.RowShift, ConfigurationModifier.NoRepeatedColumns3);
                settings.PuzzleSettings.MinimumPuzzleDifficulty = 1f;
                var simulation = StartPuzzle(players, settings);

                foreach (int column in new[] { 3, 1, 2, 3, 1, 2, 4, 2, 4, 3, 0, 4, 1, 1, 1, 3, 3, 4, 1, 2, 0, 1, 2, 4, 1, 2, 4, 0, 0, 3, 1, 1, 4, 0, 1 })
                {
                    FireAt(simulation, players, column);
                }

                Assert.True(simulation.HasMadeMismatch);
                Assert.Equal(SimulationState.Playing, simulation.SimulationState);
                for (int column = 0; column < simulation.Board.NumberOfColumns; column++)
                {
                    var blocks = simulation.Board.Columns[column];
                    Assert.All(blocks, block => Assert.Equal(column, block.Column));
                    Assert.Equal(blocks.Select(block => block.Row).OrderBy(row => row), blocks.Select(block => block.Row));
                }
            }
        }

        /// <summary>A puzzle drawn for a lobby's modifier set is cleared by its stored solution under that set: the board takes the solution's first shots away before play, the rest empty it.</summary>
        [Fact]
        public void PuzzleDrawnForALobbyModifierSetIsClearedByItsStoredSolution()
        {
            using (var unity = StartArcade())
            {
                var players = new List<IPlayer> { unity.Start.Versus.Match.Players[0] };
                var settings = PuzzleSettings(ModeType.PuzzleRace, ConfigurationModifier.NoRepeatedColumns3);
                var simulation = StartPuzzle(players, settings);
                int emptied = 0;
                simulation.Emptied += (sender, e) => emptied++;

                int preCleared = simulation.ConfigurationModifierSettings.GetNumberOfBlocksToRemoveForRubberBanding(RubberBandingType.None);
                foreach (int column in StoredSolution(settings.PuzzleSettings.PuzzleId, preCleared).TakeWhile(column => emptied == 0).Take(100))
                {
                    FireAt(simulation, players, column);
                }

                Assert.Equal(1, emptied);
            }
        }

        /// <summary>Puzzle Race with the final shot's slow-down turned off: every shot, the one that empties the board too, plays the fire sound of the ship's character, not the double shot's.</summary>
        [Fact]
        public void ShotThatEmptiesTheBoardPlaysTheFireSoundOfTheShipsCharacter()
        {
            using (var unity = StartArcade())
            {
                var players = new List<IPlayer> { unity.Start.Versus.Match.Players[0] };
                var settings = PuzzleSettings(ModeType.PuzzleRace);
                settings.MatchModeSettings.MatchLimitSetting.SlowDownFinalShot = false;
                var simulation = StartPuzzle(players, settings);
                int emptied = 0;
                simulation.Emptied += (sender, e) => emptied++;
                var previousOut = Console.Out;
                var output = new StringWriter();
                Console.SetOut(output);
                try
                {
                    int preCleared = simulation.ConfigurationModifierSettings.GetNumberOfBlocksToRemoveForRubberBanding(RubberBandingType.None);
                    foreach (int column in StoredSolution(settings.PuzzleSettings.PuzzleId, preCleared).TakeWhile(column => emptied == 0).Take(100))
                    {
                        FireAt(simulation, players, column);
                    }
                }
                finally
                {
                    Console.SetOut(previousOut);
                }

                Assert.Equal(1, emptied);
                Assert.Contains("[sound] " + simulation.Ship.FireSound + " ", output.ToString());
                Assert.DoesNotContain("[sound] " + SoundEffect.FireDoubleShot, output.ToString());
            }
        }

        /// <summary>Infinite Puzzle under Repeated Color Lock starts with its small puzzle whole, every block live (no pre-clear shot a locked block), and a mismatched shot, with bad moves not blocked, counts as a mistake while play goes on.</summary>
        [Fact]
        public void InfinitePuzzleMismatchUnderRepeatedColorLockIsCountedAsAMistake()
        {
            using (var unity = StartArcade())
            {
                var players = new List<IPlayer> { unity.Start.Versus.Match.Players[0] };
                var settings = PuzzleSettings(ModeType.InfinitePuzzle, ConfigurationModifier.RepeatedColorLock);
                settings.MatchModeSettings.MatchLimitSetting.BlockBadMoves = false;
                settings.PuzzleSettings.MaximumPuzzleDifficulty = 0f;
                var simulation = StartPuzzle(players, settings);

                var bottoms = simulation.Board.Columns.Select((column, index) => new { index, block = column.LastOrDefault() }).Where(b => b.block != null && b.block.BlockType.IsStandardColor()).ToList();
                Assert.All(simulation.Board.Columns.SelectMany(column => column), block => Assert.True(block.IsAlive));
                FireAt(simulation, players, bottoms[0].index);
                FireAt(simulation, players, bottoms.First(b => b.block.BlockType != bottoms[0].block.BlockType).index);

                Assert.Equal(1, simulation.Player.Stats.Get(StatType.MismatchesInRound));
                Assert.Equal(SimulationState.Playing, simulation.SimulationState);
            }
        }

        /// <summary>A battle's attacks go to the other playing boards at random, not in turn.</summary>
        [Fact]
        public void BattleAttacksGoToTheOtherBoardsAtRandom()
        {
            using (var unity = StartArcade())
            {
                var player = unity.Start.Versus.Match.Players[0];
                var simulations = new List<ISimulation> { NewSimulation(player, ModeType.Freeplay), NewSimulation(player, ModeType.Freeplay), NewSimulation(player, ModeType.Freeplay) };
                var settings = new Settings();
                settings.MatchModeSettings = settings.MatchModesAvailable[(int)ModeType.Freeplay];
                var targeter = SimulationTargeterFactory.GetSimulationTargeter(settings);

                var targets = Enumerable.Range(0, 40).Select(attack => targeter.GetTargetForAttack(simulations[0], simulations)).ToList();
                Assert.Equal(simulations.Skip(1), targets.Distinct().OrderBy(simulations.IndexOf));
                Assert.Contains(true, targets.Zip(targets.Skip(1), (first, second) => first == second));
            }
        }

        private static UnityPlayer.Player StartArcade()
        {
            var unity = new UnityPlayer.Player();
            foreach (var line in new[] { "down", "down", "a", "a", "wait 5" })
            {
                unity.Enter(line);
            }

            return unity;
        }

        /// <summary>
        /// A simulation made by the program's factory for a board of the mode with six columns and
        /// no starting rows, playing, with the given rows added bottom first.
        /// </summary>
        private static ISimulation NewSimulation(IPlayer player, ModeType modeType, params BlockType[] rowsFromTheBottom)
        {
            var settings = new Settings();
            settings.MatchModeSettings = settings.MatchModesAvailable[(int)modeType];
            settings.MatchModeSettings.NumberOfColumns = 6;
            settings.MatchModeSettings.StartingNumberOfRows = 0;
            var simulation = new SimulationFactory(new SoundDevice(), settings, new PuzzleModeFactory()).Create(player, 0f, null, false, 0, false, 0);
            var players = new List<IPlayer> { player };
            simulation.Setup();
            simulation.Start(players);
            foreach (var blockType in rowsFromTheBottom)
            {
                simulation.AddRow(blockType, blockType.GetCollisionMask());
            }

            Run(simulation, players, 2f);
            Assert.Equal(SimulationState.Playing, simulation.SimulationState);
            return simulation;
        }

        /// <summary>Settings for a puzzle board of the mode under the given modifiers, its puzzles of the mode's format.</summary>
        private static Settings PuzzleSettings(ModeType modeType, params ConfigurationModifier[] modifiers)
        {
            var settings = new Settings();
            settings.MatchModeSettings = settings.MatchModesAvailable[(int)modeType];
            foreach (var modifier in modifiers)
            {
                settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings.SetModifier(modifier, ConfigurationModifierAvailability.Enabled);
            }

            settings.PuzzleSettings.PuzzleFormat = settings.MatchModeSettings.PuzzleFormat;
            return settings;
        }

        /// <summary>A puzzle board made by the program's factories from the settings: its puzzle drawn for its modifiers, set up, started, its rows in.</summary>
        private static ISimulation StartPuzzle(List<IPlayer> players, Settings settings)
        {
            var factory = new PuzzleModeFactory();
            settings.PuzzleSettings.PuzzleId = factory.GetNextPuzzleID(new RandomHelper(), settings.PuzzleSettings, settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings);
            var simulation = new SimulationFactory(new SoundDevice(), settings, factory).Create(players[0], 0f, null, false, 0, false, 0);
            simulation.Setup();
            simulation.Start(players);
            Run(simulation, players, 5f);
            return simulation;
        }

        private static void FireAt(ISimulation simulation, List<IPlayer> players, int column)
        {
            while (simulation.Ship.Column != column)
            {
                if (column < simulation.Ship.Column)
                {
                    simulation.MoveLeft(false, players);
                }
                else
                {
                    simulation.MoveRight(false, players);
                }

                Run(simulation, players, 0.25f);
            }

            simulation.FireWeapon(false, false);
            Run(simulation, players, 1f);
        }

        private static void Run(ISimulation simulation, List<IPlayer> players, float seconds)
        {
            for (float time = 0; time < seconds; time += Frame)
            {
                simulation.Update(Frame, players);
            }
        }

        /// <summary>A puzzle's stored solution from the given shot on: the file keeps it whole, past the shots that PuzzleData reads for the board's pre-clear.</summary>
        private static IEnumerable<int> StoredSolution(int puzzleId, int firstShot)
        {
            var stream = new MemoryStream();
            typeof(PuzzleModeFactory).Assembly.GetManifestResourceStream("Bellalin.Common.Models.data.Puzzles.bytes").CopyTo(stream);
            var data = stream.ToArray();
            for (int shot = firstShot; ; shot++)
            {
                yield return new PuzzleData(new BitReader(data, (int)BitConverter.ToUInt32(data, 2 + 4 * puzzleId)), shot + 1).Solution[shot];
            }
        }

        /// <summary>Columns to fire at, in turn, to pick up three blocks of one colour from the bottoms of the columns.</summary>
        internal static List<int> PlanThreeOfAColour(ISimulation simulation)
        {
            foreach (BlockType colour in new[] { BlockType.Red, BlockType.Yellow, BlockType.Blue, BlockType.Green, BlockType.Purple, BlockType.Gray })
            {
                var heights = simulation.Board.Columns.Select(c => c.Count).ToArray();
                var plan = new List<int>();
                for (bool found = true; found && plan.Count < 3;)
                {
                    found = false;
                    for (int column = 0; column < heights.Length && plan.Count < 3; column++)
                    {
                        if (heights[column] > 0 && simulation.Board.Columns[column][heights[column] - 1].BlockType == colour)
                        {
                            heights[column]--;
                            plan.Add(column);
                            found = true;
                        }
                    }
                }

                if (plan.Count == 3)
                {
                    return plan;
                }
            }

            throw new InvalidOperationException("no three of a colour at the bottoms of the columns");
        }
    }
}
