/*
 * Presents the title-screen mode list and starts the chosen mode. Options are built from the
 * primary profile's entitlement. Labels switch to full-pack variants while arcade can still be
 * upgraded, and each mode shows only if its type was given at construction. Enter resets leftover
 * match state and takes a snapshot of the entitlement. OnUpdate polls the entitlement and, when it
 * changes, replaces this state with a fresh copy so the labels are rebuilt. Choosing a mode either
 * starts a local match and pushes Playing, or, for infinite puzzle, pushes the modifier selection
 * flow first.
 */
using System;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
	public class SelectMode : MenuGameStateBase
	{
		#region Constructor (1)

        public SelectMode(ModeType[] modeTypes, IVersus versus, IController hostController, ISettings settings, ISoundPlayer soundPlayer, IPlatformServices platformServices, IPlayerProfileManager profileManager)
            : base(GameStateType.SelectMode, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.Null)
        {
            this.modeTypes = modeTypes;
            this.settings = settings;
            this.versus = versus;
            this.platformServices = platformServices;

            SuppressBackOnTouch = true;
            this.profileManager = profileManager;
        }

		#endregion

		#region Properties (2)

        public override Music? Music
        {
            get { return Sounds.Music.Title; }
        }

        public override AttractModeType AttractModeType
        {
            get { return AttractModeType.Title; }
        }

        #endregion

		#region Public Methods (3)

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Input reaches the base menu only when the platform services accept the title menu
            // action; otherwise it is reported as unhandled.
            if (!platformServices.OnTitleMenuAction(controller))
            {
                return false;
            }
            return base.OnInput(controller, inputType);
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

		    // The instance field is checked for null, while the static Versus calls below run
		    // either way.
		    if (versus != null)
		    {
                versus.XOffset = 0;
                versus.ClearMatch();
		    }

            Versus.HideAvatars();
            Versus.CanShowFireworks = false;

            // A story mode left over from earlier play is replaced by entry 1 of the available
            // modes, with fresh puzzle settings.
            if (settings.MatchModeSettings.ModeType.IsStoryMode())
            {
                settings.MatchModeSettings = settings.MatchModesAvailable[1];
                settings.PuzzleSettings = new PuzzleSettings();    
            }
            
            // Snapshot that OnUpdate compares against on each frame.
            currentEntitlement = profileManager.PrimaryProfile.Entitlement;
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            base.OnUpdate(ref elapsedTime);

            var entitlement = profileManager.PrimaryProfile.Entitlement;
            // Only the name is compared, so an entitlement change that keeps the same name does
            // not refresh the menu.
            if (entitlement.Name != currentEntitlement.Name)
            {
                currentEntitlement = entitlement;
                RefreshSelf();
            }
        }
		#endregion

		#region Protected Methods (2)

        protected override ICommand[] GetOptions()
        {
            bool canUpgradeArcade = profileManager.PrimaryProfile.Entitlement.CanUpgradeForArcade;
            // The story entry reads as a full-pack unlock when arcade is upgradable but story is
            // not. It is visible only while arcade is upgradable, and it starts the upgrade flow
            // rather than a mode.
            StringId storyModeStringId = (canUpgradeArcade && !profileManager.PrimaryProfile.Entitlement.CanUpgradeForStory ?
                StringId.StoryfullPackUnlock : StringId.StoryInLillaCity);
            StringId marathonModeStringId = (canUpgradeArcade ? StringId.ArcadeMarathonModeFullPack : StringId.ArcadeMarathonModeName);
            StringId heartbeatModeNameStringId = (canUpgradeArcade ? StringId.ArcadeHeartbeatModeFullPack : StringId.ArcadeHeartbeatModeName);
            StringId infiniModeNameStringId = (canUpgradeArcade ? StringId.ArcadeInfiniteModeFullPack : StringId.ArcadeInfiniteModeName);
            // Each mode entry is visible only when its type is in modeTypes. Infinite puzzle goes
            // to modifier selection instead of starting directly. The back command is also listed
            // as the final option.
            return new ICommand[]
            {
                 new ControllerCommand(storyModeStringId,
                     StartUpgradeFlow,
                    controller => (canUpgradeArcade ? CommandState.Enabled : CommandState.Hidden)),
                 new ControllerCommand(marathonModeStringId,
                   controller => SetMode(controller,
                       ModeType.Marathon), controller => GetModeState(ModeType.Marathon)),
                 new ControllerCommand(heartbeatModeNameStringId,
                   controller => SetMode(controller,
                       ModeType.Heartbeat), controller => GetModeState(ModeType.Heartbeat)),
                 new ControllerCommand(infiniModeNameStringId,
                    controller => SetInfinipuzzleModifier(controller, ModeType.InfinitePuzzle),
                    controller =>  GetModeState(ModeType.InfinitePuzzle)),
                GetBack(),
            };
        }

        protected override ICommand GetBack()
        {
            return new SimpleCommand(StringId.GoBack, NavigateBack, () => CommandState.Enabled);
        }

		#endregion

		#region Private Methods (5)

        private void SetMode(IController hostController, ModeType modeType)
        {
            hostController.IsHost = true;
            // The mode's numeric value indexes MatchModesAvailable, so the enum order must line up
            // with that array.
            settings.MatchModeSettings = settings.MatchModesAvailable[(int)modeType];
            settings.PuzzleSettings = new PuzzleSettings();
            // The infinipuzzle limits are refreshed from entry 7 of the available modes on every
            // direct mode start.
            profileManager.PrimaryProfile.InfinipuzzleSettings.UpdateMatchModeLimitSettings(settings.MatchModesAvailable[7].MatchLimitSetting);
            // The session is created before the match, and both exist before StartGame is called
            // on CurrentSession.
            versus.SessionManager.CreateLocalSession(hostController);
            Versus.CanShowFireworks = true;
            versus.XOffset = 0;
            versus.CreateMatch();
            versus.SessionManager.CurrentSession.StartGame();
            var nextState = versus.CreateGameState(GameStateType.Playing, hostController);
            NavigateTo(nextState, GameStateChangeType.Push);
        }

        private void SetInfinipuzzleModifier(IController hostController, ModeType modeType)
        {
            hostController.IsHost = true;
            // Same setup as SetMode, but no session or match is created here; the modifier flow is
            // pushed instead.
            settings.MatchModeSettings = settings.MatchModesAvailable[(int)modeType];
            settings.PuzzleSettings = new PuzzleSettings();
            var nextState = versus.CreateGameState(GameStateType.SelectModifierFlow, hostController);
            NavigateTo(nextState, GameStateChangeType.Push);
        }

        private CommandState GetModeState(ModeType modeType)
        {
            // Linear scan; a type not in modeTypes is hidden rather than disabled.
            for (var i = 0; i < modeTypes.Length; ++i)
            {
                if (modeTypes[i] == modeType)
                {
                    return CommandState.Enabled;
                }
            }

            return CommandState.Hidden;
        }

        private void StartUpgradeFlow(IController controller)
        {
            pendingRequest = platformServices.EntitlementManager.AttemptToUpgrade(profileManager.PrimaryProfile.PlayerId);
        }

        private void RefreshSelf()
        {
            // Replacing this state with a new instance reruns GetOptions against the current
            // entitlement, with the same dependencies.
            NavigateTo(new SelectMode(modeTypes, versus, HostController, settings, SoundPlayer, platformServices, profileManager),
                GameStateChangeType.Replace);
        }
		#endregion

        private readonly ISettings settings;
        private readonly IVersus versus;
        private readonly ModeType[] modeTypes;
        private Entitlement currentEntitlement;
        private EntitlementRequest pendingRequest;
        private readonly IPlatformServices platformServices;
        private readonly IPlayerProfileManager profileManager;
    }
}
