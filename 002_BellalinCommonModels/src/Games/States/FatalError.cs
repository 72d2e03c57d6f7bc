/*
 * Shows an alert for an unrecoverable error that can only end in quitting the application. The
 * constructor hands the FatalError title and the given detail to the AlertMenu base and sets the
 * exit prompt. It also logs the error unless the detail is SteamIsRequired. Any input calls
 * IApplication.Quit before the base handles it. Back is a disabled no-op, and the only option is
 * an exit command that turns disabled once the menu is complete.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class FatalError : AlertMenu
    {
        private readonly IApplication app;
        private readonly ISettings settings;
        private readonly Title title;

        public FatalError(
            IVersus versus,
            IPlatformOverlay platformOverlay,
            IApplication app,
            IController hostController,
            ISoundPlayer soundPlayer,
            ISettings settings,
            StringId additionalInfo,
            Title title)
            : base(
                GameStateType.FatalError,
                hostController,
                soundPlayer,
                versus,
                platformOverlay,
                settings.GameServiceSettings.PlatformServicesType,
                StringId.FatalError,
                new ContentString(additionalInfo),
                allowDialog: true)
        {
            this.app = app;
            this.settings = settings;
            // The detail id is also supplied as the title's formatting argument.
            this.AdditionalTitleInfo = new object[] { additionalInfo };
            this.Prompt = StringId.ExitGameKeyPrompt;
            // The SteamIsRequired detail is not traced as an error.
            if (additionalInfo != StringId.SteamIsRequired)
            {
                Trace.Log(TraceLevel.Error, TraceComponent.Error, "Fatal Error: {0}", additionalInfo);
            }
        }

        /// <inheritdoc />
        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Quit is requested for every action type, and the base still receives the input
            // afterwards.
            this.ExitGame();
            return base.OnInput(controller, inputType);
        }

        /// <inheritdoc />
        protected override ICommand GetBack()
        {
            // The back command has an empty action and always reports Disabled, so back cannot
            // dismiss the error.
            return new SimpleCommand(
                StringId.ExitGame,
                () => { },
                () => CommandState.Disabled);
        }

        /// <inheritdoc />
        protected override ICommand[] GetOptions()
        {
            return new ICommand[]
            {
                new SimpleCommand(
                    StringId.ExitGame,
                    this.ExitGame,
                    () => this.IsComplete ? CommandState.Disabled : CommandState.Enabled)
            };
        }

        private void ExitGame()
        {
            this.app.Quit();
        }
    }
}
