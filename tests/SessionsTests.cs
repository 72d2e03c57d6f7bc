using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using LoopbackNetwork;
using Tumblestone.Input;
using Tumblestone.PlatformSpecific;
using Xunit;

namespace Tests
{
    /// <summary>
    /// J15: online sessions over the loopback stand-in of the platform's lobby service and transport.
    /// </summary>
    public class SessionsTests : IDisposable
    {
        private readonly string logFolder = Path.Combine( Path.GetTempPath(), "tumblestone-sessions-" + Guid.NewGuid().ToString( "N" ) );

        public void Dispose()
        {
            if( Directory.Exists( this.logFolder ) )
            {
                Directory.Delete( this.logFolder, true );
            }
        }

        /// <summary>J15: a host's session is found and joined by a second machine; round state and input windows pass.</summary>
        [Fact]
        public void HostedSessionIsFoundJoinedAndPlayed()
        {
            var service = new LoopbackService();
            var host = new Machine( service, 1, this.logFolder );
            var guest = new Machine( service, 2, null );

            var hostSession = (NetworkSession)host.Manager.CreateNetworkSession( host.Controller, SessionPrivacy.Public );
            Run( 10, host, guest );
            Assert.Equal( SessionState.InLobby, hostSession.SessionState );

            guest.Manager.ConnectToMatchmakingSession( guest.Controller );
            Run( 30, host, guest );
            var guestSession = (NetworkSession)guest.Manager.CurrentSession;
            Assert.NotNull( guestSession );
            Assert.Equal( SessionState.InLobby, guestSession.SessionState );
            Assert.Equal( hostSession.SessionId, guestSession.SessionId );
            Assert.Equal( 2, hostSession.NumberOfNetworkPlayers );
            Assert.Equal( 2, guestSession.NumberOfNetworkPlayers );
            Assert.False( guestSession.IsLocalPlayerHost );

            hostSession.StartGame();
            Run( 30, host, guest );
            Assert.Equal( SessionState.InGame, guestSession.SessionState );
            Assert.Equal( hostSession.CurrentRound, guestSession.CurrentRound );

            foreach( var session in new[] { hostSession, guestSession } )
            {
                session.LocalRoundSetup();
                session.LocalRoundStarted();
            }

            var guestPlayer = guestSession.Players.Single( p => p.PlayerType == PlayerType.Local );
            guestSession.OnActionStarted( guestPlayer );
            guestSession.OnActionEnded( guestPlayer, 3, 2, ActionType.Fire );
            Run( 10, host, guest );

            var remote = (INetworkController)hostSession.Players.Single( p => p.Profile.PlayerId == guestPlayer.Profile.PlayerId ).LocalController;
            Assert.Contains( remote.TestForInput(), input => ( input.InputType & ActionType.Fire ) == ActionType.Fire );
            Assert.NotEmpty( Directory.GetFiles( Path.Combine( this.logFolder, "Logs" ), "*.taj" ) );
        }

        private static void Run( int frames, params Machine[] machines )
        {
            for( int i = 0; i < frames; i++ )
            {
                foreach( var machine in machines )
                {
                    machine.Update( 1f / 60 );
                }
            }
        }

        /// <summary>
        /// One machine as its platform services make it: settings, profiles, input, a session manager over the transport.
        /// </summary>
        private sealed class Machine
        {
            public readonly IController Controller;
            public readonly NetworkSessionManager Manager;
            public readonly LoopbackTransport Transport;
            public readonly ISettings Settings;

            public Machine( LoopbackService service, ulong networkId, string logFolder )
            {
                var settings = new Settings( GameServiceSettings.GetNullGameServiceSettings() );
                this.Settings = settings;
                var profileFactory = new OnlineProfileFactory( networkId, this.Settings );
                this.Controller = new ControllerFactory().Create( ControllerId.Keyboard, "Keyboard", PlatformType.Keyboard, null, null );
                var inputManager = new InputManager( new List<IController> { this.Controller } );
                var notificationFactory = new NotificationFactory();
                var notificationManager = new NotificationManager( settings.NotificationSettings );
                var messageFactory = new NetworkMessageFactory();
                var puzzleModeFactory = new PuzzleModeFactory();
                var playerFactory = new PlayerFactory( new PlayerBrainFactory( inputManager, this.Settings ), profileFactory );
                this.Transport = new LoopbackTransport( service, messageFactory, null );
                INetworkTransport transport = this.Transport;
                if( logFolder != null )
                {
                    transport = new LoggingNetworkTransport( messageFactory, this.Transport, profileFactory.ProfileManager, logFolder, new LocalLogFileRepository() );
                }

                var sessionFactory = new NetworkSessionFactory( inputManager, notificationFactory, notificationManager, null, playerFactory, profileFactory, puzzleModeFactory,
                    this.Settings, new SilentMicrophone(), this.Transport, messageFactory, transport, null, null, NullEntitlementManager.Instance );
                this.Manager = new NetworkSessionManager( inputManager, notificationFactory, notificationManager, playerFactory, profileFactory, puzzleModeFactory,
                    this.Settings, this.Transport, messageFactory, sessionFactory, transport );
            }

            public void Update( float elapsedTime )
            {
                this.Transport.Update( elapsedTime );
                this.Manager.Update( elapsedTime );
            }
        }

        /// <summary>
        /// The platform's profiles: the machine's own network profile, and remote ones for the other players.
        /// </summary>
        private sealed class OnlineProfileFactory : PlayerProfileFactory
        {
            [ThreadStatic]
            private static ulong nextNetworkId;

            public OnlineProfileFactory( ulong networkId, ISettings settings )
                : base( null, Prepare( networkId, settings ), new NullPlayerRepository(), NullEntitlementManager.Instance )
            {
            }

            public override INetworkProfile CreateNetworkProfile( PlayerId playerId )
            {
                if( playerId == this.PrimaryProfile.PlayerId )
                {
                    return (INetworkProfile)this.PrimaryProfile;
                }

                return new NetworkProfile( playerId, "Player " + playerId.NetworkId, null, this.EntitlementManager );
            }

            protected override IPlayerProfile CreatePrimaryProfile( ISettings settings )
            {
                return new NetworkProfile( new PlayerId( PlayerType.Network, nextNetworkId, 0 ), "Player " + nextNetworkId, this.PlayerRepository, settings,
                    Bellalin.Common.Models.PlatformServices.PlatformServicesType.Other, this.EntitlementManager );
            }

            private static ISettings Prepare( ulong networkId, ISettings settings )
            {
                nextNetworkId = networkId;
                return settings;
            }
        }

        private sealed class SilentMicrophone : IMicrophone
        {
            public void StartListening()
            {
            }

            public void StopListening()
            {
            }

            public uint GetLocalVoiceData( byte[] compressedData )
            {
                return 0;
            }

            public uint TranslateRemoteVoiceData( byte[] compressedData, uint compressedDataSize, byte[] uncompressedData )
            {
                return 0;
            }
        }
    }
}
