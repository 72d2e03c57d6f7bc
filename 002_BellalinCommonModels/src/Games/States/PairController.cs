/*
 * Alert state shown while a player's controller is disconnected. It resumes once that controller
 * is connected again and the player is a logged-in local member of the current platform session.
 * OnUpdate checks this on every frame and navigates back as soon as it holds. Otherwise the base
 * alert runs, with no overlay and dialogs disabled. The resume command is both the only option and
 * Back. It asks a ControllerDisconnectWatcher to pair the pressing controller with the player and
 * navigates back only if pairing succeeds.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using System.Linq;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.PlatformServices;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class PairController : AlertMenu
    {
        /// <summary>
        /// Kept separately because the base class holds its own copy privately.
        /// </summary>
        private readonly IVersus versus;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        private readonly IPlayer player;

        /// <summary>
        /// Built with this state's GameStateType, after the base constructor has set it.
        /// </summary>
        private ControllerDisconnectWatcher controllerDisconnectWatcher;

        public StringId MatchModeName { get { return settings.MatchModeSettings.ModeName; } }

        protected override StringId BackStringId { get { return StringId.ResumeGame; } }

        /// <summary>
        /// The base gets a null overlay and allowDialog false, so CanShowDialog always returns
        /// false here. player must be non-null because its LocalController is read before the body
        /// runs.
        /// </summary>
        public PairController(IVersus versus, IPlayer player, ISettings settings, ISoundPlayer soundPlayer) :
              base(GameStateType.PairController, player.LocalController, soundPlayer, versus, null, settings.GameServiceSettings.PlatformServicesType, settings.GameServiceSettings.ControllerDisconnectedStringId, 
                    new ContentString(settings.GameServiceSettings.ReconnectControllerMessageStringId), false)
        {
            this.player = player;
            this.versus = versus;
            this.settings = settings;
            this.soundPlayer = soundPlayer;

            SuppressBackOnTouch = true;
            // Adds the player's name as extra title data.
            UpdateTitle();
            controllerDisconnectWatcher = new ControllerDisconnectWatcher(GameStateType, versus, soundPlayer, settings);
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Returning false leaves the input unhandled until the player is back in the session.
            if (!SessionManagerContainsTargetPlayerAndTargetPlayerIsLoggedIn())
            {
                return false;
            }

            // When this setting is on, only the controller whose Id equals the player's
            // LocalController Id may act. For example, Id 2 is refused when the local Id is 1.
            if (settings.GameServiceSettings.RequiresControllerIdMatchWhenUsersDisconnectsAndResumes && player.LocalController.Id != controller.Id)
            {
                return false;
            }

            return base.OnInput(controller, inputType);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            // Resumes without input; the early return skips the base update, including the paused
            // match update, for that frame.
            if (player.LocalController.IsConnected && SessionManagerContainsTargetPlayerAndTargetPlayerIsLoggedIn())
            {
                NavigateBack();
                return;
            }

            base.OnUpdate(ref elapsedTime);
        }

        /// <summary>
        /// Disabled once the state is complete, so the resume cannot run twice.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            return new List<ICommand>
                    {
                        new ControllerCommand(StringId.ResumeGame, ReadyToResume, c => IsComplete ? CommandState.Disabled : CommandState.Enabled),
                    }.ToArray();
        }

        /// <summary>
        /// The same resume command as the option, so a back press also tries to pair.
        /// </summary>
        protected override ICommand GetBack()
        {
            return new ControllerCommand(StringId.ResumeGame, ReadyToResume, c => IsComplete ? CommandState.Disabled : CommandState.Enabled);
        }

        /// <summary>
        /// If pairing fails, the state stays open and waits for another attempt.
        /// </summary>
        private void ReadyToResume(IController controller)
        {
            if (controllerDisconnectWatcher.PairControllerWithPlayer(controller, player))
            {
                NavigateBack();
            }
        }

        private void UpdateTitle()
        {
            AdditionalTitleInfo = new object[] { player.Name };
        }

        /// <summary>
        /// Every guard must pass: the profile exists and is logged in, the PlayerId is not empty,
        /// and versus, its session manager and the current session exist. Only a Local session
        /// player with the same PlayerId counts; a remote entry with that id does not.
        /// </summary>
        private bool SessionManagerContainsTargetPlayerAndTargetPlayerIsLoggedIn()
        {
            if (player.Profile != null && player.Profile.IsLoggedInOnPlatform && player.Profile.PlayerId != PlayerId.Empty && versus != null && versus.SessionManager != null)
            {
                var session = versus.SessionManager.CurrentSession;
                if (session != null)
                {
                    foreach (var platformPlayer in session.Players)
                    {
                        if (
                            platformPlayer != null &&
                            platformPlayer.PlayerType == PlayerType.Local && platformPlayer.Profile != null &&
                            player.Profile.PlayerId == platformPlayer.Profile.PlayerId)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
