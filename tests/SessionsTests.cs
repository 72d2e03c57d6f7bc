/*
 * Tests online sessions between two in-process Machine instances connected through one shared
 * LoopbackService. Each Machine builds its own settings, profile factory, keyboard controller,
 * transport and NetworkSessionManager, and Run advances all machines one frame at a time, each
 * updating its transport before its manager. Lobby creates a public session on the host, lets the
 * second machine join by matchmaking and exposes both sessions; StartRoundAndFire moves both into
 * a round and has the guest's player fire. Only the host logs network traffic, into a folder
 * unique to the test instance that Dispose deletes. One test writes an input window message to a
 * memory stream and reads it back.
 */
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
using Bellalin.Common.Models.Players.History;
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
    /// Online sessions over the loopback stand-in of the platform's lobby service and transport.
    /// </summary>
    public class SessionsTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance because of the GUID; only the host machine writes here, and
        /// Dispose removes it with everything inside.
        /// </summary>
        private readonly string logFolder = Path.Combine( Path.GetTempPath(), "tumblestone-sessions-" + Guid.NewGuid().ToString( "N" ) );

        public void Dispose()
        {
            // The folder may never have been created, for example by tests that log nothing, so it
            // is deleted only if it exists.
            if( Directory.Exists( this.logFolder ) )
            {
                Directory.Delete( this.logFolder, true );
            }
        }

        /// <summary>A host's session is found and joined by a second machine; round state and input windows pass.</summary>
        [Fact]
        public void HostedSessionIsFoundJoinedAndPlayed()
        {
            // Building the Lobby already runs host creation, the matchmaking join and 40 frames of
            // updates, so the guest is expected to be in the lobby straight away.
            var lobby = new Lobby( this.logFolder );
            Assert.Equal( SessionState.InLobby, lobby.GuestSession.SessionState );
            Assert.Equal( lobby.HostSession.SessionId, lobby.GuestSession.SessionId );
            Assert.False( lobby.GuestSession.IsLocalPlayerHost );

            var guestPlayer = lobby.StartRoundAndFire();

            Assert.Equal( SessionState.InGame, lobby.GuestSession.SessionState );
            Assert.Equal( lobby.HostSession.CurrentRound, lobby.GuestSession.CurrentRound );
            // On the host, the guest's slot is driven by a network controller; its pending input
            // must include the Fire flag that the guest sent.
            var remote = (INetworkController)lobby.HostSession.Players.Single( p => p.Profile.PlayerId == guestPlayer.Profile.PlayerId ).LocalController;
            Assert.Contains( remote.TestForInput(), input => ( input.InputType & ActionType.Fire ) == ActionType.Fire );
            // The host's logging transport writes .taj files into a Logs subfolder of the log
            // folder.
            Assert.NotEmpty( Directory.GetFiles( Path.Combine( this.logFolder, "Logs" ), "*.taj" ) );
            // The current log's data ends with the EndOfFile marker.
            Assert.Equal( LoggingNetworkTransport.EndOfFile, lobby.Host.LogFiles.CurrentNetworkLogFile.GetCurrentLogFileData().Last() );
        }

        /// <summary>The host acks the guest's history window up to its last entry, which the guest then holds as seen.</summary>
        [Fact]
        public void HistoryWindowIsAckedUpToItsLastEntry()
        {
            var lobby = new Lobby( this.logFolder );
            var guestProfile = (INetworkProfile)lobby.StartRoundAndFire().Profile;

            var hostProfile = (INetworkProfile)lobby.GuestSession.Host.Profile;
            var ack = hostProfile.HistoryAckManager.GetHistoryAck( guestProfile.PlayerId );
            // The ack points at the last byte of the guest's history, at index HistoryDataUsed -
            // 1, and its entry is the byte stored there.
            Assert.Equal( guestProfile.PlayerHistory.HistoryDataUsed - 1, ack.HistoryPosition );
            Assert.Equal( guestProfile.PlayerHistory.HistoryData[ack.HistoryPosition], ack.HistoryEntry );
            Assert.True( ack.HistorySeen );
        }

        /// <summary>The joining player gets a free slot from the host; both machines see the same slots and open slot count.</summary>
        [Fact]
        public void GuestGetsAFreeSlotSeenAlikeByBoth()
        {
            var lobby = new Lobby( this.logFolder );
            // Slots without a network player are mapped to PlayerId.Empty, so the host's and
            // guest's lists compare slot by slot, including empty ones.
            var hostSlots = lobby.HostSession.Players.Select( p => p.Profile.PlayerId.PlayerType == PlayerType.Network ? p.Profile.PlayerId : PlayerId.Empty ).ToList();
            var guestSlots = lobby.GuestSession.Players.Select( p => p.Profile.PlayerId.PlayerType == PlayerType.Network ? p.Profile.PlayerId : PlayerId.Empty ).ToList();

            Assert.Equal( hostSlots, guestSlots );
            // Exactly two network players, the host's and the guest's.
            Assert.Equal( 2, hostSlots.Count( id => id.PlayerType == PlayerType.Network ) );
            // Every other network slot stays open, and the guest reports the same count.
            Assert.Equal( lobby.HostSession.MaxNetworkPlayers - 2, lobby.HostSession.NumberOfOpenSlots );
            Assert.Equal( lobby.HostSession.NumberOfOpenSlots, lobby.GuestSession.NumberOfOpenSlots );
        }

        /// <summary>Only the host changes the privacy; the change reaches the guest and opens the free slots to friends.</summary>
        [Fact]
        public void PrivacyIsTheHostsAndReachesTheGuest()
        {
            var lobby = new Lobby( this.logFolder );
            // The guest is not the host, so its change is ignored and the privacy stays Public.
            lobby.GuestSession.SessionPrivacy = SessionPrivacy.Private;
            Assert.Equal( SessionPrivacy.Public, lobby.GuestSession.SessionPrivacy );

            lobby.HostSession.SessionPrivacy = SessionPrivacy.FriendsOnly;
            // The change needs frames on both machines to reach the guest.
            Run( 10, lobby.Host, lobby.Guest );

            Assert.Equal( SessionPrivacy.FriendsOnly, lobby.GuestSession.SessionPrivacy );
            // Every empty slot on the guest becomes open to friends.
            Assert.All( lobby.GuestSession.Players.Where( p => p.PlayerType == PlayerType.None ), p => Assert.Equal( OpenState.OpenFriends, p.OpenState ) );
        }

        /// <summary>A host that creates a new lobby while still in one gets the new lobby connected.</summary>
        [Fact]
        public void NewLobbyCreatedWhileInOneConnects()
        {
            var lobby = new Lobby( this.logFolder );
            // The host's network logs are named to the hundredth of a second, as a player never
            // creates two lobbies faster than that.
            System.Threading.Thread.Sleep( 20 );
            // The new session is requested while the host is still in the first one.
            var next = lobby.Host.Manager.CreateNetworkSession( lobby.Host.Controller, SessionPrivacy.Public );
            Run( 10, lobby.Host, lobby.Guest );

            Assert.Equal( SessionState.InLobby, next.SessionState );
        }

        /// <summary>An input window with acks, history windows, row requests and a queued message reads back as written.</summary>
        [Fact]
        public void InputWindowIsReadBackAsWritten()
        {
            var factory = new NetworkMessageFactory();
            var player = new PlayerId( PlayerType.Network, 5, 0 );
            var other = new PlayerId( PlayerType.Network, 6, 0 );
            var ack = new HistoryAck( other ) { HistoryEntry = 9, HistoryPosition = 41 };
            var rows = new RowRequest( other ) { RowsToAdd = 3 };
            var queue = new MessageQueue();
            queue.AddMessage( new QueuedMessage( 7, factory.CreateRemoveProfile( player, other ) ) );
            // From the reads below: after the two player ids come round id 2, AckAck 4, AckTick 5
            // and HistoryTick 6, and the last three numbers are StateAckAck 1, StateAckTick 2 and
            // StateHistoryTick 8.
            var written = (InputWindowNetworkMessage)factory.CreateInputWindow( player, player, 2, 4, 5, 6, new[] { ack },
                new[] { new HistoryWindow( player, 1, 3, new byte[] { 0, 10, 20, 30 } ) }, new[] { rows }, queue, 0, null, PlayerId.Empty, null, null, 1, 2, 8 );

            var stream = new MemoryStream();
            written.Serialize( new BinaryWriter( stream ), NetworkMessage.DefaultSerializationSettings );
            stream.Position = 0;
            // The reader is rewound to the start and parsed through the factory, so the message
            // type is read from the stream itself.
            var read = (InputWindowNetworkMessage)factory.CreateFromReader( player, new BinaryReader( stream ), null );

            // The read must use up exactly the bytes that were written, no more and no fewer.
            Assert.Equal( stream.Length, stream.Position );
            Assert.Equal( new object[] { NetworkMessageType.InputWindow, player, 2, 4u, 5u, 6u, 1u, 2u, 8u },
                new object[] { read.MessageType, read.Player, read.RoundId, read.AckAck, read.AckTick, read.HistoryTick, read.StateAckAck, read.StateAckTick, read.StateHistoryTick } );
            Assert.Equal( new object[] { other, (byte)9, 41u }, new object[] { read.HistoryAcks[0].PlayerId, read.HistoryAcks[0].HistoryEntry, read.HistoryAcks[0].HistoryPosition } );
            // The window was built from {0, 10, 20, 30} with start 1 and length 3, and comes back
            // as 10, 20, 30, so only the bytes from position 1 on travel.
            Assert.Equal( new byte[] { 10, 20, 30 }, read.HistoryWindows[0].HistoryData );
            Assert.Equal( new object[] { player, 1u }, new object[] { read.HistoryWindows[0].Player, read.HistoryWindows[0].HistoryPositionStart } );
            Assert.Equal( new object[] { other, 3u }, new object[] { read.RowRequests[0].PlayerId, read.RowRequests[0].RowsToAdd } );
            var queued = read.MessageQueue.Messages.Single();
            // The queued message keeps its tick of 7 and its inner remove-profile message, which
            // names the other player.
            Assert.Equal( 7u, queued.Tick );
            Assert.Equal( other, ( (RemoveProfileNetworkMessage)queued.Message ).Player );
        }

        /// <summary>
        /// Advances every machine by one 1/60 s frame per pass, in the order given, so messages
        /// sent in one frame can be handled by the other machine in the same or the next pass.
        /// </summary>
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
        /// A host's public session with a second machine joined by matchmaking, both in the lobby.
        /// </summary>
        private sealed class Lobby
        {
            public readonly Machine Host;
            public readonly Machine Guest;
            public readonly NetworkSession HostSession;
            public readonly NetworkSession GuestSession;

            public Lobby( string logFolder )
            {
                // Both machines share one loopback service, which is what connects them.
                var service = new LoopbackService();
                // The host is network id 1 and the only one given a log folder; the guest is id 2
                // and does not log.
                this.Host = new Machine( service, 1, logFolder );
                this.Guest = new Machine( service, 2, null );
                this.HostSession = (NetworkSession)this.Host.Manager.CreateNetworkSession( this.Host.Controller, SessionPrivacy.Public );
                // The host's session gets 10 frames before the guest looks for it by matchmaking,
                // then 30 more frames for the join.
                Run( 10, this.Host, this.Guest );
                this.Guest.Manager.ConnectToMatchmakingSession( this.Guest.Controller );
                Run( 30, this.Host, this.Guest );
                // The guest's current session is read only after those frames have run.
                this.GuestSession = (NetworkSession)this.Guest.Manager.CurrentSession;
            }

            /// <summary>
            /// Starts the game as the host does, sets the round up and starts it as each match does, and has the guest's player fire.
            /// </summary>
            public IPlayer StartRoundAndFire()
            {
                this.HostSession.StartGame();
                // Both machines run 30 frames so the game start reaches the guest before either
                // sets up its round.
                Run( 30, this.Host, this.Guest );
                foreach( var session in new[] { this.HostSession, this.GuestSession } )
                {
                    // Each session is set up and then started locally, in that order, as a match
                    // would do.
                    session.LocalRoundSetup();
                    session.LocalRoundStarted();
                }

                var guestPlayer = this.GuestSession.Players.Single( p => p.PlayerType == PlayerType.Local );
                // The guest's only local player starts and ends one fire action on its own
                // session; the numbers 3 and 2 are passed unchanged.
                this.GuestSession.OnActionStarted( guestPlayer );
                this.GuestSession.OnActionEnded( guestPlayer, 3, 2, ActionType.Fire );
                // Ten more frames carry the input window to the host before the asserts.
                Run( 10, this.Host, this.Guest );
                return guestPlayer;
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
            /// <summary>
            /// Holds the log files that the logging transport writes, so tests can read the current
            /// log.
            /// </summary>
            public readonly LocalLogFileRepository LogFiles = new LocalLogFileRepository();

            public Machine( LoopbackService service, ulong networkId, string logFolder )
            {
                var settings = new Settings( GameServiceSettings.GetNullGameServiceSettings() );
                // The network id becomes the id of this machine's primary profile.
                var profileFactory = new OnlineProfileFactory( networkId, settings );
                this.Controller = new ControllerFactory().Create( ControllerId.Keyboard, "Keyboard", PlatformType.Keyboard, null, null );
                var inputManager = new InputManager( new List<IController> { this.Controller } );
                var notificationFactory = new NotificationFactory();
                var notificationManager = new NotificationManager( settings.NotificationSettings );
                var messageFactory = new NetworkMessageFactory();
                var puzzleModeFactory = new PuzzleModeFactory();
                var playerFactory = new PlayerFactory( new PlayerBrainFactory( inputManager, settings ), profileFactory );
                this.Transport = new LoopbackTransport( service, messageFactory, null );
                INetworkTransport transport = this.Transport;
                // Only when a log folder is given is the loopback transport wrapped in a logging
                // transport, which writes through ProfileManager into LogFiles.
                if( logFolder != null )
                {
                    transport = new LoggingNetworkTransport( messageFactory, this.Transport, profileFactory.ProfileManager, logFolder, this.LogFiles );
                }

                // Both the raw loopback transport and the possibly wrapped transport are handed
                // on, so sessions send through the logging one when it is there.
                var sessionFactory = new NetworkSessionFactory( inputManager, notificationFactory, notificationManager, null, playerFactory, profileFactory, puzzleModeFactory,
                    settings, new SilentMicrophone(), this.Transport, messageFactory, transport, null, null, NullEntitlementManager.Instance );
                this.Manager = new NetworkSessionManager( inputManager, notificationFactory, notificationManager, playerFactory, profileFactory, puzzleModeFactory,
                    settings, this.Transport, messageFactory, sessionFactory, transport );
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
            /// <summary>
            /// ThreadStatic gives each thread its own copy, so factories built at the same time on
            /// different threads don't read each other's id; on a new thread it starts at 0.
            /// </summary>
            [ThreadStatic]
            private static ulong nextNetworkId;

            /// <summary>
            /// Prepare runs while the base constructor's arguments are evaluated, before the base
            /// constructor body, because the constructor's networkId parameter cannot be stored in
            /// a field before then.
            /// </summary>
            public OnlineProfileFactory( ulong networkId, ISettings settings )
                : base( null, Prepare( networkId, settings ), new NullPlayerRepository(), NullEntitlementManager.Instance )
            {
            }

            public override INetworkProfile CreateNetworkProfile( PlayerId playerId )
            {
                // This machine's own id gets the existing primary profile instance back instead of
                // a second profile.
                if( playerId == this.PrimaryProfile.PlayerId )
                {
                    return (INetworkProfile)this.PrimaryProfile;
                }

                // Any other player gets a fresh remote profile named from its network id, for
                // example "Player 2".
                return new NetworkProfile( playerId, "Player " + playerId.NetworkId, null, this.EntitlementManager );
            }

            protected override IPlayerProfile CreatePrimaryProfile( ISettings settings )
            {
                // Reads the id that Prepare stored, so the primary profile gets the id this
                // machine was built with.
                return new NetworkProfile( new PlayerId( PlayerType.Network, nextNetworkId, 0 ), "Player " + nextNetworkId, this.PlayerRepository, settings,
                    Bellalin.Common.Models.PlatformServices.PlatformServicesType.Other, this.EntitlementManager );
            }

            private static ISettings Prepare( ulong networkId, ISettings settings )
            {
                nextNetworkId = networkId;
                return settings;
            }
        }

        /// <summary>
        /// Every method does nothing, and both voice-data calls return 0.
        /// </summary>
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
