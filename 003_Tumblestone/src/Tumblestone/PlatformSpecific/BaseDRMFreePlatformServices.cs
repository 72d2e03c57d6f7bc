using System.Globalization;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Bragging;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
using Tumblestone.PlatformSpecific.Tracing;
using Tumblestone.PlatformSpecific.Persistence;
using Bellalin.Common.Models.Persistence;
using LoopbackNetwork;
using UnityEngine;

namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// DRM-free services: profiles are stored on local disk and sessions are local only.
    /// </summary>
    public abstract class BaseDRMFreePlatformServices : BasePlatformServices
    {
        private LocalSessionManager sessionManager;
        private INetworkTransport networkTransport;
        private bool shutdown;

        protected BaseDRMFreePlatformServices( PlatformServicesType platformServicesType )
            : base( new DRMFreeGameServiceSettings( platformServicesType ) )
        {
            EventTracker = new UnityAnalyticsEventTracker();
            AchievementTracker.SupportsStatBasedAchievements = true;
        }

        /// <summary>
        /// The profiles live under PersistentDataPath, so InitializePaths must run first.
        /// </summary>
        public override IPlayerProfileFactory CreatePlayerProfileFactory( IPictureFactory pictureFactory, ISettings settings )
        {
            PlayerProfileFactory = new PlayerProfileFactory(
                null,
                settings,
                new DRMFreePlayerRepository( PersistentDataPath, GameServiceSettings ),
                EntitlementManager );

            return PlayerProfileFactory;
        }

        /// <summary>
        /// Once shut down, falls back to the base local session manager. Otherwise it builds a
        /// network session factory that is never used and returns a tracked local manager, which
        /// cleanup later releases. The transport is a loopback, the stand-in of the platform's
        /// online service.
        /// </summary>
        public override ISessionManager CreateSessionManager( IInputManager inputManager, INotificationFactory notificationFactory, INetworkMessageFactory networkMessageFactory, INotificationManager notificationManager, IPictureFactory pictureFactory, IPlayerFactory playerFactory, IPuzzleModeFactory puzzleModeFactory, ISettings settings, IVoiceChannelFactory voiceChannelFactory, IPresenceFactory presenceFactory )
        {
            if( shutdown )
            {
                return base.CreateSessionManager(inputManager, notificationFactory, networkMessageFactory, notificationManager, pictureFactory, playerFactory, puzzleModeFactory, settings, voiceChannelFactory, presenceFactory);
            }

            networkTransport = new LoopbackTransport( new LoopbackService(), networkMessageFactory, presenceFactory );
            var sessionFactory = new NetworkSessionFactory( inputManager, notificationFactory, notificationManager, PlatformOverlay, playerFactory, PlayerProfileFactory, puzzleModeFactory, settings, null, null, networkMessageFactory, networkTransport, pictureFactory, voiceChannelFactory, EntitlementManager );
            ScoreboardService = new NetworkScoreboardService( networkMessageFactory, networkTransport, PlayerProfileFactory, GameServiceSettings.PrefetchOtherScoreboardTypes, GameServiceSettings.ScoreboardCacheTimeInMinutes, GameServiceSettings.ScoreboardTypesToDisplay );
            
            sessionManager   = new LocalSessionManager( inputManager, notificationFactory, notificationManager, playerFactory, PlayerProfileFactory, puzzleModeFactory, settings );

            return sessionManager;
        }

        public override void Update( float elapsedTime )
        {
            if( shutdown )
                return;

            networkTransport.Update( elapsedTime );
        }

        public override void CopyUrl( string url )
        {
            //
            // Send the report url to the system copy buffer - for pasting elsewhere.
            //
            GUIUtility.systemCopyBuffer = url;
        }

        public override void ShareUrlWithTwitter( string url )
        {
            //
            // Open the users browser and set the page to twitter share, with the report id
            //
            string twitterUrl = string.Format( "https://twitter.com/intent/tweet?url={0}&hashtags=tumblestonegame", WWW.EscapeURL( url ) );
            Application.OpenURL( twitterUrl );
        }

        public override void ShareUrlWithFacebook( string url )
        {
            //
            // Open the users browser and set the page to facebook share, with the report id
            //
            string facebookUrl = string.Format( "http://www.facebook.com/sharer.php?u={0}", WWW.EscapeURL( url ) );
            Application.OpenURL( facebookUrl );
        }

        public override CultureInfo GetDefaultCulture()
        {
            return null;
        }

        /// <summary>
        /// May run twice, from Dispose and from the finalizer; the shutdown flag keeps the log line
        /// to one and makes later session creation take the base path.
        /// </summary>
        protected override void CleanUpNativeResources()
        {
            if( sessionManager != null )
            {
                sessionManager = null;
            }

            if( networkTransport != null )
            {
                networkTransport.Dispose();
                networkTransport = null;
            }

            if( !shutdown )
            {
                Trace.Log( TraceLevel.Deploy, TraceComponent.Resources, @"Steam API Shutdown" );
                shutdown = true;
            }
        }
    }
}
