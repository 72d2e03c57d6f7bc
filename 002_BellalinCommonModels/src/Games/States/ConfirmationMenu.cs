using System;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Asks a yes or no question. Yes runs the confirmation action and follows the request it
    /// returns; a request with no state type leaves the navigation to the action. No goes back.
    /// </summary>
    public sealed class ConfirmationMenu : VersusMenuGameStateBase
    {
        private readonly Func<IVersus, GameStateChangeRequest> confirmationAction;

        public ConfirmationMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, StringId title,
            Func<IVersus, GameStateChangeRequest> confirmationAction, bool isOverlay = true)
            : base(GameStateType.ConfirmationMenu, hostController, settings, soundPlayer, versus, title)
        {
            this.confirmationAction = confirmationAction;
            SetIsOverlay(isOverlay);
        }

        protected override ICommand[] GetOptions()
        {
            return new ICommand[]
            {
                new SimpleCommand(StringId.Yes, Confirm),
                new SimpleCommand(StringId.No, NavigateBack)
            };
        }

        private void Confirm()
        {
            GameStateChangeRequest request = confirmationAction(Versus);
            if (request.ChangeType == GameStateChangeType.Pop || request.NextStateType != GameStateType.None)
            {
                NavigateUsing(request, Versus);
            }
        }
    }
}
