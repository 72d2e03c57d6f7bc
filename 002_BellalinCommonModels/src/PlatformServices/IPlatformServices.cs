using System;
using System.Collections.Generic;
using System.Globalization;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Bragging;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PlatformServices
{
    /// <summary>
    /// What the platform a build runs on provides to the game: its settings, controllers,
    /// profiles, overlay, entitlements, achievements, sharing, and the popups it raises.
    /// </summary>
    public interface IPlatformServices : IDisposable
    {
        /// <summary>
        /// A popup raised while nothing is subscribed is kept in PendingPopupEvents, not lost.
        /// </summary>
        event EventHandler<GenericPopupEventArgs> GenericPopupEvent;

        event EventHandler<GenericPopupCancelledEventArgs> GenericPopupCancelledEvent;

        /// <summary>
        /// Popups raised before anyone listened to GenericPopupEvent.
        /// </summary>
        List<GenericPopupEventArgs> PendingPopupEvents { get; }

        ILogFileRepository LogFileRepository { get; }

        ICrashRepository CrashRepository { get; }

        GameServiceSettings GameServiceSettings { get; }

        IEventTracker EventTracker { get; }

        /// <summary>
        /// The error is given as a string id so it can be shown as localised text;
        /// HasFatalPreLoadError is reported apart from it.
        /// </summary>
        StringId InitializationError { get; }

        bool HasFatalPreLoadError { get; }

        IPlatformOverlay PlatformOverlay { get; }

        IScoreboardService ScoreboardService { get; }

        bool IsBackgroundMusicPlaying { get; }

        bool IsPreloaded { get; }

        /// <summary>
        /// This is the same EntitlementManager type that IPlayerProfile exposes.
        /// </summary>
        EntitlementManager EntitlementManager { get; }

        void OnGameStart();

        /// <summary>
        /// The name stands as is. The signature matches EventHandler&lt;GenericPopupEventArgs&gt;,
        /// so it can be subscribed to GenericPopupEvent directly.
        /// </summary>
        void ShowErrorPoup(object sender, GenericPopupEventArgs e);

        /// <summary>
        /// The platform takes the factory and decides which controllers exist.
        /// </summary>
        IEnumerable<IController> CreateControllers(IControllerFactory controllerFactory);

        /// <summary>
        /// The connected controllers are passed in, so the choice is limited to them.
        /// </summary>
        IController GetDefaultControllerForProfile(IPlayerProfile profile, IEnumerable<IController> connectedControllers);

        IPlayerProfileFactory CreatePlayerProfileFactory(IPictureFactory pictureFactory, ISettings settings);

        /// <summary>
        /// The platform builds the session manager from the shared pieces passed in, so the same
        /// notification and presence factories reach it.
        /// </summary>
        ISessionManager CreateSessionManager(IInputManager inputManager, INotificationFactory notificationFactory, INetworkMessageFactory networkMessageFactory, INotificationManager notificationManager, IPictureFactory pictureFactory, IPlayerFactory playerFactory, IPuzzleModeFactory puzzleModeFactory, ISettings settings, IVoiceChannelFactory voiceChannelFactory, IPresenceFactory presenceFactory);

        void Update(float elapsedTime);

        void MarkAchievementAsComplete(PlayerId profile, AchievementId achievement);

        void CopyUrl(string url);

        void ShareUrlWithFacebook(string url);

        void ShareUrlWithTwitter(string url);

        void BragToService(BragInfo bragInfo);

        /// <summary>
        /// The answer comes through the callback rather than a return value, so callers must not
        /// treat it as known when the call returns.
        /// </summary>
        void CheckOnlineAllowed(List<PlayerId> players, Action<bool> permittedCallback);

        bool OnTitleMenuAction(IController controller);

        void OnConnectingScreenNotConnecting();

        bool AllowGoBackFromConnectingScreen();

        bool HasOutstandingNetworkSessionWork();

        void OnActiveOnlineGameplayFrame(IPlayerProfile profile);

        void OnDebugTraceLog(string trace);

        /// <summary>
        /// The default culture comes from the platform, next to the profile's own UseSystemCulture
        /// setting.
        /// </summary>
        CultureInfo GetDefaultCulture();

        /// <summary>
        /// Raises the popups held back until the game was ready to show them.
        /// </summary>
        void OnProcessAlerts();
    }
}
