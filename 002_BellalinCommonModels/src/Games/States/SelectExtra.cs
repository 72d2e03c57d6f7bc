using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// The extras menu of the title screen: the primary profile's stats, the leaderboards and the
    /// credits.
    /// </summary>
    public sealed class SelectExtra : MenuGameStateBase
    {
        private readonly IVersus versus;
        private readonly IPlatformOverlay platformOverlay;
        private readonly IScoreboardService scoreboardService;
        private readonly IPlayerProfileManager profileManager;
        private readonly ISettings settings;

        public SelectExtra(IVersus versus, IPlatformOverlay platformOverlay, IScoreboardService scoreboardService, IController hostController,
            IPlayerProfileManager profileManager, ISettings settings, ISoundPlayer soundPlayer, IPlatformServices platformServices)
            : base(GameStateType.SelectExtra, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.ViewExtras)
        {
            this.versus = versus;
            this.platformOverlay = platformOverlay;
            this.scoreboardService = scoreboardService;
            this.profileManager = profileManager;
            this.settings = settings;
            // Leaving this menu goes through the GoBack option.
            SuppressBackOnTouch = true;
        }

        public override Music? Music
        {
            get { return Sounds.Music.Title; }
        }

        public override AttractModeType AttractModeType
        {
            get { return AttractModeType.Title; }
        }

        protected override ICommand[] GetOptions()
        {
            return new ICommand[]
            {
                new ControllerCommand(StringId.OverallStats, controller => ViewChallenges(controller, LobbyState.Stats), null),
                new ControllerCommand(StringId.ViewLeaderboards, controller => ViewChallenges(controller, LobbyState.Leaderboards), null),
                new SimpleCommand(StringId.ViewCredits, ViewCredits),
                GetBack()
            };
        }

        protected override ICommand GetBack()
        {
            // Always enabled, so this menu can always be left.
            return new SimpleCommand(StringId.GoBack, NavigateBack, () => CommandState.Enabled);
        }

        private void ViewChallenges(IController controller, LobbyState lobbyState)
        {
            // Pushed, so closing the Challenges screen returns here.
            NavigateTo(new Challenges(SoundPlayer, profileManager.PrimaryProfile, versus, settings, scoreboardService, platformOverlay, lobbyState, controller, false),
                GameStateChangeType.Push);
        }

        private void ViewCredits()
        {
            // false means this is not the story's end, so closing the credits comes back to this
            // menu.
            NavigateTo(new Credits(SoundPlayer, settings.GameServiceSettings, false), GameStateChangeType.Push);
        }
    }
}
