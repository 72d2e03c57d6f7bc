/*
 * Base class for game states. It holds the presentation defaults a state reports and the
 * navigation plumbing a state uses to ask its owner for a change. Subclasses handle frames in
 * OnUpdate and input in OnInput, and call NavigateTo, NavigateBack or NavigateUsing; these raise
 * StateChanged or StatePopped either at once or, when given a delay or while ChangingCulture is
 * set, later from Update. While a navigation is pending, Update stops calling OnUpdate, runs
 * UpdateAfterTransition instead and counts the delay down before firing the stored action. Every
 * navigation call sets IsComplete, and Enter clears it.
 */
using System;

using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public abstract class GameStateBase : IGameState
    {
        /// <summary>
        /// Pending-navigation state written by NavigateTo and NavigateBack and consumed by Update;
        /// a second call while one is pending overwrites the earlier action and delay.
        /// </summary>
        private float timeToNavigate = 0f;
        private Action navigateAction = null;
        private bool delayedNavigation = false;

        /// <summary>
        /// Static, so every state shares it: while it is true, all navigation is deferred, and a
        /// pending navigation does not fire even after its delay has run out.
        /// </summary>
        public static bool ChangingCulture { get; set; }
        
        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        #region Events

        public event EventHandler<GameStateChangedEventArgs> StateChanged;

        public event EventHandler<GameStatePoppedEventArgs> StatePopped;

        public event EventHandler<EventArgs> OverlayClosed;

        #endregion

        #region Properties

        public virtual AttractModeType AttractModeType
        {
            get { return AttractModeType.None; }
        }

        public virtual BackgroundType? BackgroundType
        {
            get { return null; }
        }

        /// <summary>
        /// Unlike BackgroundType and Music, which default to null, this defaults to
        /// ForegroundType.None.
        /// </summary>
        public virtual ForegroundType? ForegroundType
        {
            get { return Games.ForegroundType.None; }
        }

        public virtual TransitionType TransitionType
        {
            get { return TransitionType.CrossFade; }
        }

        public virtual Music? Music
        {
            get { return null; }
        }

        public GameStateType GameStateType { get; private set; }

        public virtual bool IsGui
        {
            get { return false; }
        }

        public virtual bool IsTouch
        {
            get { return false; }
        }

        public virtual bool IsOverlay
        {
            get { return false; }
        }

        public virtual bool IsAlert
        {
            get { return false; }
        }

        public virtual bool UsesStrip
        {
            get { return false; }
        }

        public virtual bool BringAvatarToForeground
        {
            get { return false; }
        }

        public virtual bool IsStory
        {
            get { return false; }
        }

        #endregion

        public GameStateBase(GameStateType gameStateType)
        {
            this.GameStateType = gameStateType;
        }

        #region Methods

        /// <summary>
        /// Target used by the parameterless NavigateBack; it is None unless a subclass overrides
        /// it.
        /// </summary>
        protected virtual GameStateType DefaultBackTarget
        {
            get { return GameStateType.None; }
        }

        /// <summary>
        /// Drops every StateChanged and StatePopped handler, after which navigation calls on this
        /// state raise nothing.
        /// </summary>
        public void GCFlush()
        {
            StateChanged = null;
            StatePopped = null;
        }

        public virtual void Enter(IGameState previousGameState)
        {
            this.IsComplete = false;
        }

        public virtual void Exit(IGameState nextGameState)
        {

        }

        public virtual void ExitWhenBelowOverlay()
        {

        }

        public virtual void UpdateAfterTransition(ref float elapsedTime)
        { 
        }

        /// <summary>
        /// elapsedTime is passed by reference so that Update can tell the caller how much of the
        /// frame's time it used.
        /// </summary>
        public void Update(ref float elapsedTime)
        {
            if (this.delayedNavigation)
            {
                this.UpdateAfterTransition(ref elapsedTime);
                if (this.timeToNavigate > 0)
                {
                    this.timeToNavigate -= elapsedTime;
                    if (this.timeToNavigate < 0)
                    {
                        // Hands back the overshoot: with 0.5 seconds left and 0.7 elapsed, the
                        // timer ends at -0.2 and elapsedTime becomes 0.2, the time remaining after
                        // the navigation point.
                        elapsedTime = -this.timeToNavigate;
                    } 
                }
                // A zero delay queued during a culture change skips the countdown and waits here
                // until ChangingCulture is cleared, then fires on the next Update.
                if (this.timeToNavigate <= 0 && !ChangingCulture)
                {
                    // Cleared before the action runs, so the next Update goes back to calling
                    // OnUpdate.
                    this.delayedNavigation = false;
                    this.navigateAction();
                } 
                else
                {
                    // While still waiting, the whole frame is consumed, so the caller sees no time
                    // left over.
                    elapsedTime = 0;
                }
            }
            else
            {
                this.OnUpdate(ref elapsedTime);
            }
        }

        public virtual void UpdateWhenBelowOverlay(float elapsedTime)
        {

        }

        public virtual void TransitionStarted()
        {

        }

        public virtual void TransitionFinished()
        {

        }

        public abstract void OnUpdate(ref float elapsedTime);

        public abstract Boolean OnInput(IController controller, ActionType inputType);

        protected void NavigateTo(IGameState gameState, GameStateChangeType changeType)
        {
            NavigateTo(gameState, changeType, 0f);
        }

        protected void NavigateTo(IGameState gameState, GameStateChangeType changeType, float timeToDelay)
        {
            // IsComplete is set even when no handler is subscribed and nothing is raised.
            this.IsComplete = true;
            if (timeToDelay > 0 || ChangingCulture)
            {
                // The closure captures the target state and change type, and it reads StateChanged
                // only when it runs, so it reaches whichever handlers are subscribed at that
                // moment, and none after GCFlush.
                Action actionToDelay = () => 
                {
                    if (this.StateChanged != null)
                    {
                        this.StateChanged(this, new GameStateChangedEventArgs(gameState, changeType));
                    }
                };
                this.delayedNavigation = true;
                this.timeToNavigate = timeToDelay;
                this.navigateAction = actionToDelay;

            }
            else
            {
                if (this.StateChanged != null)
                {
                    this.StateChanged(this, new GameStateChangedEventArgs(gameState, changeType));
                }
            }
        }

        protected void NavigateBack()
        {
            NavigateBack(this.DefaultBackTarget);
        }
        
        protected void NavigateBack(GameStateType targetState)
        {
            NavigateBack(targetState, 0f);
        }

        /// <summary>
        /// Mirrors NavigateTo, but raises StatePopped with a target state type instead of a new
        /// state instance.
        /// </summary>
        protected void NavigateBack(GameStateType targetState, float timeToDelay)
        {
            this.IsComplete = true;
            if (timeToDelay > 0 || ChangingCulture)
            {
                Action actionToDelay = () => 
                {
                    if (this.StatePopped != null)
                    {
                        StatePopped(this, new GameStatePoppedEventArgs(targetState));
                    } 
                };
                this.delayedNavigation = true;
                this.timeToNavigate = timeToDelay;
                this.navigateAction = actionToDelay;

            }
            else
            {
                if (this.StatePopped != null)
                {
                    StatePopped(this, new GameStatePoppedEventArgs(targetState));
                }
            }
        }

        protected void NavigateUsing(
            GameStateChangeRequest request, IVersus versus)
        {
            NavigateUsing(request, versus, 0f);
        }

        protected void NavigateUsing(
            GameStateChangeRequest request, IVersus versus, float delay)
        {
            // Pop unwinds to NextStateType; Push, Replace and ReplaceNonOverlay each build the
            // next state through versus and pass the change type on unchanged; any other change
            // type does nothing, not even setting IsComplete.
            switch (request.ChangeType)
            {
                default:
                    break;

                case GameStateChangeType.Pop:

                    NavigateBack(request.NextStateType, delay);

                    break;

                case GameStateChangeType.Push:
                {
                    var newState = versus.CreateGameState(
                        request.NextStateType, request.Controller);
                    NavigateTo(newState, request.ChangeType, delay);
                    break;
                }

                case GameStateChangeType.Replace:
                {
                    var newState = versus.CreateGameState(
                        request.NextStateType, request.Controller);
                    NavigateTo(newState, request.ChangeType, delay);
                    break;
                }

                case GameStateChangeType.ReplaceNonOverlay:
                {
                    var newState = versus.CreateGameState(
                        request.NextStateType, request.Controller);
                    NavigateTo(newState, request.ChangeType, delay);
                    break;
                }
            }
        }

        /// <summary>
        /// Raised at once; unlike navigation it ignores ChangingCulture and any delay, and it does
        /// not set IsComplete.
        /// </summary>
        protected void CloseOverlay()
        {
            if (this.OverlayClosed != null)
            {
                OverlayClosed(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
