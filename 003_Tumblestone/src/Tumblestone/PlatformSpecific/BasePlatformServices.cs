using System;
using System.Collections.Generic;
using System.Globalization;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Bragging;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
using UnityEngine;

namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// Base for the platform service implementations. Popup events raised before anyone listens are
    /// held rather than dropped, in one of two stores depending on the entry point.
    /// </summary>
    public abstract class BasePlatformServices : IPlatformServices
    {
        /// <summary>
        /// Holds popups raised through InvokeGenericPopupEvent before OnProcessAlerts runs; they
        /// are replayed in arrival order once it does.
        /// </summary>
        private Queue<Bellalin.Common.Models.Utilities.Tuple<object, GenericPopupEventArgs>> alertEventsBeforeProcessAlerts;
        private bool hasCalledProcessAlerts;

        protected readonly List<IController> ControllerList;

        protected BasePlatformServices( GameServiceSettings gameServiceSettings )
        {
            GameServiceSettings             = gameServiceSettings;
            ControllerList                  = new List <IController>();
            IsBackgroundMusicPlaying        = false;
            InitializationError             = StringId.UNAVAILABLE;
            // ShowErrorPoup adds here when GenericPopupEvent has no subscriber; nothing in this
            // class drains the list, so a consumer must read it.
            PendingPopupEvents              = new List <GenericPopupEventArgs>();
            // Starts as the null manager so EntitlementManager is non-null before a subclass
            // replaces it.
            EntitlementManager              = NullEntitlementManager.Instance;
            IsPreloaded                     = true;

            alertEventsBeforeProcessAlerts = new Queue<Bellalin.Common.Models.Utilities.Tuple<object, GenericPopupEventArgs>>();
            hasCalledProcessAlerts = false;
        }

        public event EventHandler<GenericPopupEventArgs> GenericPopupEvent;
        public event EventHandler<GenericPopupCancelledEventArgs> GenericPopupCancelledEvent;

        public List<GenericPopupEventArgs> PendingPopupEvents { get; private set; }

        public ICrashRepository CrashRepository { get; private set; }

        public LocalAnalyticEventRepository AnalyticsRepository { get; private set; }

        public ILogFileRepository LogFileRepository { get; private set; }

		public GameServiceSettings GameServiceSettings
        {
			get; private set;
        }

        public IEventTracker EventTracker
		{
			get; protected set;
		}

		public StringId InitializationError
		{
			get; protected set;
		}

		public bool HasFatalPreLoadError
		{
			get; protected set;
		}

        public virtual IPlatformOverlay PlatformOverlay { get; protected set; }

        public IScoreboardService ScoreboardService { get; protected set; }

		public bool IsBackgroundMusicPlaying
		{
			get; protected set;
		}

		public virtual bool IsPreloaded
		{
			get; protected set;
		}

		/// <summary>
		/// Throws InvalidCastException if services does not derive from BasePlatformServices. The
		/// sender passed on is always null.
		/// </summary>
		public static void ShowError( IPlatformServices services, ulong userId, GenericPopupType genericPopupType, StringId title, StringId message )
		{
			var platformServices = (BasePlatformServices) services;

			platformServices.ShowErrorPoup( null, new GenericPopupEventArgs( userId, genericPopupType, title, message ) );
		}

        public EntitlementManager EntitlementManager { get; protected set; }
        protected IBragResolver BragResolver { get; private set; }

        protected IScheduler Scheduler { get; private set; }

        protected string PersistentDataPath { get; private set; }

        protected IPlayerProfileFactory PlayerProfileFactory { get; set; }

        protected string TemporaryDataPath { get; private set; }

        public virtual void OnGameStart()
        {
        }

        /// <summary>
        /// Popups go straight to subscribers when there are any, otherwise to PendingPopupEvents.
        /// This path ignores the OnProcessAlerts gate that InvokeGenericPopupEvent uses.
        /// </summary>
        public void ShowErrorPoup( object sender, GenericPopupEventArgs e )
        {
            if( GenericPopupEvent != null )
            {
                GenericPopupEvent( sender, e );
            }
            else
            {
                PendingPopupEvents.Add( e );
            }
        }

        /// <summary>
        /// Builds the controller list once; later calls return the same list whatever factory is
        /// passed. A Keyboard platform gets an empty list here.
        /// </summary>
        public virtual IEnumerable<IController> CreateControllers( IControllerFactory controllerFactory )
        {
            if( ControllerList.Count == 0 )
            {
                var platformType = GameServiceSettings.PlatformType;
                if( platformType != PlatformType.Keyboard )
                {
                    ControllerList.Add( controllerFactory.Create( ControllerId.Controller1, "Xbox1", platformType, null, null ) );
                    ControllerList.Add( controllerFactory.Create( ControllerId.Controller2, "Xbox2", platformType, null, null ) );
                    ControllerList.Add( controllerFactory.Create( ControllerId.Controller3, "Xbox3", platformType, null, null ) );
                    ControllerList.Add( controllerFactory.Create( ControllerId.Controller4, "Xbox4", platformType, null, null ) );
                }
            }

            return ControllerList;
        }

        /// <summary>
        /// Picks the first connected Xbox or PS4 controller. If none is connected, falls back to
        /// the last connected Web controller, then the last keyboard. Returns null when nothing
        /// matches.
        /// </summary>
        public virtual IController GetDefaultControllerForProfile( IPlayerProfile profile, IEnumerable<IController> connectedControllers )
		{
            IController xBoxMandatoryController = null;
            IController xBoxPhysicalController = null;
            IController keyboardController = null;
            var mandatoryFlag = false;

            foreach( var controller in connectedControllers )
			{
				if( controller.IsConnected )
				{
					switch( controller.PlatformInputType )
					{
                        case PlatformType.Xbox360_GIP:
                        case PlatformType.XboxOne:
                        case PlatformType.Xbox360_XInput:
                        case PlatformType.PS4:
                            if( xBoxMandatoryController == null )
                            {
                                xBoxMandatoryController = controller;
                            }
                            else
                            {
                               // Only reachable after a pad is already chosen, so this flag never
                               // changes the result of the fallback check below.
                               mandatoryFlag = true;
                            }
							break;

                        case PlatformType.Web:
                            xBoxPhysicalController = controller;
							break;

						case PlatformType.Keyboard:
                            keyboardController = controller;
							break;
					}
				}
			}

            if( !mandatoryFlag && xBoxMandatoryController == null )
            {
                xBoxMandatoryController = xBoxPhysicalController != null ? xBoxPhysicalController : keyboardController;
            }

            return xBoxMandatoryController;
		}

        /// <summary>
        /// Stores the factory so CreateSessionManager and Dispose can use it; call this before
        /// CreateSessionManager or the session manager gets a null profile factory.
        /// </summary>
        public virtual IPlayerProfileFactory CreatePlayerProfileFactory( IPictureFactory pictureFactory, ISettings settings )
        {
            PlayerProfileFactory = new PlayerProfileFactory( 
                null, 
                settings, 
                new NullPlayerRepository(),
                EntitlementManager );

            return PlayerProfileFactory;
        }

        public virtual ISessionManager CreateSessionManager( IInputManager inputManager, INotificationFactory notificationFactory, INetworkMessageFactory networkMessageFactory, INotificationManager notificationManager, IPictureFactory pictureFactory, IPlayerFactory playerFactory, IPuzzleModeFactory puzzleModeFactory, ISettings settings, IVoiceChannelFactory voiceChannelFactory, IPresenceFactory presenceFactory )
        {
            return new LocalSessionManager( inputManager, notificationFactory, notificationManager, playerFactory, PlayerProfileFactory, puzzleModeFactory, settings );
        }

        /// <summary>
        /// Order: profiles are disposed first, the GameClosed event is added before the reports are
        /// saved so it is included, and native cleanup runs last.
        /// </summary>
        public virtual void Dispose()
        {
            Trace.Log( TraceLevel.Deploy, TraceComponent.System, @"Disposing platform service" );

            if( PlayerProfileFactory != null )
            {
                PlayerProfileFactory.Dispose();
                PlayerProfileFactory = null;
            }

            // AnalyticsRepository is set only by InitializePaths, so without it no closing
            // analytics are written.
            if( AnalyticsRepository != null )
            {
                Analytics.AddEvent( "GameClosed" );
                AnalyticsRepository.SaveReports( Analytics.Events );
            }

            if( EntitlementManager != null )
            {
                EntitlementManager.Dispose();
                EntitlementManager = null;
            }

            CleanUpNativeResources();
        }

        public virtual void Update( float elapsedTime )
        {
        }

        public virtual void MarkAchievementAsComplete( PlayerId profile, AchievementId achievement )
        {
        }

        public virtual void CopyUrl( string url )
        {
        }

        public virtual void ShareUrlWithFacebook( string url )
        {
        }

        public virtual void ShareUrlWithTwitter( string url )
        {
        }

        public virtual void BragToService( BragInfo bragInfo )
        {
        }

        public virtual void SetResolvers( IBragResolver bragResolver, IScheduler scheduler )
        {
            BragResolver = bragResolver;
            Scheduler    = scheduler;
        }

        /// <summary>
        /// Default grants online access to every player at once, through a synchronous callback.
        /// </summary>
        public virtual void CheckOnlineAllowed( List<PlayerId> players, System.Action<bool> permittedCallback )
        {
            permittedCallback( true );
        }

        public virtual bool OnTitleMenuAction( IController controller )
        {
            return true;
        }

        public virtual void OnConnectingScreenNotConnecting()
        {
        }

        public virtual bool AllowGoBackFromConnectingScreen()
        {
            return true;
        }

        public virtual bool HasOutstandingNetworkSessionWork()
        {
            return false;
        }

        public virtual void OnActiveOnlineGameplayFrame( IPlayerProfile profile )
        {
        }

        public virtual void OnDebugTraceLog( string trace )
        {
        }

        public virtual CultureInfo GetDefaultCulture()
        {
            return null;
        }

        /// <summary>
        /// After this call popups are no longer queued. Events are delivered to current
        /// subscribers, and a replayed event with no subscriber is lost.
        /// </summary>
        public void OnProcessAlerts()
        {
            hasCalledProcessAlerts = true;
            while (alertEventsBeforeProcessAlerts.Count > 0)
            {
                Bellalin.Common.Models.Utilities.Tuple<object, GenericPopupEventArgs> entry = alertEventsBeforeProcessAlerts.Dequeue();
                this.InvokeGenericPopupEvent(entry.One, entry.Two);
            }
        } 

        protected virtual void CleanUpNativeResources()
        {
        }

        /// <summary>
        /// May run only once; a second call throws once PersistentDataPath is non-empty. An empty
        /// path does not count as set, so calling again is allowed. The repositories are created
        /// after the paths because they read them.
        /// </summary>
        protected virtual void InitializePaths( string persistentDataPath, string temporaryDataPath )
        {
            if( !String.IsNullOrEmpty( PersistentDataPath ) )
                throw new InvalidOperationException( @"Should not set twice" );

            PersistentDataPath = persistentDataPath;
            TemporaryDataPath  = temporaryDataPath;
            CrashRepository    = CreateCrashRepository();
			AnalyticsRepository = new LocalAnalyticEventRepository( PersistentDataPath );
			LogFileRepository = CreateLogFileRepository();
        }

        protected virtual void FinishInit()
        {
        }

        protected virtual ICrashRepository CreateCrashRepository()
        {
            return new LocalCrashRepository( PersistentDataPath );
        }

        protected virtual ILogFileRepository CreateLogFileRepository()
        {
           return new LocalLogFileRepository();
        }

        /// <summary>
        /// Before OnProcessAlerts the sender and args are queued even when subscribers exist. After
        /// it, an event with no subscriber is dropped, unlike ShowErrorPoup.
        /// </summary>
        protected void InvokeGenericPopupEvent( object sender, GenericPopupEventArgs e )
        {
            Trace.Log( TraceLevel.Deploy, TraceComponent.Account, "InvokeGenericPopupEvent: e.UserId={0}, e.GenericPopupType={1}, e.Title={2}", e.UserId, e.GenericPopupType, e.Title );
            if (!hasCalledProcessAlerts)
            {
                alertEventsBeforeProcessAlerts.Enqueue(new Bellalin.Common.Models.Utilities.Tuple<object, GenericPopupEventArgs>(sender, e));
            }
            else
            {
                if (GenericPopupEvent != null)
                {
                    GenericPopupEvent(sender, e);
                }
            }
        }

        protected void InvokeGenericPopupCancelledEvent( object sender, GenericPopupCancelledEventArgs e )
        {
            if( GenericPopupCancelledEvent != null )
            {
                GenericPopupCancelledEvent( sender, e );
            }
        }
    }
}
