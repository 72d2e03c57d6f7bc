using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Resources;
using Tumblestone.Input;
using UnityPlayer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The shared foundation: sounds reaching the sound device, the local controller's latching
    /// and tolerance, the input manager's connection events and the command states.
    /// </summary>
    [Collection( "Player" )]
    public class FoundationTests
    {
        /// <summary>
        /// Incremented before each use, so the first pad gets Rewired player 41 and every later one
        /// a higher id; Interlocked keeps the ids distinct even if two tests take one at the same
        /// moment.
        /// </summary>
        private static int nextRewiredPlayer = 40;

        /// <summary>The title's music and the sounds of a menu and of a board starting, asked for by the models, reach the engine's sound device.</summary>
        [Fact]
        public void MusicAndSoundsReachTheSoundDevice()
        {
            var previousHome = Environment.GetEnvironmentVariable( "HOME" );
            // A fresh HOME with a Documents folder per run, so the player's data starts empty and
            // earlier runs leave nothing behind; HOME is restored in the finally block.
            var home = Path.Combine( Path.GetTempPath(), "tumblestone-sound-" + Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( Path.Combine( home, "Documents" ) );
            Environment.SetEnvironmentVariable( "HOME", home );
            // The flag is static, so a value left set by another test would carry into this one.
            Configuring.ShowChallenges = false;
            var previousOut = Console.Out;
            var output = new StringWriter();
            // The sound device's "[music]" and "[sound]" lines are read back from this writer
            // below; the real console is restored even if the player throws.
            Console.SetOut( output );
            try
            {
                using( var player = new Player() )
                {
                    // The BoardStart sound is expected to have been written by the end of the
                    // six-second wait that follows these inputs.
                    foreach( var line in new[] { "down", "down", "a", "a", "wait 6" } )
                    {
                        player.Enter( line );
                    }
                }
            }
            finally
            {
                Console.SetOut( previousOut );
                Environment.SetEnvironmentVariable( "HOME", previousHome );
            }

            // Read only after the player is disposed and the console restored, so everything
            // written while it ran is included.
            Assert.Contains( "[music] Title", output.ToString() );
            Assert.Contains( "[sound] MenuDown", output.ToString() );
            Assert.Contains( "[sound] BoardStart", output.ToString() );
        }

        /// <summary>
        /// One press gives one event carrying Fire, SetReady and SelectOption together; a held
        /// button gives nothing more until a poll sees it released.
        /// </summary>
        [Fact]
        public void HeldButtonFiresOnceUntilReleased()
        {
            var pad = NewPad();

            pad.Player.SetButton( "A", true );
            var first = pad.Controller.TestForInput();
            var held = pad.Controller.TestForInput();
            pad.Player.SetButton( "A", false );
            // This poll is what records the release; without it the second press would still count
            // as held and yield nothing.
            pad.Controller.TestForInput();
            pad.Player.SetButton( "A", true );
            var again = pad.Controller.TestForInput();

            Assert.Equal( ActionType.Fire | ActionType.SetReady | ActionType.SelectOption, Assert.Single( first ).InputType );
            Assert.Empty( held );
            Assert.Single( again );
        }

        /// <summary>
        /// The tolerance lies between 0.5 and 0.8: -0.5 yields nothing and -0.8 fires once. Each
        /// side latches on its own, so going from -0.8 straight to 0.8 fires right at once without
        /// passing through zero.
        /// </summary>
        [Fact]
        public void AxisCountsOnlyPastTheToleranceAndLatchesPerSide()
        {
            var pad = NewPad();

            pad.Player.SetAxis( "Horizontal", -0.5f );
            var inDeadZone = pad.Controller.TestForInput();
            pad.Player.SetAxis( "Horizontal", -0.8f );
            var pushed = pad.Controller.TestForInput();
            var held = pad.Controller.TestForInput();
            pad.Player.SetAxis( "Horizontal", 0.8f );
            var flipped = pad.Controller.TestForInput();
            // A poll at rest clears the right-side latch, so the push to 0.9 fires again.
            pad.Player.SetAxis( "Horizontal", 0f );
            pad.Controller.TestForInput();
            pad.Player.SetAxis( "Horizontal", 0.9f );
            var pushedAgain = pad.Controller.TestForInput();

            Assert.Empty( inDeadZone );
            Assert.Equal( ActionType.MoveShipLeft | ActionType.MenuLeft, Assert.Single( pushed ).InputType );
            Assert.Empty( held );
            Assert.Equal( ActionType.MoveShipRight | ActionType.MenuRight, Assert.Single( flipped ).InputType );
            Assert.Equal( ActionType.MoveShipRight | ActionType.MenuRight, Assert.Single( pushedAgain ).InputType );
        }

        /// <summary>
        /// With the horizontal axis at 0.8 and the vertical axis full, the poll gives a single
        /// right event and no vertical one.
        /// </summary>
        [Fact]
        public void DiagonalCountsAsHorizontalOnly()
        {
            var pad = NewPad();

            pad.Player.SetAxis( "Horizontal", 0.8f );
            pad.Player.SetAxis( "Vertical", 1f );

            Assert.Equal( ActionType.MoveShipRight | ActionType.MenuRight, Assert.Single( pad.Controller.TestForInput() ).InputType );
        }

        /// <summary>
        /// Back on a pad and B on the keyboard both start a drop-out. The release gives an event
        /// that is exactly StopDropout, with no other flags.
        /// </summary>
        [Fact]
        public void ReleasingTheDropOutButtonStopsTheDropOut()
        {
            var pad = NewPad();
            var keyboard = NewController( ControllerId.Keyboard );

            pad.Player.SetButton( "Back", true );
            var padPressed = pad.Controller.TestForInput();
            pad.Player.SetButton( "Back", false );
            var padReleased = pad.Controller.TestForInput();
            keyboard.Player.SetButton( "B", true );
            var keyPressed = keyboard.Controller.TestForInput();
            keyboard.Player.SetButton( "B", false );
            var keyReleased = keyboard.Controller.TestForInput();

            Assert.True( Assert.Single( padPressed ).InputType.HasFlag( ActionType.StartDropout ) );
            Assert.Equal( ActionType.StopDropout, Assert.Single( padReleased ).InputType );
            Assert.True( Assert.Single( keyPressed ).InputType.HasFlag( ActionType.StartDropout ) );
            Assert.Equal( ActionType.StopDropout, Assert.Single( keyReleased ).InputType );
        }

        /// <summary>
        /// A change is reported once, on the poll that sees it: connect, an unchanged second poll,
        /// then disconnect give exactly two events.
        /// </summary>
        [Fact]
        public void InputManagerReportsEachConnectionChangeOnce()
        {
            var pad = NewPad();
            var manager = new InputManager( new List<IController> { pad.Controller } );
            var changes = new List<ControllerId>();
            manager.ControllerConnectionChanged += ( sender, e ) => changes.Add( e.ControllerId );

            // A joystick count of 1 on the pad's Rewired player is what makes it count as
            // connected; 0 makes it count as disconnected.
            pad.Player.controllers.joystickCount = 1;
            manager.TestForInput( 0.1f );
            manager.TestForInput( 0.1f );
            var connected = manager.ConnectedControllers.ToList();
            pad.Player.controllers.joystickCount = 0;
            manager.TestForInput( 0.1f );

            Assert.Equal( new[] { ControllerId.Gamepad7, ControllerId.Gamepad7 }, changes );
            Assert.Equal( new IController[] { pad.Controller }, connected );
            Assert.Empty( manager.ConnectedControllers );
        }

        /// <summary>
        /// An idle poll adds its elapsed time to TimeSinceLastInput, 0 + 2 = 2. A poll with input
        /// passes the input on with its controller and sets the time back to 0.
        /// </summary>
        [Fact]
        public void InputManagerPassesInputOnAndResetsTheIdleTime()
        {
            var pad = NewPad();
            var manager = new InputManager( new List<IController> { pad.Controller } );
            var inputs = new List<InputEventArgs>();
            manager.InputDetected += ( sender, e ) => inputs.Add( e );

            manager.TestForInput( 2f );
            var idle = pad.Controller.TimeSinceLastInput;
            pad.Player.SetButton( "Start", true );
            manager.TestForInput( 2f );

            Assert.Equal( 2f, idle );
            Assert.Equal( ActionType.Pause, Assert.Single( inputs ).InputType );
            Assert.Same( pad.Controller, inputs[0].Controller );
            Assert.Equal( 0f, pad.Controller.TimeSinceLastInput );
        }

        /// <summary>
        /// Enabled and Selected run the action; Disabled and Hidden skip it silently. Both command
        /// kinds follow the same rule.
        /// </summary>
        [Theory]
        [InlineData( CommandState.Enabled, true )]
        [InlineData( CommandState.Selected, true )]
        [InlineData( CommandState.Disabled, false )]
        [InlineData( CommandState.Hidden, false )]
        public void CommandsRunOnlyWhenEnabledOrSelected( CommandState state, bool runs )
        {
            var simpleRuns = 0;
            IController chosenBy = null;
            var simple = new SimpleCommand( StringId.Continue, () => simpleRuns++, () => state );
            var controller = new ControllerCommand( StringId.Continue, c => chosenBy = c, c => state );
            // The controller has to be set before Execute, because that is the value the action
            // receives.
            controller.Controller = NullController.Instance;

            simple.Execute();
            controller.Execute();

            Assert.Equal( runs ? 1 : 0, simpleRuns );
            Assert.Same( runs ? NullController.Instance : null, chosenBy );
        }

        [Fact]
        public void CommandWithoutStateHandlerIsEnabledAndDescriptionGivesItsLabel()
        {
            // With a null state handler the command counts as Enabled. A StringDescription gives
            // the command both its id and its format arguments.
            var command = new SimpleCommand( new StringDescription( StringId.PlayerName, "Ann" ), () => { }, null );

            Assert.Equal( CommandState.Enabled, command.GetCommandState() );
            Assert.Equal( StringId.PlayerName, command.Id );
            Assert.Equal( new object[] { "Ann" }, command.GetStringArg );
        }

        private static Pad NewPad()
        {
            return NewController( ControllerId.Gamepad7 );
        }

        /// <summary>A controller over a Rewired player of its own, so no other test presses its buttons.</summary>
        private static Pad NewController( ControllerId id )
        {
            // Each pad gets a Rewired player with an id no earlier pad used, so button and axis
            // values set by other tests never reach it.
            var player = Rewired.ReInput.players.GetPlayer( System.Threading.Interlocked.Increment( ref nextRewiredPlayer ) );
            return new Pad { Player = player, Controller = new RewiredController( id, PlatformType.Xbox360_XInput, player ) };
        }

        private sealed class Pad
        {
            public Rewired.Player Player { get; set; }

            public RewiredController Controller { get; set; }
        }
    }
}
