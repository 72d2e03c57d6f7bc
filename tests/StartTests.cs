using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Boards;
using Bellalin.Unity.Assets.Lobby;
using Bellalin.Unity.Assets.Resources;
using TouchScript;
using Tumblestone.PlatformSpecific;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The player as a user drives it, its data folder under a temporary home.
    /// </summary>
    [Collection( "Player" )]
    public class StartTests : IDisposable
    {
        private readonly string home;
        private readonly string previousHome;

        public StartTests()
        {
            // HOME is process-wide, so it is restored in Dispose, and the Player collection keeps
            // other tests from running meanwhile.
            this.previousHome = Environment.GetEnvironmentVariable( "HOME" );
            this.home = Path.Combine( Path.GetTempPath(), "tumblestone-start-" + Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( Path.Combine( this.home, "Documents" ) );
            Environment.SetEnvironmentVariable( "HOME", this.home );
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable( "HOME", this.previousHome );
        }

        /// <summary>The start shows Title; Exit Game quits, and the services save GameClosed.</summary>
        [Fact]
        public void ExitGameOnTitleQuitsAndSavesGameClosed()
        {
            int closedBefore;
            using( var player = new Player() )
            {
                // Counted after the player has started and before Exit Game, so only the exit can
                // raise the count.
                closedBefore = GameClosedEventsSaved();
                Assert.StartsWith( "== Title ==", player.Screen() );
                Choose( player, StringId.ExitGame );
                Choose( player, StringId.Yes );
                Assert.True( player.HasQuit );
                Assert.Empty( player.Exceptions );
            }

            // Checked once the using block has ended.
            Assert.True( GameClosedEventsSaved() > closedBefore );
        }

        /// <summary>The views of 001 follow the models on screen: the board in play, the challenges.</summary>
        [Fact]
        public void ViewsFollowTheirModels()
        {
            using( var player = new Player() )
            {
                Choose( player, StringId.Challenges );
                Assert.Equal( 3, player.Views.Find<ChallengesSlotQuestView>().Count() );
                Assert.Contains( player.Views.Texts(), text => text.EndsWith( " XP" ) );
                player.Enter( "b" );

                Choose( player, StringId.StartArcadeMode );
                Choose( player, StringId.ArcadeMarathonModeName );
                player.Enter( "wait 4" );
                var board = player.Start.Versus.Match.Simulations[0].Board;
                var aligned = player.Views.Find<LeftAligned>().Single();
                Assert.Same( board, aligned.DataContext );
                Assert.Equal( LeftAligned.GetXOffset( true, board.NumberOfColumns ), aligned.transform.localPosition.x );
                var stretched = aligned.GetComponent<StretchToFill>();
                // The wide sprite is used exactly when the board has seven columns.
                Assert.Equal( board.NumberOfColumns == 7, stretched.GetComponent<SpriteRenderer>().sprite == stretched.WideSprite );
                Assert.Empty( player.Views.Find<ChallengesSlotQuestView>() );
                Assert.Empty( player.Exceptions );
            }
        }

        /// <summary>A cutscene's panels load under resource scopes that unload them as it moves on.</summary>
        [Fact]
        public void CutscenePanelsUnloadAsTheCutsceneMovesOn()
        {
            // Without saves, story mode begins at the first intro cutscene; deleting again
            // afterwards keeps this progress from the tests that run later.
            DeleteSaves();
            using( var player = new Player() )
            {
                Choose( player, StringId.StartStoryMode );
                player.Enter( "wait 2" );
                player.Enter( "a" );
                player.Enter( "wait 2" );
                Assert.Equal( new[] { "Cutscene", "PanelWorld1Intro1" }, player.Views.Resources() );
                // Moves through at most ten panels and stops early once the game has left the
                // cutscene player.
                for( var i = 0; i < 10 && player.Start.Game.CurrentState.GameStateType == GameStateType.CutscenePlayer; i++ )
                {
                    player.Enter( "wait 2" );
                    player.Enter( "a" );
                }

                player.Enter( "wait 1" );
                Assert.Equal( GameStateType.Playing, player.Start.Game.CurrentState.GameStateType );
                // Every resource scope the cutscene opened has been unloaded.
                Assert.Empty( player.Views.Resources() );
                Assert.Empty( player.Exceptions );
            }

            DeleteSaves();
        }

        /// <summary>The story seen here is not seen by the tests that come after.</summary>
        private static void DeleteSaves()
        {
            foreach( var save in Directory.GetFiles( DataFolder(), "*.sav" ) )
            {
                File.Delete( save );
            }
        }

        /// <summary>A touch on the TouchScript stand-in reaches the game's touch events.</summary>
        [Fact]
        public void TouchReachesTheGame()
        {
            using( new Player() )
            {
                TumbleTouchEventArgs began = null;
                TumbleTouchEventForwarder.Instance.TouchesBegan += ( sender, e ) => began = e;
                TouchManager.Instance.BeginTouch( new UnityEngine.Vector2( 3f, 4f ) );

                // The handler runs during BeginTouch, so began is already set here.
                Assert.Equal( 1, began.NumberOfTouches );
                Assert.Equal( 3f, began.TouchPositions[0].X );
                Assert.Equal( 4f, began.TouchPositions[0].Y );
            }
        }

        /// <summary>The data folder is fixed when the platform services are first made.</summary>
        private static string DataFolder()
        {
            // BaseDirectory is a private static field, read through reflection; the folder is
            // created so that GetFiles and File.Exists do not depend on whether anything has been
            // saved yet.
            var dataFolder = (string)typeof( PlatformServices ).GetField( "BaseDirectory", BindingFlags.NonPublic | BindingFlags.Static ).GetValue( null );
            Directory.CreateDirectory( dataFolder );
            return dataFolder;
        }

        private static int GameClosedEventsSaved()
        {
            var file = Path.Combine( DataFolder(), LocalAnalyticEventRepository.FileName );
            // Each saved GameClosed event adds one match; no file means no events.
            return File.Exists( file ) ? Regex.Matches( File.ReadAllText( file ), ">GameClosed<" ).Count : 0;
        }

        private static void Choose( Player player, StringId option )
        {
            var text = "> " + Strings.Localize( option );
            // Moves down at most twelve times until a line reads exactly "> " plus the option,
            // with trailing spaces trimmed; 459 fails if it is never reached.
            for( var i = 0; i < 12 && !player.Screen().Split( '\n' ).Any( line => line.TrimEnd() == text ); i++ )
            {
                player.Enter( "down" );
            }

            Assert.Contains( text, player.Screen() );
            player.Enter( "a" );
        }
    }

    /// <summary>
    /// Tests that run the player share the engine's static stand-ins (input, touch, data folder):
    /// they run one at a time, apart from all others.
    /// </summary>
    [CollectionDefinition( "Player", DisableParallelization = true )]
    public class PlayerCollection
    {
    }
}
