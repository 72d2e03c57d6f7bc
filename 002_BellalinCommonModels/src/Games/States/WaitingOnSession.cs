/*
 * Holds the screen shown while a session is created or joined, driven from OnUpdate. It first
 * waits for the platform to report no outstanding network session work, runs OnReadyAction once,
 * and from then on polls the three watcher delegates on each update. A lobby or a running game
 * replaces this state with the configuring or playing state, while connecting and post-game states
 * keep it waiting. Any other state counts as failure: the match is cleared and a platform error
 * dialog may appear, after which the state goes back once the dialog is done. Back input is
 * accepted only while the platform allows it.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Games.States
{
    public class WaitingOnSession : GameStateBase
    {
        private readonly IController hostController;
        private readonly Func<SessionState> sessionStateWatcher;
        private readonly Func<int> errorCodeWatcher;
        private readonly Func<string> errorMessageWatcher;
        private readonly IVersus versus;
        private readonly IPlatformServices platformServices;

        /// <summary>
        /// Once set it stays set: updates stop polling, and Enter keeps the error values instead of
        /// resetting to Connecting.
        /// </summary>
        private bool sessionStateFailed;
        /// <summary>
        /// False until OnReadyAction has run; OnInput also uses it to decide whether a match may
        /// exist to clear.
        /// </summary>
        private bool hasRemovedAllPendingNetworkWork;
        private IPlatformDialog dialog;
        /// <summary>
        /// Defers showing a newly created dialog to the next update, where the dialog branch is
        /// checked first.
        /// </summary>
        private bool needToShowDialog;

        public WaitingOnSession(IVersus versus, IController hostController, IPlatformServices platformServices, Func<SessionState> sessionStateWatcher, Func<int> errorCodeWatcher, Func<string> errorMessageWatcher)
            : base(GameStateType.WaitingOnSession)
        {
            this.hostController = hostController;
            this.sessionStateWatcher = sessionStateWatcher;
            this.errorCodeWatcher = errorCodeWatcher;
            this.errorMessageWatcher = errorMessageWatcher;
            this.versus = versus;
            this.platformServices = platformServices;

            this.hasRemovedAllPendingNetworkWork = false;
        }

        public override BackgroundType? BackgroundType { get { return Games.BackgroundType.Default; } }
        public override ForegroundType? ForegroundType { get { return Games.ForegroundType.Multiplayer; } }
        /// <summary>
        /// Keyboard input counts as touch here as well.
        /// </summary>
        public override bool IsTouch { get { return this.hostController.PlatformInputType == PlatformType.Touch || this.hostController.PlatformInputType == PlatformType.Keyboard; } }

        public Action OnReadyAction { get; set; }

        public SessionState SessionState { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }
        public bool HideStatus { get; private set; }

        /// <summary>
        /// Resets the status only when no failure has happened, so re-entering a failed screen
        /// still reports the error.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            if (sessionStateFailed == false)
            {
                this.SessionState = SessionState.Connecting;
                this.ErrorMessage = string.Empty;
            }
        }

        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);

            this.platformServices.OnConnectingScreenNotConnecting();
        }

        /// <summary>
        /// elapsedTime is passed by reference, and the waiting and failed branches set it to zero
        /// for the caller.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime)
        {
            if(this.dialog != null)
            {
                if(needToShowDialog)
                {
                    needToShowDialog = false;
                    this.dialog.Show();
                }

                // Checked on every update once a dialog exists; when it reports done, the state
                // goes back.
                if(this.dialog.IsDone)
                {
                    this.NavigateBack();
                }
            }
            else if (sessionStateFailed)
            {
                elapsedTime = 0f;

                this.platformServices.OnConnectingScreenNotConnecting();
            }
            else
            {
                if(hasRemovedAllPendingNetworkWork == false)
                {
                    // OnReadyAction runs at most once, on the first update with no outstanding
                    // work, and the watchers are not read on that same update.
                    if(this.platformServices.HasOutstandingNetworkSessionWork() == false)
                    {
                        hasRemovedAllPendingNetworkWork = true;

                        if(this.OnReadyAction != null)
                        {
                            this.OnReadyAction.Invoke();
                        }
                    }
                }
                else
                {
                    this.SessionState = this.sessionStateWatcher();
                    this.ErrorCode = this.errorCodeWatcher();
                    this.ErrorMessage = this.errorMessageWatcher();

                    if (this.SessionState != SessionState.Connecting)
                    {
                        this.platformServices.OnConnectingScreenNotConnecting();
                    }

                    switch (this.SessionState)
                    {
                        case SessionState.InLobby:
                            this.NavigateTo(this.versus.CreateGameState(GameStateType.Configuring, null), GameStateChangeType.Replace);
                            break;

                        case SessionState.InGame:
                            this.versus.CreateMatch();
                            this.NavigateTo(this.versus.CreateGameState(GameStateType.Playing, null), GameStateChangeType.Replace);
                            break;

                        case SessionState.Connecting:
                        case SessionState.InPostGame:
                            elapsedTime = 0f;
                            break;

                        // Every other session state counts as failure: the match is cleared and
                        // the flag stops further polling. With a platform error dialog, HideStatus
                        // is set and the dialog is shown on the next update. Without one, only
                        // ErrorNotAllowed leaves at once, while other errors wait for back input.
                        default:
                            this.versus.ClearMatch();

                            sessionStateFailed = true;

                            if(this.platformServices != null)
                            {
                                if(this.platformServices.PlatformOverlay != null)
                                {
                                    this.dialog = this.platformServices.PlatformOverlay.CreateErrorDialog(this.SessionState, this.ErrorCode, this.ErrorMessage);

                                    if(this.dialog != null)
                                    {
                                        this.needToShowDialog = true;
                                        this.HideStatus = true;
                                    }
                                }
                            }

                            if(this.dialog == null && SessionState.ErrorNotAllowed == this.SessionState)
                            {
                                this.NavigateBack();
                            }

                            break;
                    }
                }
            }   
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Back is honoured only while the state is incomplete and the platform permits it.
            // Close-menu inputs always qualify, and SelectOption qualifies after a failure. The
            // match is cleared only if OnReadyAction has already run, and input is always reported
            // unhandled.
            if(IsComplete == false)
            {
                if (this.platformServices.AllowGoBackFromConnectingScreen() == true)
                {
                    if (inputType.Matches(ActionType.CloseMenu) || inputType.Matches(ActionType.KeyboardCloseMenu) || (sessionStateFailed && inputType.Matches(ActionType.SelectOption)))
                    {
                        if(hasRemovedAllPendingNetworkWork)
                        {
                            this.versus.ClearMatch();
                        }

                        this.NavigateBack();
                    }
                }
            }

            return false;
        }
    }
}
