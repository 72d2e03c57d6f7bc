/*
 * Shows an overlay prompt for joining a pending versus session, offering accept and cancel.
 * Entering with a real host controller connects at once without waiting for input. Accepting
 * connects through the session manager and then replaces this state with the waiting-on-session
 * state. Cancelling clears the match and navigates back. Each update first checks that a pending
 * session still exists and leaves if it does not.
 */
namespace Bellalin.Common.Models.Games.States
{
    using Commands;
    using Input;
    using PlatformServices;
    using Resources;
    using Sounds;

    public class ConnectToPendingSession : MenuGameStateBase
    {
        private readonly IVersus versus;

        private IController hostController;

        public ConnectToPendingSession(
            IVersus versus,
            IController hostController,
            ISoundPlayer soundPlayer,
            PlatformServicesType platformSystemType) 
            : base(
                GameStateType.ConnectToPendingSession,
                hostController,
                soundPlayer,
                platformSystemType,
                StringId.ConnectToPendingSessionTitle)
        {
            this.versus = versus;
            this.hostController = hostController;
        }

        public override bool IsOverlay => true;

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            // NullController marks "no host yet"; in that case the menu waits for a controller to
            // pick accept.
            if (!this.hostController.Equals(NullController.Instance))
            {
                this.ConnectToSession(this.hostController);
            }
        }

        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            // The pending session can disappear while the prompt is open, so the menu closes
            // itself rather than offering an invite that no longer exists.
            if (!this.versus.SessionManager.HasPendingSession)
            {
                this.NavigateBack();
                return;
            }

            base.OnUpdate(ref elapsedTime);

            // Zeroing the by-ref time means callers reading elapsedTime after this overlay see
            // none left.
            elapsedTime = 0;
        }

        protected override ICommand[] GetOptions()
        {
            return new ICommand[]
            {
                new ControllerCommand(
                    StringId.AcceptInvite,
                    this.ConnectToSession,
                    controller => CommandState.Enabled),

                new ControllerCommand(
                    StringId.Cancel,
                    this.CancelConnect,
                    controller => CommandState.Enabled),
            };
        }

        protected override ICommand GetBack() => new ControllerCommand(
            StringId.Cancel,
            this.CancelConnect,
            controller => CommandState.Enabled);

        private void ConnectToSession(IController hostController)
        {
            this.versus.SessionManager.ConnectToPendingSession(hostController);

            // Replace rather than Push, so backing out of the waiting state does not return to
            // this prompt.
            this.NavigateTo(this.versus.CreateGameState(GameStateType.WaitingOnSession, hostController), GameStateChangeType.Replace);
        }

        /// <summary>
        /// The controller argument is ignored; it exists only to match the ControllerCommand
        /// callback shape.
        /// </summary>
        private void CancelConnect(IController hostController)
        {
            this.versus.ClearMatch();
            this.NavigateBack();
        }
    }
}
