/*
 * Builds NetworkSession objects from a fixed set of services injected once, so callers supply only
 * the host controller and either a privacy level or a session id. Creating a new session passes
 * SessionId.Empty with the requested privacy. Joining passes the given id and always
 * SessionPrivacy.Private. Each call constructs a fresh session and the factory keeps no reference
 * to it, so the caller decides when it is disposed.
 */
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Sessions
{
    public class NetworkSessionFactory : INetworkSessionFactory
    {
        /// <summary>
        /// Held only to be passed through unchanged into every NetworkSession the factory creates.
        /// </summary>
        private readonly IInputManager inputManager;
        private readonly INetworkConnectionManager connectionManager;
        private readonly INotificationFactory notificationFactory;
        private readonly INotificationManager notificationManager;
        private readonly IMicrophone microphone;
        private readonly INetworkMessageFactory networkMessageFactory;
        private readonly INetworkTransport networkTransport;
        private readonly IPlatformOverlay platformOverlay;
        private readonly IPlayerFactory playerFactory;
        private readonly IPlayerProfileFactory profileFactory;
        private readonly IPuzzleModeFactory puzzleModeFactory;
        private readonly ISettings settings;
        private readonly IPictureFactory pictureFactory;
        private readonly IVoiceChannelFactory voiceChannelFactory;
        private readonly EntitlementManager entitlementManager;

        /// <summary>
        /// Stores each dependency as given, with no null checks. The parameter order here differs
        /// from the order passed on to NetworkSession.
        /// </summary>
        public NetworkSessionFactory(
            IInputManager inputManager,
            INotificationFactory notificationFactory,
            INotificationManager notificationManager,
            IPlatformOverlay platformOverlay,
            IPlayerFactory playerFactory,
            IPlayerProfileFactory profileFactory,
            IPuzzleModeFactory puzzleModeFactory,
            ISettings settings,
            IMicrophone microphone,
            INetworkConnectionManager connectionManager,
            INetworkMessageFactory networkMessageFactory,
            INetworkTransport networkTransport,
            IPictureFactory pictureFactory,
            IVoiceChannelFactory voiceChannelFactory,
            EntitlementManager entitlementManager)
        {
            this.connectionManager = connectionManager;
            this.inputManager = inputManager;
            this.notificationFactory = notificationFactory;
            this.notificationManager = notificationManager;
            this.microphone = microphone;
            this.networkMessageFactory = networkMessageFactory;
            this.networkTransport = networkTransport;
            this.platformOverlay = platformOverlay;
            this.playerFactory = playerFactory;
            this.profileFactory = profileFactory;
            this.puzzleModeFactory = puzzleModeFactory;
            this.settings = settings;
            this.pictureFactory = pictureFactory;
            this.voiceChannelFactory = voiceChannelFactory;
            this.entitlementManager = entitlementManager;
        }

        /// <summary>
        /// Passes SessionId.Empty instead of a real id, together with the caller's privacy, which
        /// distinguishes this path from ConnectToExistingNetworkSession. The arguments are
        /// positional, so their order must match NetworkSession's constructor, which puts
        /// pictureFactory before puzzleModeFactory, unlike this class's constructor.
        /// </summary>
        public ISession CreateNewNetworkSession(IController hostController, SessionPrivacy sessionPrivacy)
        {
            return new NetworkSession(
                SessionId.Empty,
                sessionPrivacy,
                settings,
                hostController,
                inputManager,
                notificationFactory,
                notificationManager,
                platformOverlay,
                playerFactory,
                profileFactory,
                microphone,
                connectionManager,
                networkMessageFactory,
                networkTransport,
                pictureFactory,
                puzzleModeFactory,
                voiceChannelFactory,
                entitlementManager);
        }

        /// <summary>
        /// Joins by id. Privacy is fixed to Private here rather than taken from the session being
        /// joined, and the remaining services are passed in the same order as for a new session.
        /// </summary>
        public ISession ConnectToExistingNetworkSession(IController hostController, SessionId sessionId)
        {
            return new NetworkSession(
                sessionId,
                SessionPrivacy.Private,
                settings,
                hostController,
                inputManager,
                notificationFactory,
                notificationManager,
                platformOverlay,
                playerFactory,
                profileFactory,
                microphone,
                connectionManager,
                networkMessageFactory,
                networkTransport,
                pictureFactory,
                puzzleModeFactory,
                voiceChannelFactory,
                entitlementManager);
        }
    }
}
