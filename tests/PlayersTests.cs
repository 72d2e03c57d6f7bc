/*
 * Tests players end to end: lobby matches driven by scripted input to UnityPlayer.Player, robot
 * brains, the brain's weighted memory node reached through reflection, how profiles are handed
 * out, and how history acks and replays travel. Each test instance points HOME at a fresh
 * temporary folder with a Documents subfolder, and Dispose puts the old value back. The lobby
 * tests share StartLobbyMatchWithARobot, which goes from the title screen into the lobby, turns
 * slot 1 into a hard robot, picks the mode and readies. Those tests then call match.Update once
 * per frame until the round stops or a frame cap runs out.
 */
using System;
using System.IO;
using System.Linq;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Players, robot brains, profiles and the history that network play sends.
    /// </summary>
    public class PlayersTests : IDisposable
    {
        /// <summary>
        /// Temporary folder used as HOME for this test instance; its GUID is formatted with "N",
        /// which gives 32 hex digits with no hyphens.
        /// </summary>
        private readonly string home;
        /// <summary>
        /// Value of HOME before the test, kept so Dispose can put it back; it may be null if HOME
        /// was unset.
        /// </summary>
        private readonly string previousHome;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own HOME folder, and
        /// paths built from HOME resolve inside it; Documents is created first so it already exists
        /// under the new home.
        /// </summary>
        public PlayersTests()
        {
            this.previousHome = Environment.GetEnvironmentVariable("HOME");
            this.home = Path.Combine(Path.GetTempPath(), "tumblestone-p4-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(this.home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", this.home);
        }

        /// <summary>
        /// Restores HOME; passing a null previousHome removes the variable, as
        /// SetEnvironmentVariable does with null.
        /// </summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("HOME", this.previousHome);
        }

        /// <summary>A Tug of War match started from the lobby is built and played: its targeter type is one the targeter factory knows.</summary>
        [Fact]
        public void TugOfWarMatchStartsFromTheLobby()
        {
            // The player is disposed at the end of the block, so each test builds and tears down
            // its own game.
            using (var player = new UnityPlayer.Player())
            {
                StartLobbyMatchWithARobot(player, ModeType.TugOfWar);
                // One more scripted command after the helper's own final wait, given before the
                // match state is checked.
                player.Enter("wait 5");
                Assert.NotNull(player.Start.Versus.Match);
                Assert.Equal(MatchState.Playing, player.Start.Versus.Match.MatchState);
                // The player collects exceptions instead of throwing them, so an empty list means
                // the scripted run raised none.
                Assert.Empty(player.Exceptions);
            }
        }

        /// <summary>The host makes a lobby slot a robot and starts an elimination battle; the robot plays its board until the round is over.</summary>
        [Fact]
        public void RobotPlaysItsBoardToTheEndOfTheRound()
        {
            using (var player = new UnityPlayer.Player())
            {
                var robot = StartLobbyMatchWithARobot(player, ModeType.Elimination);
                var match = player.Start.Versus.Match;
                Assert.Contains(robot, match.Players);
                Assert.IsType<AIPathingBrain>(robot.Brain);

                // Capped at 72,000 Update calls (60 * 60 * 20) so a stuck round cannot hang the
                // test; the loop stops early once MatchState reaches RoundStopping, which relies
                // on the enum's order, since < compares its underlying values.
                for (int frame = 0; frame < 60 * 60 * 20 && match.MatchState < MatchState.RoundStopping; frame++)
                {
                    match.Update(UnityPlayer.Program.FrameTime);
                }

                Assert.True(match.MatchState >= MatchState.RoundStopping);
                // A positive smashed-block count shows the robot actually played moves, not just
                // that the round ended.
                Assert.True(robot.Stats.Get(StatType.TotalBlocksSmashed) > 0);
            }
        }

        /// <summary>On a robot's board in a lobby battle where only one column can start or finish a match of three, the puzzle brain shoots that column.</summary>
        [Fact]
        public void PuzzleBrainShootsTheOnlyColumnThatCanMakeAMatch()
        {
            using (var player = new UnityPlayer.Player())
            {
                StartLobbyMatchWithARobot(player, ModeType.Elimination);
                var match = player.Start.Versus.Match;
                // The settings for the hard robot come from a fresh Settings, indexed by the
                // PlayerType's integer value.
                var aiSettings = new Settings().AISettings[(int)PlayerType.RobotHard];
                // The cap here is 18,000 frames (60 * 60 * 5); each frame is followed by a scan of
                // every robot board that is still playing.
                for (int frame = 0; frame < 60 * 60 * 5 && match.MatchState < MatchState.RoundStopping; frame++)
                {
                    match.Update(UnityPlayer.Program.FrameTime);
                    foreach (var simulation in match.Simulations.Where(s => s.SimulationState == SimulationState.Playing && s.Player.IsRobot))
                    {
                        // The mask stands for the block type the current pattern would drop, and
                        // each column is tested with it for whether it could start or finish a
                        // triplet.
                        byte mask = simulation.Pattern.GetRepresentativeBlockTypeCollisionMask();
                        var columns = Enumerable.Range(0, simulation.Board.NumberOfColumns).Where(k => simulation.CanStartOrCompleteTriplet(mask, k)).ToList();
                        // Only a board with exactly one such column gives a single right answer,
                        // so every other board is skipped and the match keeps running.
                        if (columns.Count == 1)
                        {
                            // A new brain is built for that simulation instead of using the
                            // robot's own, so its plan depends only on the current board.
                            var brain = new AIPuzzlerBrain(aiSettings, simulation.ConfigurationModifierSettings, 1f, new RandomHelperFactory(), simulation.Player);
                            Assert.Equal(columns[0], brain.PlanNextMove(simulation, false));
                            // The test ends at the first board that qualifies.
                            return;
                        }
                    }
                }

                // Reached only if no playing robot board ever had exactly one matching column
                // before the round stopped or the cap ran out.
                Assert.Fail("no board with a single column to match");
            }
        }

        /// <summary>The memory graph draws the brain to untried columns, away from one known to end in failure, and is neutral once all were tried.</summary>
        [Fact]
        public void MemoryGraphWeighsUntriedAndFailedColumns()
        {
            // WeightedNode is looked up by its full name in the brain's assembly, and its members
            // are then reached by name through reflection.
            var nodeType = typeof(AIPuzzlerBrain).Assembly.GetType("Bellalin.Common.Models.Players.Brains.WeightedNode");
            Func<object, string, object[], object> call = (target, name, args) => nodeType.GetMethod(name).Invoke(target, args);
            var root = Activator.CreateInstance(nodeType);
            // Reset is called before any properties are set, so the node starts from its reset
            // state.
            call(root, "Reset", new object[0]);
            // The root is told it has two possible children, standing for columns 0 and 1.
            nodeType.GetProperty("PossibleChildrenCount").SetValue(root, (sbyte)2);
            // Only column 0 gets a child node; column 1 stays untried.
            var tried = call(root, "AddNode", new object[] { 0 });
            // Each weight query passes a new, increasing walk number (1, 2, 3, …) through the
            // pre-increment in the lambda.
            short walk = 0;
            Func<int, float> weight = column => (float)call(root, "GetWeightMultiplier", new object[] { column, ++walk });

            // With neither column known to fail, the tried column 0 and the untried column 1 both
            // get the full weight of 1000.
            Assert.Equal(1000f, weight(0));
            Assert.Equal(1000f, weight(1));

            // The child for column 0 is made a dead end with no possible children, and is then
            // marked as zero steps from failure.
            nodeType.GetProperty("PossibleChildrenCount").SetValue(tried, (sbyte)0);
            call(tried, "SetStepsFromFailureRecursive", new object[] { (sbyte)0, true, 0 });
            // Column 0, now known to fail at once, gets weight 0, while untried column 1 keeps
            // 1000.
            Assert.Equal(0f, weight(0));
            Assert.Equal(1000f, weight(1));
            // The recursive call has pushed the failure up one level: the root is 1 step from
            // failure, one more than its child's 0.
            Assert.Equal((sbyte)1, nodeType.GetProperty("StepsFromFailure").GetValue(root));

            // Lowering the root's possible children to 1 makes the one existing child cover all of
            // them, so the lookup for column 1 turns neutral at 1f.
            nodeType.GetProperty("PossibleChildrenCount").SetValue(root, (sbyte)1);
            Assert.Equal(1f, weight(1));
        }

        /// <summary>The first local player takes the primary profile; later ones, and all in party mode, get guest profiles under its id; with no primary profile, every player is a guest.</summary>
        [Fact]
        public void LocalPlayersAfterTheFirstAreGuestsOfThePrimaryProfile()
        {
            // The factory is built with a null first argument, default settings, and the null
            // repository and entitlement manager.
            using (var factory = new PlayerProfileFactory(null, new Settings(), new NullPlayerRepository(), NullEntitlementManager.Instance))
            {
                var primary = factory.ProfileManager.PrimaryProfile;
                // The first local player gets the primary profile itself, the same instance.
                Assert.Same(primary, factory.CreateProfile(PlayerType.Local));

                var guest = factory.CreateProfile(PlayerType.Local);
                var robot = factory.CreateProfile(PlayerType.RobotHard);
                Assert.IsType<NullProfile>(guest);
                Assert.True(guest.PlayerId.HasParent);
                Assert.True(guest.PlayerId.IsChildOf(primary.PlayerId));
                Assert.Equal(PlayerType.RobotHard, robot.PlayerId.PlayerType);
                // The guest and the robot get different secondary ids, so two profiles made in a
                // row don't clash.
                Assert.NotEqual(guest.PlayerId.SecondaryId, robot.PlayerId.SecondaryId);

                // After ResetProfiles the primary is free again, so the NotSame below comes from
                // party mode alone, and the Same after switching party mode off shows the
                // party-mode request did not take the primary.
                factory.ResetProfiles();
                factory.ProfileManager.PartyMode = true;
                Assert.NotSame(primary, factory.CreateProfile(PlayerType.Local));
                factory.ProfileManager.PartyMode = false;
                Assert.Same(primary, factory.CreateProfile(PlayerType.Local));
            }

            // With no primary profile, every request, local or robot, falls back to a NullProfile.
            using (var factory = new NoPrimaryProfileFactory())
            {
                Assert.Null(factory.ProfileManager.PrimaryProfile);
                Assert.IsType<NullProfile>(factory.CreateProfile(PlayerType.Local));
                Assert.IsType<NullProfile>(factory.CreateProfile(PlayerType.RobotHard));
            }
        }

        /// <summary>A platform's factory that has no primary profile to give.</summary>
        private sealed class NoPrimaryProfileFactory : PlayerProfileFactory
        {
            public NoPrimaryProfileFactory()
                : base(null, new Settings(), new NullPlayerRepository(), NullEntitlementManager.Instance)
            {
            }

            /// <summary>
            /// Returning null here leaves ProfileManager.PrimaryProfile null.
            /// </summary>
            protected override IPlayerProfile CreatePrimaryProfile(ISettings settings)
            {
                return null;
            }
        }

        /// <summary>An ack changes only the entry of its own player; clearing keeps the players and where rows come from.</summary>
        [Fact]
        public void AcksUpdateOnlyTheirOwnPlayer()
        {
            var one = new PlayerId(PlayerType.Network, 11, 0);
            var two = new PlayerId(PlayerType.Network, 12, 0);
            var manager = new HistoryAckManager();
            manager.AddPlayer(one);
            manager.AddPlayer(two);
            // NeedsStats is set so the test can see which acks clear it.
            manager.NeedsStats = true;

            // Player 13 was never added, so its ack is ignored: nothing becomes dirty and
            // NeedsStats stays set.
            manager.UpdateAcks(new[] { new HistoryAck(new PlayerId(PlayerType.Network, 13, 0)) { HistoryEntry = 9 } });
            Assert.False(manager.IsDirty);
            Assert.True(manager.NeedsStats);

            // An ack for a known player copies its entry and position, marks it seen, makes the
            // manager dirty and clears NeedsStats; player one's entry is untouched.
            manager.UpdateAcks(new[] { new HistoryAck(two) { HistoryEntry = 3, HistoryPosition = 40 } });
            Assert.Equal(3, manager.GetHistoryAck(two).HistoryEntry);
            Assert.Equal(40u, manager.GetHistoryAck(two).HistoryPosition);
            Assert.True(manager.GetHistoryAck(two).HistorySeen);
            Assert.False(manager.GetHistoryAck(one).HistorySeen);
            Assert.True(manager.IsDirty);
            Assert.False(manager.NeedsStats);

            manager.RowsFromPlayer = one;
            manager.RowsToAdd = 2;
            // ClearAcks zeroes each entry's position and RowsToAdd, but keeps the registered
            // players and RowsFromPlayer.
            manager.ClearAcks();
            Assert.Equal(0u, manager.GetHistoryAck(two).HistoryPosition);
            Assert.Equal(0u, manager.RowsToAdd);
            Assert.Equal(one, manager.RowsFromPlayer);
            Assert.NotNull(manager.GetHistoryAck(one));
        }

        /// <summary>A shot, rows and a defeat recorded on one machine come out as the same actions on another, once.</summary>
        [Fact]
        public void RecordedHistoryReplaysOnceOnAnotherMachine()
        {
            var local = new PlayerHistory();
            // Column 3 and Fire are combined as flags into one action.
            local.RecordAction(ActionType.ActOnColumn3 | ActionType.Fire);
            local.RecordAddRows(18);
            local.RecordDefeat(42);

            var remote = new PlayerHistory();
            // The remote reads the local buffer from offset 0 up to HistoryDataUsed bytes.
            var actions = remote.ApplyRemoteData(local.HistoryData, 0, local.HistoryDataUsed).ToList();

            // Three recorded events come back as four actions: the 18 rows are split across
            // actions 1 and 2, and the defeat is the fourth.
            Assert.Equal(4, actions.Count);
            Assert.Equal(ActionType.ActOnColumn3 | ActionType.Fire, actions[0].Action);
            // The first action replayed is flagged as the first playing action.
            Assert.True(actions[0].FirstPlayingAction);
            Assert.Equal(18, actions[1].RowsToAdd + actions[2].RowsToAdd);
            Assert.True(actions[3].PlayerDefeated);
            Assert.Equal(40, actions[3].RowsToAdd);
            // Applying the same range again yields nothing, so replaying a window that has already
            // been applied adds no actions twice.
            Assert.Empty(remote.ApplyRemoteData(local.HistoryData, 0, local.HistoryDataUsed));
        }

        /// <summary>Title &gt; Multiplayer; in the lobby the host selects the second slot and steps it to a hard robot, picks the mode on the lobby menu's first entry and readies.</summary>
        private static IPlayer StartLobbyMatchWithARobot(UnityPlayer.Player player, ModeType mode)
        {
            // From the title screen, "down" then "a" enter Multiplayer, and the game's current
            // state is then the lobby's Configuring state.
            player.Enter("down");
            player.Enter("a");
            var lobby = (Configuring)player.Start.Game.CurrentState;
            // Each loop presses a key only until its target is reached and is bounded, so a wrong
            // menu state fails the asserts below instead of hanging.
            for (int i = 0; i < 4 && lobby.SelectedIndex != 1; i++)
            {
                player.Enter("right");
            }

            // The slot's player object is read again on each loop check, since its PlayerType
            // changes in place as "up" cycles the slot type.
            var robot = player.Start.Versus.SessionManager.CurrentSession.Players[1];
            for (int i = 0; i < 7 && robot.PlayerType != PlayerType.RobotHard; i++)
            {
                player.Enter("up");
            }

            // "start" opens the lobby menu, whose first entry is the mode, and "right" steps
            // through the modes.
            player.Enter("start");
            for (int i = 0; i < 3 && player.Start.Versus.MatchSettings.ModeType != mode; i++)
            {
                player.Enter("right");
            }

            Assert.Equal(PlayerType.RobotHard, robot.PlayerType);
            Assert.Equal(mode, player.Start.Versus.MatchSettings.ModeType);
            // "b" leaves the menu and "a" readies; the wait then gives the match time to start
            // before the robot is returned.
            player.Enter("b");
            player.Enter("a");
            player.Enter("wait 5");
            return robot;
        }
    }
}
