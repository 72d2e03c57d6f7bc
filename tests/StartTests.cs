using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;
using TouchScript;
using Tumblestone.PlatformSpecific;
using UnityPlayer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The player as a user drives it, its data folder under a temporary home.
    /// </summary>
    public class StartTests : IDisposable
    {
        private readonly string home;
        private readonly string previousHome;

        public StartTests()
        {
            this.previousHome = Environment.GetEnvironmentVariable( "HOME" );
            this.home = Path.Combine( Path.GetTempPath(), "tumblestone-start-" + Guid.NewGuid().ToString( "N" ) );
            Directory.CreateDirectory( Path.Combine( this.home, "Documents" ) );
            Environment.SetEnvironmentVariable( "HOME", this.home );
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable( "HOME", this.previousHome );
        }

        /// <summary>J1: the start shows Title; Exit Game quits, and the services save GameClosed.</summary>
        [Fact]
        public void ExitGameOnTitleQuitsAndSavesGameClosed()
        {
            int closedBefore;
            using( var player = new Player() )
            {
                closedBefore = GameClosedEventsSaved();
                Assert.StartsWith( "== Title ==", player.Screen() );
                Choose( player, StringId.ExitGame );
                Choose( player, StringId.Yes );
                Assert.True( player.HasQuit );
            }

            Assert.Equal( closedBefore + 1, GameClosedEventsSaved() );
        }

        /// <summary>J14: a touch on the TouchScript stand-in reaches the game's touch events.</summary>
        [Fact]
        public void TouchReachesTheGame()
        {
            using( new Player() )
            {
                TumbleTouchEventArgs began = null;
                TumbleTouchEventForwarder.Instance.TouchesBegan += ( sender, e ) => began = e;
                TouchManager.Instance.BeginTouch( new UnityEngine.Vector2( 3f, 4f ) );

                Assert.Equal( 1, began.NumberOfTouches );
                Assert.Equal( 3f, began.TouchPositions[0].X );
                Assert.Equal( 4f, began.TouchPositions[0].Y );
            }
        }

        /// <summary>The data folder is fixed when the platform services are first made.</summary>
        private static int GameClosedEventsSaved()
        {
            var dataFolder = (string)typeof( PlatformServices ).GetField( "BaseDirectory", BindingFlags.NonPublic | BindingFlags.Static ).GetValue( null );
            var file = Path.Combine( dataFolder, LocalAnalyticEventRepository.FileName );
            return File.Exists( file ) ? Regex.Matches( File.ReadAllText( file ), ">GameClosed<" ).Count : 0;
        }

        private static void Choose( Player player, StringId option )
        {
            var text = "> " + Strings.Localize( option );
            for( var i = 0; i < 12 && !player.Screen().Split( '\n' ).Any( line => line.TrimEnd() == text ); i++ )
            {
                player.Enter( "down" );
            }

            Assert.Contains( text, player.Screen() );
            player.Enter( "a" );
        }
    }
}
