using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;
using Tumblestone.Input;
using Tumblestone.PlatformSpecific;
using Tumblestone.Sounds;
using UnityEngine;

namespace Tumblestone
{
    /// <summary>
    /// The first script the engine runs: makes the platform services and the game on Title, runs
    /// the game every frame with the music of its state, keeps what a script throws as a crash
    /// report, and lets the services go when the application quits.
    /// </summary>
    public class GameStart : MonoBehaviour
    {
        private IPlatformServices platformServices;
        private SoundDevice soundDevice;

        public Game Game { get; private set; }

        public IVersus Versus { get; private set; }

        /// <summary>The frames the engine shows, which replays are taken from.</summary>
        public ReplayBuffer ReplayBuffer { get; private set; }

        private void Awake()
        {
            // Settings, profiles, controllers, sessions and scores all come from these services,
            // so they are made first.
            platformServices = PlatformServicesFactory.CreateFactory().CreatePlatformServices( Application.persistentDataPath, Application.temporaryCachePath );
            var gameServiceSettings = platformServices.GameServiceSettings;
            var settings = new Settings( gameServiceSettings );
            soundDevice = new SoundDevice();
            var profileFactory = platformServices.CreatePlayerProfileFactory( null, settings );
            var profileManager = profileFactory.ProfileManager;

            var controllerFactory = new ControllerFactory();
            var controllers = new List<IController>( platformServices.CreateControllers( controllerFactory ) );
            // Only when the platform gives no controllers are the keyboard and four gamepads made
            // here.
            if( controllers.Count == 0 )
            {
                controllers.Add( controllerFactory.Create( ControllerId.Keyboard, "Keyboard", PlatformType.Keyboard, null, null ) );
                // The loop steps the enum's underlying value, so it covers just Gamepad0 through
                // Gamepad3 only while their values are consecutive.
                for( var pad = ControllerId.Gamepad0; pad <= ControllerId.Gamepad3; pad++ )
                {
                    controllers.Add( controllerFactory.Create( pad, "Gamepad" + pad.GetControllerIndex(), PlatformType.Xbox360_XInput, null, null ) );
                }
            }

            var inputManager = new InputManager( controllers );
            var notificationFactory = new NotificationFactory();
            var notificationManager = new NotificationManager( settings.NotificationSettings );
            var networkMessageFactory = new NetworkMessageFactory();
            var presenceFactory = new PresenceFactory();
            var puzzleModeFactory = new PuzzleModeFactory();
            var playerFactory = new PlayerFactory( new PlayerBrainFactory( inputManager, settings ), profileFactory );
            var sessionManager = platformServices.CreateSessionManager( inputManager, notificationFactory, networkMessageFactory, notificationManager, null, playerFactory, puzzleModeFactory, settings, null, presenceFactory );
            // This one buffer is exposed here and also wrapped by the recording repository that
            // both the match factory and Versus receive.
            ReplayBuffer = new ReplayBuffer( ReplayBuffer.MaxFrames );
            var recordingRepository = new RecordingRepository( ReplayBuffer );
            var matchFactory = new MatchFactory( settings, new SimulationFactory( soundDevice, settings, puzzleModeFactory ), platformServices.ScoreboardService, soundDevice, platformServices.PlatformOverlay, recordingRepository, platformServices.EventTracker );
            Versus = new Versus( profileManager, matchFactory, inputManager, notificationFactory, notificationManager, platformServices, sessionManager, settings, soundDevice, puzzleModeFactory, presenceFactory, new RandomHelper(), recordingRepository );
            // This is set before Title and Game are made, so anything their constructors reach
            // already finds an instance.
            AchievementTracker.Instance = new AchievementTracker( platformServices );

            var title = new Title( new UnityApplication(), inputManager, Versus, settings, soundDevice, profileManager, platformServices.ScoreboardService, platformServices.PlatformOverlay, platformServices );
            var presenceManager = new PresenceManager( gameServiceSettings.UseDetailedPresenceAttributes, gameServiceSettings.MinSecondsBetweenPresenceChangedCalls, gameServiceSettings.TargetAverageSecondsBetweenPresenceChangedCalls, null, networkMessageFactory, presenceFactory, profileManager );
            Game = new Game( profileManager, title, title, null, inputManager, Versus, settings, sessionManager, platformServices.ScoreboardService, presenceManager, platformServices, soundDevice );
        }

        private void Start()
        {
            // Exceptions logged before this point, including any from Awake, are not saved as
            // reports.
            Application.logMessageReceived += OnLogMessageReceived;
            Game.ProcessAlerts();
        }

        private void Update()
        {
            Game.Update( Time.deltaTime );
            // Play is called on every frame that has music, not only when the music changes.
            if( Game.CurrentMusic.HasValue )
            {
                soundDevice.Play( Game.CurrentMusic.Value );
            }

            platformServices.Update( Time.deltaTime );
            // The repository instance may not exist yet, so it is checked each frame.
            if( PlayerRepositoryBase.Instance != null )
            {
                PlayerRepositoryBase.Instance.Update( Time.deltaTime );
            }
        }

        private void OnApplicationQuit()
        {
            // The engine's log event is static and keeps a reference to this object until it is
            // removed, so it is unhooked before the services its handler writes to are disposed.
            Application.logMessageReceived -= OnLogMessageReceived;
            platformServices.Dispose();
        }

        /// <summary>
        /// An exception the engine caught in a script is kept as a crash report.
        /// </summary>
        private void OnLogMessageReceived( string condition, string stackTrace, LogType type )
        {
            // Only exceptions are saved; errors, warnings and asserts are not. The time is
            // recorded in UTC.
            if( type == LogType.Exception )
            {
                platformServices.CrashRepository.SaveReport( new CrashReport { Time = DateTime.UtcNow, Message = condition, StackTrace = stackTrace } );
            }
        }
    }
}
