using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Resources;
using Tumblestone;
using UnityPlayer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Menus, the state stack of Game, the lobby and the story map, through the player as a user
    /// drives it; its data folder under a temporary home.
    /// </summary>
    [Collection( "Player" )]
    public class GameStatesTests : IDisposable
    {
        private readonly string home;
        private readonly string previousHome;

        public GameStatesTests()
        {
            // xUnit creates a new instance for every test, so each test gets its own home, and
            // Dispose puts back the HOME it found.
            this.previousHome = Environment.GetEnvironmentVariable( "HOME" );
            this.home = Path.Combine( Path.GetTempPath(), "tumblestone-states-" + Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( Path.Combine( this.home, "Documents" ) );
            Environment.SetEnvironmentVariable( "HOME", this.home );
            // A match that another test left mid-way leaves the lobby's static flag for challenge results set.
            Configuring.ShowChallenges = false;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable( "HOME", this.previousHome );
        }

        /// <summary>A menu opens and closes with the buttons, a platform popup shows an alert that a closes, and idling on Title starts attract mode.</summary>
        [Fact]
        public void MenusOpenAndCloseAlertsCloseAndIdleAttracts()
        {
            using( var player = new Player() )
            {
                // b goes back one menu level; a on Credits returns to SelectExtra, and b from
                // there returns to Title.
                Choose( player, StringId.StartArcadeMode );
                Assert.Equal( GameStateType.SelectMode, State( player ) );
                player.Enter( "b" );
                Choose( player, StringId.ViewExtras );
                Choose( player, StringId.ViewCredits );
                Assert.Equal( GameStateType.Credits, State( player ) );
                player.Enter( "a" );
                Assert.Equal( GameStateType.SelectExtra, State( player ) );
                player.Enter( "b" );
                Assert.Equal( GameStateType.Title, State( player ) );

                // The null sender and popup id 0 are passed as given. The short wait lets an
                // update pass so the queued alert can show.
                PlatformServices( player ).ShowErrorPoup( null, new GenericPopupEventArgs( 0, default( GenericPopupType ), StringId.ErrorBooted, StringId.ErrorBootedExplanation ) );
                player.Enter( "wait 0.1" );
                Assert.Equal( GameStateType.Alert, State( player ) );
                player.Enter( "a" );
                Assert.Equal( GameStateType.Title, State( player ) );

                // Thirty-one seconds of idling on Title is enough for attract mode to start.
                player.Enter( "wait 31" );
                Assert.Equal( GameStateType.Attracting, State( player ) );
            }
        }

        /// <summary>Two pads join the lobby, one picks an avatar, a modifier is turned on; a Puzzle Race under it is won by the robot, a battle is played to a winner on the big pedestal, and all ready again starts the rematch; ties share a place.</summary>
        [Fact]
        public void TwoPadsJoinPickAvatarsAndModifiersPlayToARankedWinnerAndARematch()
        {
            using( var player = new Player() )
            {
                Choose( player, StringId.StartMultiPlayer );
                var lobby = (Configuring)player.Start.Game.CurrentState;
                // The lobby is given a second before the pads press, and the joins are expected to
                // count from that point.
                player.Enter( "wait 1" );
                player.Enter( "p1 a" );
                player.Enter( "p2 a" );
                // Three local slots: the host plus the two pads that joined. The remaining slot
                // keeps its robot.
                Assert.Equal( 3, lobby.Simulations.OfType<SimulationToConfigure>().Count( slot => slot.Player.PlayerType == PlayerType.Local ) );

                var joined = Slot( lobby, 1 );
                var host = player.Start.Game.ProfileManager.PrimaryProfile;
                host.UnlockableSettings.UnlockAvatar( AvatarType.JungleKing );
                host.UnlockableSettings.UnlockModifier( ConfigurationModifier.FloatingBlockers );
                // Clearing the pending lists keeps the unlocks from being announced, so the
                // presses that follow reach the lobby.
                AvatarUnlockedMenu.PendingUnlockedAvatars.Clear();
                ModifierUnlockedMenu.PendingUnlockedModifiers.Clear();
                // y opens avatar selection for p1's slot, right steps through the avatars, and the
                // second y confirms the choice.
                player.Enter( "p1 y" );
                while( joined.AvatarSelector.CurrentAvatar != AvatarType.JungleKing )
                {
                    player.Enter( "p1 right" );
                }

                player.Enter( "p1 y" );
                Assert.Equal( AvatarType.JungleKing, joined.Player.AvatarType );

                player.Enter( "start" );
                player.Enter( "down" );
                player.Enter( "a" );
                Choose( player, StringId.ConfigureModifiers );
                var modifiersMenu = (MenuGameStateBase)player.Start.Game.CurrentState;
                // Moves down until the selected row holds the modifier command.
                while( !( modifiersMenu.Options[modifiersMenu.SelectedOptionsIndex].InnerCommand is ConfigurationModifierCommand ) )
                {
                    player.Enter( "down" );
                }

                var modifiers = (ConfigurationModifierCommand)modifiersMenu.Options[modifiersMenu.SelectedOptionsIndex].InnerCommand;
                while( modifiers.SelectedModifier != ConfigurationModifier.FloatingBlockers )
                {
                    player.Enter( "right" );
                }

                // After two presses the label of the active modifiers reads
                // ConfigurationModifierTogglingBlockers.
                player.Enter( "a" );
                player.Enter( "a" );
                Assert.Equal( StringId.ConfigurationModifierTogglingBlockers, modifiers.ActiveModifiers.StringId );
                // Three b presses back out of the menus to the lobby.
                player.Enter( "b" );
                player.Enter( "b" );
                player.Enter( "b" );

                // The lobby's first mode, a Puzzle Race under that modifier: the robot in the last slot solves puzzles until it has won the match.
                var settings = (ISettings)Field( player.Start.Versus, "settings" );
                Assert.Equal( ModeType.PuzzleRace, settings.MatchModeSettings.ModeType );
                // The limit is set before readying, so the match starts under option 0.
                settings.MatchModeSettings.MatchLimitSetting.SelectedOptionIndex = 0;
                ReadyAll( player );
                Assert.All( player.Start.Versus.Match.Simulations, board => Assert.True( board.ConfigurationModifierSettings.HasModifierEnabled( ConfigurationModifier.FloatingBlockers ) ) );
                var slots = PlayToTheResults( player );
                Assert.Equal( PedestalType.Big, slots.Single( slot => slot.Player.IsRobot ).Player.GamePerformance.PedestalType );

                // The lobby menu's first entry changes the mode; a battle ends when a board is left.
                player.Enter( "start" );
                // start, right and b switch the mode from PuzzleRace to Elimination.
                player.Enter( "right" );
                player.Enter( "b" );
                Assert.Equal( ModeType.Elimination, settings.MatchModeSettings.ModeType );
                settings.MatchModeSettings.MatchLimitSetting.SelectedOptionIndex = 0;
                ReadyAll( player );
                var match = player.Start.Versus.Match;
                // The avatar chosen in the lobby is carried onto slot 1's board.
                Assert.Equal( AvatarType.JungleKing, match.Simulations[1].Player.AvatarType );
                PlayToTheResults( player );

                // Readying again from the results starts a rematch, which is a new Match object.
                ReadyAll( player );
                Assert.Equal( GameStateType.Playing, State( player ) );
                Assert.NotSame( match, player.Start.Versus.Match );

                bool noWinner;
                // Placements come from the primary stat. 80, 80, 50, 10 give places 1, 1, 3, 4:
                // the tie shares first and the next board skips to third. If all four boards are
                // equal, every place is 0 and noWinner is set.
                var points = new[] { 50, 80, 80, 10 };
                match = player.Start.Versus.Match;
                for( var i = 0; i < points.Length; i++ )
                {
                    match.Simulations[i].Player.Stats.Set( settings.MatchModeSettings.PrimaryStat.Value, points[i] );
                }

                Assert.Equal( new[] { 3, 1, 1, 4 }, player.Start.Versus.CalculatePlacements( out noWinner ) );
                Assert.False( noWinner );
                for( var i = 0; i < points.Length; i++ )
                {
                    match.Simulations[i].Player.Stats.Set( settings.MatchModeSettings.PrimaryStat.Value, 30 );
                }

                Assert.Equal( new[] { 0, 0, 0, 0 }, player.Start.Versus.CalculatePlacements( out noWinner ) );
                Assert.True( noWinner );
            }
        }

        /// <summary>The map shows World 1's levels; the first plays its cutscene panel by panel, caption by caption, then its puzzle, whose solution clears it; the avatar walks on to the next level, which starts.</summary>
        [Fact]
        public void StoryLevelPlaysItsCutsceneThenItsPuzzle()
        {
            using( var player = new Player() )
            {
                var profile = player.Start.Game.ProfileManager.PrimaryProfile;
                // World and level are set before the map opens, so it opens on level 100 of World
                // 1.
                profile.SelectedWorld = 0;
                profile.SelectedLevelId = 100;
                Choose( player, StringId.StartStoryMode );
                var overworld = (Overworld)player.Start.Game.CurrentState;
                Assert.Equal( 30, overworld.SelectedWorld.Levels.Length );
                Assert.Equal( AvatarType.QueenOfTheNile, overworld.SelectedWorld.Player );

                // The map is given two seconds before it takes a; a further second lets the
                // cutscene start.
                player.Enter( "wait 2" );
                player.Enter( "a" );
                player.Enter( "wait 1" );
                var cutscene = (CutscenePlayer)player.Start.Game.CurrentState;
                var panels = new System.Collections.Generic.List<PanelId>();
                var captions = new System.Collections.Generic.List<StringId>();
                // One entry per caption until the state changes. World1Intro1 carries two
                // captions, so it appears twice.
                while( player.Start.Game.CurrentState == cutscene )
                {
                    panels.Add( cutscene.CurrentPanelId );
                    captions.Add( cutscene.CurrentCaption.Text );
                    player.Enter( "wait 2" );
                    player.Enter( "a" );
                }

                Assert.Equal( new[] { PanelId.World1Intro1, PanelId.World1Intro1, PanelId.World1Intro2 }, panels );
                Assert.Equal( new[] { StringId.World1IntroCaption1, StringId.World1IntroCaption2, StringId.World1IntroCaption3 }, captions );
                Assert.True( profile.GetLevelStatus( 100 ).HasSeenCutscene );
                Assert.Equal( GameStateType.Playing, State( player ) );
                var settings = (ISettings)Field( player.Start.Versus, "settings" );
                Assert.Equal( ModeType.StandardStoryPuzzle, settings.MatchModeSettings.ModeType );
                Assert.Equal( 0, settings.PuzzleSettings.PuzzleId );

                // The rest of puzzle 0's solution, after the 21 moves that rubber banding clears before play.
                var simulation = player.Start.Versus.Match.Simulations.Single();
                // Twelve blocks remain: one per column in the list below. Each up is pressed only
                // once the ship is on that column.
                Assert.Equal( 12, simulation.Board.Columns.Sum( column => column.Count ) );
                foreach( var column in new[] { 0, 2, 1, 4, 0, 2, 3, 3, 2, 1, 0, 4 } )
                {
                    while( simulation.Ship.Column != column )
                    {
                        var before = simulation.Ship.Column;
                        player.Enter( column < before ? "left" : "right" );
                        // A move has to change the column; otherwise the loop would never end.
                        Assert.NotEqual( before, simulation.Ship.Column );
                    }

                    player.Enter( "up" );
                }

                // The wait lets the clear register; after a and three more seconds the map has
                // sent the avatar on to level 101, which runs puzzle 1.
                player.Enter( "wait 5" );
                Assert.True( profile.GetLevelStatus( 100 ).IsCleared() );
                player.Enter( "a" );
                player.Enter( "wait 3" );
                // Back on the map the avatar walks on to the next level, which starts by itself.
                Assert.Equal( GameStateType.Playing, State( player ) );
                Assert.Equal( 101, profile.SelectedLevelId );
                Assert.Equal( 1, settings.PuzzleSettings.PuzzleId );
                // The data folder outlives the test: level 100 is left as the other tests expect it.
                profile.GetLevelStatus( 100 ).Type = 0;
                profile.SelectedLevelId = 100;
            }
        }

        /// <summary>Push stacks a state; a pop with a target unwinds every entry above it, exiting only the states that leave.</summary>
        [Fact]
        public void PopToATargetUnwindsTheStackDownToIt()
        {
            using( var player = new Player() )
            {
                // Each push calls Enter on the state pushed. When a pop returns to a state, Enter
                // is called on it again.
                var root = new TestState( GameStateType.Title );
                var game = NewGame( player, root );
                var mode = new TestState( GameStateType.SelectMode );
                var lobby = new TestState( GameStateType.Configuring );
                var menu = new TestState( GameStateType.LobbyMenu );

                root.Go( mode, GameStateChangeType.Push );
                mode.Go( lobby, GameStateChangeType.Push );
                lobby.Go( menu, GameStateChangeType.Push );
                Assert.Same( menu, game.CurrentState );

                // A target of None pops only the top entry.
                menu.Back( GameStateType.None );
                Assert.Same( lobby, game.CurrentState );
                Assert.Equal( 2, lobby.Entered );

                lobby.Go( menu, GameStateChangeType.Push );
                // Popping to Title removes menu, lobby and mode. ExitWhenBelowOverlay runs once
                // each on lobby and mode, and never on root, which stays.
                menu.Back( GameStateType.Title );
                Assert.Same( root, game.CurrentState );
                Assert.Equal( 1, mode.ExitedBelow );
                Assert.Equal( 1, lobby.ExitedBelow );
                Assert.Equal( 0, root.ExitedBelow );

                // Replace makes mode the bottom of the stack, so a pop with nothing below it
                // leaves mode where it is.
                root.Go( mode, GameStateChangeType.Replace );
                Assert.Same( mode, game.CurrentMainState );
                mode.Back( GameStateType.None );
                Assert.Same( mode, game.CurrentState );
            }
        }

        /// <summary>An overlay sits over the main state, which keeps running below it; closing it or replacing the main state drops it.</summary>
        [Fact]
        public void OverlaysStayOverTheMainStateUntilClosed()
        {
            using( var player = new Player() )
            {
                var root = new TestState( GameStateType.Title );
                var game = NewGame( player, root );
                var playing = new TestState( GameStateType.Playing );
                var pause = new TestState( GameStateType.Pausing, true );
                var confirm = new TestState( GameStateType.ConfirmationMenu, true );

                root.Go( playing, GameStateChangeType.Push );
                playing.Go( pause, GameStateChangeType.Push );
                Assert.Same( playing, game.CurrentMainState );
                Assert.Same( pause, game.CurrentOverlayState );
                // The main state under an overlay has UpdateWhenBelowOverlay called once for each
                // Game.Update.
                game.Update( 0.1f );
                Assert.Equal( 1, playing.UpdatedBelow );

                pause.Go( confirm, GameStateChangeType.Push );
                Assert.Same( confirm, game.CurrentOverlayState );
                // Closing the top overlay drops the pause under it too, returning straight to the
                // main state.
                confirm.Close();
                Assert.Same( playing, game.CurrentState );
                Assert.Null( game.CurrentOverlayState );

                playing.Go( pause, GameStateChangeType.Push );
                var lobby = new TestState( GameStateType.Configuring );
                // ReplaceNonOverlay swaps the main state and drops the overlays above it. A pop
                // from lobby then returns to root.
                pause.Go( lobby, GameStateChangeType.ReplaceNonOverlay );
                Assert.Same( lobby, game.CurrentState );
                Assert.Null( game.CurrentOverlayState );
                lobby.Back( GameStateType.None );
                Assert.Same( root, game.CurrentState );
            }
        }

        /// <summary>Popups before the second update wait; an alert covers the states without changing them, and closing it shows the next queued one, then returns.</summary>
        [Fact]
        public void AlertsQueueAndReturnToTheStateBelow()
        {
            using( var player = new Player() )
            {
                var root = new TestState( GameStateType.Title );
                var game = NewGame( player, root );
                // Popups shown before this call and the two updates below are held, not displayed.
                game.ProcessAlerts();
                var services = PlatformServices( player );
                services.ShowErrorPoup( null, new GenericPopupEventArgs( 1, default( GenericPopupType ), StringId.ErrorBooted, StringId.ErrorBootedExplanation ) );
                Assert.Null( game.CurrentAlertState );

                game.Update( 0f );
                game.Update( 0f );
                var first = game.CurrentAlertState;
                Assert.Equal( GameStateType.Alert, first.GameStateType );
                Assert.Same( root, game.CurrentState );

                // Popups arriving while an alert is open are queued, and the open alert stays
                // current.
                services.ShowErrorPoup( null, new GenericPopupEventArgs( 2, default( GenericPopupType ), StringId.ErrorNoNetworkConnectivity, StringId.ErrorNoNetworkConnectivityExplanation ) );
                services.ShowErrorPoup( null, new GenericPopupEventArgs( 3, default( GenericPopupType ), StringId.ErrorNoNetworkConnectivity, StringId.ErrorNoNetworkConnectivityExplanation ) );
                Assert.Same( first, game.CurrentAlertState );

                first.OnInput( NullController.Instance, ActionType.SelectOption );
                var second = (AlertMenu)game.CurrentAlertState;
                Assert.Equal( StringId.ErrorNoNetworkConnectivity, second.Title );
                // Closing the second alert leaves none open: the third popup, which has the same
                // title, is not shown after it.
                second.OnInput( NullController.Instance, ActionType.SelectOption );
                Assert.Null( game.CurrentAlertState );
                Assert.Same( root, game.CurrentState );
            }
        }

        /// <summary>A pad that joins takes a robot's slot; an avatar is kept only when unlocked and no other lobby player has it, else the slot stays in avatar selection.</summary>
        [Fact]
        public void LobbySlotsTakeJoiningPadsAndRefuseTakenAvatars()
        {
            using( var player = new Player() )
            {
                Choose( player, StringId.StartMultiPlayer );
                var lobby = (Configuring)player.Start.Game.CurrentState;
                // Slot 1 holds a robot until a pad joins; the pad's join turns that slot local.
                Assert.True( Slot( lobby, 1 ).Player.IsRobot );
                player.Enter( "wait 1" );
                player.Enter( "p1 a" );
                Assert.Equal( PlayerType.Local, Slot( lobby, 1 ).Player.PlayerType );

                var mine = Slot( lobby, 0 );
                var ownAvatar = mine.Player.AvatarType;
                player.Enter( "y" );
                Assert.Equal( ConfiguringState.ShowingAvatarSelection, mine.CurrentConfiguringState );
                while( mine.AvatarSelector.CurrentAvatar != Slot( lobby, 1 ).Player.AvatarType )
                {
                    player.Enter( "right" );
                }

                // An avatar another lobby player holds is refused: the slot stays in selection and
                // keeps its own avatar.
                player.Enter( "y" );
                Assert.Equal( ConfiguringState.ShowingAvatarSelection, mine.CurrentConfiguringState );
                Assert.Equal( ownAvatar, mine.Player.AvatarType );
                // b leaves selection, and the selector returns to the avatar the slot kept.
                player.Enter( "b" );
                Assert.Equal( ConfiguringState.ShowingConfiguration, mine.CurrentConfiguringState );
                Assert.Equal( ownAvatar, mine.AvatarSelector.CurrentAvatar );

                mine.Profile.UnlockableSettings.UnlockAvatar( AvatarType.QueenBee );
                AvatarUnlockedMenu.PendingUnlockedAvatars.Clear();
                player.Enter( "y" );
                while( mine.AvatarSelector.CurrentAvatar != AvatarType.QueenBee )
                {
                    player.Enter( "right" );
                }

                player.Enter( "y" );
                Assert.Equal( ConfiguringState.ShowingConfiguration, mine.CurrentConfiguringState );
                Assert.Equal( AvatarType.QueenBee, mine.Player.AvatarType );
            }
        }

        /// <summary>A map level opens only once the one before it is cleared, and the avatar walks to it; the practice puzzle opens once level 19 is.</summary>
        [Fact]
        public void OverworldLevelsOpenInTurn()
        {
            using( var player = new Player() )
            {
                var profile = player.Start.Game.ProfileManager.PrimaryProfile;
                profile.SelectedWorld = 0;
                profile.SelectedLevelId = 100;
                Choose( player, StringId.StartStoryMode );
                player.Enter( "wait 2" );
                var overworld = (Overworld)player.Start.Game.CurrentState;
                var settings = profile.PlayerSettings;
                Assert.Equal( 100, overworld.SelectedLevelId );
                Assert.False( overworld.IsCleared( 100 ) );

                // Level 100 is not cleared yet, so asking for level 1 leaves the avatar on level
                // 0.
                overworld.TakeActionOnLevel( 1 );
                Assert.Equal( 0, overworld.CurrentLevel );

                settings.MarkLevelAsCompleted( 100, 10 );
                Assert.True( overworld.IsCleared( 100 ) );
                overworld.TakeActionOnLevel( 1 );
                Assert.Equal( 1, overworld.CurrentLevel );
                Assert.Equal( 101, overworld.SelectedLevelId );
                player.Enter( "wait 1" );
                // One second is enough for the walk to finish, after which the avatar can act
                // again.
                Assert.True( overworld.PlayerAvatar.CanAct );

                Assert.False( overworld.IsCurrentWorldPracticePuzzleUnlocked() );
                settings.MarkLevelAsCompleted( 119, 10 );
                // The flag is set here by hand from level 119's status; the unlock check reads it.
                overworld.ShouldShowPracticePuzzle = overworld.IsCleared( 119 );
                Assert.True( overworld.IsCurrentWorldPracticePuzzleUnlocked() );
                // Level 100 is selected again because the data folder is shared with the other
                // tests.
                profile.SelectedLevelId = 100;
            }
        }

        /// <summary>A level just cleared shows as cleared on the map only once the avatar's hop on it has played.</summary>
        [Fact]
        public void JustClearedLevelShowsClearedAfterTheHop()
        {
            using( var player = new Player() )
            {
                var profile = player.Start.Game.ProfileManager.PrimaryProfile;
                profile.SelectedWorld = 1;
                profile.SelectedLevelId = 200;
                profile.PlayerSettings.MarkLevelAsCompleted( 200, 10 );
                // The flag is consumed as the map opens, and the hop starts because of it.
                player.Start.Versus.LevelJustCleared = true;
                Choose( player, StringId.StartStoryMode );
                var overworld = (Overworld)player.Start.Game.CurrentState;
                Assert.Equal( OverworldState.Hopping, overworld.PlayerAvatar.CurrentState.Id );
                // The level shows as not cleared while the hop plays, even though it is already
                // completed.
                Assert.False( overworld.IsCleared( 200 ) );
                Assert.False( player.Start.Versus.LevelJustCleared );

                player.Enter( "wait 1" );
                Assert.Null( overworld.PlayerAvatar.CurrentState );
                Assert.True( overworld.IsCleared( 200 ) );
                // The world and level are put back to 0 and 100, which the other tests expect.
                profile.SelectedWorld = 0;
                profile.SelectedLevelId = 100;
            }
        }

        private static GameStateType State( Player player )
        {
            var game = player.Start.Game;
            // An open alert covers the states below it, so its type is the one reported.
            return ( game.CurrentAlertState ?? game.CurrentState ).GameStateType;
        }

        private static void Choose( Player player, StringId option )
        {
            // At most twelve downs; a menu whose option lies further down, or that lacks it, fails
            // with the option's localized name.
            for( var i = 0; i < 12; i++ )
            {
                var menu = (MenuGameStateBase)player.Start.Game.CurrentState;
                if( menu.Options[menu.SelectedOptionsIndex].Id == option )
                {
                    player.Enter( "a" );
                    return;
                }

                player.Enter( "down" );
            }

            Assert.Fail( "No option " + Strings.Localize( option ) );
        }

        private static SimulationToConfigure Slot( Configuring lobby, int slot )
        {
            // Single throws unless exactly one slot has this number.
            return lobby.Simulations.OfType<SimulationToConfigure>().Single( simulation => simulation.Slot == slot );
        }

        private static void ReadyAll( Player player )
        {
            // The host, then each pad, presses a; the five-second wait lets the match start.
            player.Enter( "a" );
            player.Enter( "p1 a" );
            player.Enter( "p2 a" );
            player.Enter( "wait 5" );
        }

        /// <summary>Plays until the match is over and the lobby shows its results: one winner on the big pedestal.</summary>
        private static System.Collections.Generic.List<SimulationToConfigure> PlayToTheResults( Player player )
        {
            Assert.Equal( GameStateType.Playing, State( player ) );
            // At most 60 waits of 30 seconds each, so a match that never ends fails after 30
            // minutes of game time.
            for( var i = 0; i < 60 && State( player ) == GameStateType.Playing; i++ )
            {
                player.Enter( "wait 30" );
            }

            // The lobby takes ready presses half a second after it shows.
            player.Enter( "wait 1" );
            Assert.Equal( GameStateType.Configuring, State( player ) );
            var slots = ( (Configuring)player.Start.Game.CurrentState ).Simulations.OfType<SimulationToConfigure>().ToList();
            // Exactly one slot ends on the big pedestal, and every slot shows its pedestal.
            Assert.Single( slots, slot => slot.Player.GamePerformance.PedestalType == PedestalType.Big );
            Assert.All( slots, slot => Assert.Equal( ConfiguringState.ShowingPedestal, slot.CurrentConfiguringState ) );
            return slots;
        }

        private static IPlatformServices PlatformServices( Player player )
        {
            return (IPlatformServices)Field( player.Start, "platformServices" );
        }

        private static object Field( object owner, string name )
        {
            // Reads private instance fields by name, so renaming one of them makes GetField return
            // null and this line throw.
            return owner.GetType().GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( owner );
        }

        /// <summary>A second Game over the running program's services, starting on the given state.</summary>
        private static Game NewGame( Player player, IGameState root )
        {
            var versus = player.Start.Versus;
            var profileManager = (IPlayerProfileManager)Field( versus, "profileManager" );
            var settings = (ISettings)Field( versus, "settings" );
            var platformServices = PlatformServices( player );
            var presenceManager = new PresenceManager( false, 1f, 1f, null, new NetworkMessageFactory(), versus.PresenceFactory, profileManager );
            return new Game( profileManager, root, root, null, (IInputManager)Field( versus, "inputManager" ), versus, settings,
                versus.SessionManager, platformServices.ScoreboardService, presenceManager, platformServices, versus.SoundPlayer );
        }

        /// <summary>
        /// Counts Enter, ExitWhenBelowOverlay and UpdateWhenBelowOverlay calls. It handles no
        /// input, and it exposes the protected navigation methods to the tests.
        /// </summary>
        private sealed class TestState : GameStateBase
        {
            private readonly bool isOverlay;

            public TestState( GameStateType gameStateType, bool isOverlay = false )
                : base( gameStateType )
            {
                this.isOverlay = isOverlay;
            }

            public int Entered { get; private set; }

            public int ExitedBelow { get; private set; }

            public int UpdatedBelow { get; private set; }

            public override bool IsOverlay
            {
                get { return this.isOverlay; }
            }

            public override void Enter( IGameState previousGameState )
            {
                base.Enter( previousGameState );
                this.Entered++;
            }

            /// <summary>
            /// Only counts the call; the base behavior is not run.
            /// </summary>
            public override void ExitWhenBelowOverlay()
            {
                this.ExitedBelow++;
            }

            public override void UpdateWhenBelowOverlay( float elapsedTime )
            {
                this.UpdatedBelow++;
            }

            public override void OnUpdate( ref float elapsedTime )
            {
            }

            public override bool OnInput( IController controller, ActionType inputType )
            {
                return false;
            }

            public void Go( IGameState next, GameStateChangeType changeType )
            {
                this.NavigateTo( next, changeType );
            }

            public void Back( GameStateType target )
            {
                this.NavigateBack( target );
            }

            public void Close()
            {
                this.CloseOverlay();
            }
        }
    }
}
