/*
 * Lets the session host change the current online session's privacy and whether empty bot slots
 * count as open. GetOptions builds the commands from the game service settings and seeds each one
 * with the session's current value. A chosen value is written straight back to
 * versus.SessionManager.CurrentSession with no confirmation step. Every option is enabled only
 * while the local player is host, and back navigation is disabled once the menu completes.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class OnlineSettingsMenu : VersusMenuGameStateBase
    {
        /// <summary>
        /// Read each time options are built, to decide which privacy values may be offered.
        /// </summary>
        private readonly ISettings settings;
        private readonly IVersus versus;

        public OnlineSettingsMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings)
            : base(GameStateType.OnlineSettingsMenu, hostController, settings, soundPlayer, versus, StringId.OnlineSettings)
        {
            this.settings = settings;
            this.versus = versus;
        }

        protected override ICommand GetBack()
        {
            // Back stays available until the menu reports IsComplete.
            return new SimpleCommand(
                    StringId.BackKeyPrompt,
                    this.NavigateBack,
                    () => this.IsComplete ? CommandState.Disabled : CommandState.Enabled);
        }

        protected override ICommand[] GetOptions()
        {
            // A list is used because the option count varies: the privacy command may be absent.
            var options = new List<ICommand>();
            ArgumentCommand<SessionPrivacy> sessionPrivacyRadioCommand;
            ArgumentCommand<SessionPrivacy> sessionPrivacyCheckboxCommand;
            // Both flags give a three-value Public, Private and FriendsOnly command without forced
            // radio buttons. Exactly one flag gives a two-value command pairing Public with the
            // allowed value, forced to radio buttons. With neither flag, the privacy option is
            // left out and only the bot-slot option remains.
            if (this.settings.GameServiceSettings.AllowFriendOnlyPrivacy && this.settings.GameServiceSettings.AllowPrivatePrivacy)
            {
                // The initial selection is the session's current privacy, so the menu opens on the
                // live value.
                options.Add(
                    new ArgumentCommand<SessionPrivacy>(
                        StringId.SessionPrivacy,
                        StringId.SessionPrivacyInstructions,
                        this.UpdateSessionPrivacy,
                        this.CanUpdateOption,
                        this.versus.SessionManager.CurrentSession.SessionPrivacy,
                        SessionPrivacy.Public,
                        SessionPrivacy.Private,
                        SessionPrivacy.FriendsOnly));
            }
            else if (this.settings.GameServiceSettings.AllowPrivatePrivacy)
            {
                sessionPrivacyRadioCommand = new ArgumentCommand<SessionPrivacy>(
                    StringId.SessionPrivacy,
                    StringId.SessionPrivacyInstructions,
                    this.UpdateSessionPrivacy,
                    this.CanUpdateOption,
                    this.versus.SessionManager.CurrentSession.SessionPrivacy,
                    SessionPrivacy.Public,
                    SessionPrivacy.Private)
                {
                    ForceRadioButton = true
                };
                options.Add(sessionPrivacyRadioCommand);
            }
            else if (this.settings.GameServiceSettings.AllowFriendOnlyPrivacy)
            {
                // Forced to radio buttons like the Private-only case, with FriendsOnly as the
                // alternative to Public.
                sessionPrivacyCheckboxCommand = new ArgumentCommand<SessionPrivacy>(
                    StringId.SessionPrivacy,
                    StringId.SessionPrivacyInstructions,
                    this.UpdateSessionPrivacy,
                    this.CanUpdateOption,
                    this.versus.SessionManager.CurrentSession.SessionPrivacy,
                    SessionPrivacy.Public,
                    SessionPrivacy.FriendsOnly)
                {
                    ForceRadioButton = true
                };

                options.Add(sessionPrivacyCheckboxCommand);
            }

            // The label says open, so the value is stored inverted in TreatBotSlotsAsClosed; the choices
            // are given as true, then false.
            options.Add(
                new ArgumentCommand<bool>(
                    StringId.CountEmptyBotSlotsAsOpen,
                    StringId.CountEmptyBotSlotsAsOpenInstructions,
                    this.UpdateTreatBotSlotsAsClosed,
                    this.CanUpdateOption,
                    !this.versus.SessionManager.CurrentSession.TreatBotSlotsAsClosed,
                    true,
                    false));

            // The privacy command, when present, comes first and the bot-slot command last.
            return options.ToArray();
        }

        /// <summary>
        /// Generic so one method can serve as the enablement check for both the SessionPrivacy and
        /// the bool commands. The candidate value is ignored, so every choice is enabled or
        /// disabled together, depending only on whether the local player hosts the session.
        /// </summary>
        private CommandState CanUpdateOption<T>(T o)
        {
            if (!this.versus.SessionManager.CurrentSession.IsLocalPlayerHost)
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        private void UpdateSessionPrivacy(ArgumentCommand<SessionPrivacy> sender, SessionPrivacy selectedPrivacy)
        {
            // Applied to the live session as soon as it is chosen.
            this.versus.SessionManager.CurrentSession.SessionPrivacy = selectedPrivacy;
        }

        private void UpdateTreatBotSlotsAsClosed(ArgumentCommand<bool> sender, bool isEnabled)
        {
            // Example: choosing true, meaning open, stores TreatBotSlotsAsClosed as false.
            this.versus.SessionManager.CurrentSession.TreatBotSlotsAsClosed = !isEnabled;
        }
    }
}
