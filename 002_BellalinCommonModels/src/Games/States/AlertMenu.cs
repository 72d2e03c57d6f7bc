/*
 * Runs a menu state that shows a title, a message and a prompt, and leaves through its Back
 * command. It leaves either when the player selects or when a platform dialog finishes. If dialogs
 * are allowed and a platform overlay was given, CanShowDialog creates a platform dialog. OnUpdate
 * then shows that dialog once and runs Back without a sound when the dialog reports IsDone. While
 * the alert is open, any running match keeps updating through UpdateWhenPaused. ExecuteBack is the
 * shared exit for both input and dialog completion.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Games.States
{
    public class AlertMenu : MenuGameStateBase
    {
        /// <summary>
        /// May be null; every use below checks it first.
        /// </summary>
        private readonly IVersus versus;
        /// <summary>
        /// When null, no platform dialog is ever created, so CanShowDialog returns false.
        /// </summary>
        private readonly IPlatformOverlay platformOverlay;

        /// <summary>
        /// Set only by CanShowDialog; once it is non-null, OnUpdate drives it until it reports
        /// IsDone.
        /// </summary>
        private IPlatformDialog platformDialog;
        /// <summary>
        /// The public constructor passes true; subclasses choose through the protected constructor.
        /// </summary>
        private bool allowDialog;
        /// <summary>
        /// Makes sure Show is called only once for the current dialog.
        /// </summary>
        private bool shownDialog;

        public ContentString Message { get; private set; }

        public StringId Prompt { get; protected set; }

        public StringId Prompt2 { get; protected set; }

        public GameStateType BackTargetState { get; set; }

        public override bool IsAlert
        {
            get { return true; }
        }

        public override ForegroundType? ForegroundType
        {
            // Falls back to ForegroundType.None when there is no versus.
            get { return (ForegroundType?)(versus != null ? versus.CurrentForeground : Games.ForegroundType.None); }
        }

        public bool IsMultiplayer
        {
            // False when there is no versus or no match.
            get { return versus == null || versus.Match == null ? false : versus.Match.IsMultiplayer; }
        }

        /// <summary>
        /// Uses GameStateType.Alert and allows platform dialogs.
        /// </summary>
        public AlertMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, IPlatformOverlay platformOverlay, PlatformServicesType platformSystemType, StringId title, ContentString message)
            : this(GameStateType.Alert, hostController, soundPlayer, versus, platformOverlay, platformSystemType, title, message, true)
        {
        }

        protected AlertMenu(GameStateType gameState, IController hostController, ISoundPlayer soundPlayer, IVersus versus, IPlatformOverlay platformOverlay, PlatformServicesType platformSystemType, StringId title, ContentString message, bool allowDialog)
            : base(gameState, hostController, soundPlayer, platformSystemType, title)
        {
            this.versus = versus;
            this.platformOverlay = platformOverlay;
            Message = message;
            Prompt = StringId.Continue;
            Prompt2 = StringId.Empty;
            // DefaultBackTarget returns this value, so callers can set it after construction to
            // change where Back leads.
            BackTargetState = GameStateType.None;
            this.allowDialog = allowDialog;
        }

        protected override GameStateType DefaultBackTarget
        {
            get { return BackTargetState; }
        }

        /// <summary>
        /// When dialogs are allowed and an overlay exists, each call replaces platformDialog with a
        /// new dialog. The result is true only if a dialog now exists, so it is false when
        /// CreateDialog returns null.
        /// </summary>
        public bool CanShowDialog(string title, string description, string prompt, string prompt2)
        {
            if (allowDialog && platformOverlay != null)
            {
                platformDialog = platformOverlay.CreateDialog(title, description, prompt, prompt2);
            }
            return platformDialog != null;
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            if (versus != null && versus.Match != null)
            {
                versus.Match.UpdateWhenPaused(elapsedTime);
            }

            // The IsComplete check keeps Back from running again on later frames once the state
            // has finished.
            if (platformDialog != null && !IsComplete)
            {
                if (!shownDialog)
                {
                    platformDialog.Show();
                    shownDialog = true;
                }

                // Leaves through HostController with no sound, unlike the input path.
                if (platformDialog.IsDone)
                {
                    ExecuteBack(false, HostController);
                }
            }

            base.OnUpdate(ref elapsedTime);
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // The base result is ignored; this method always returns true, so input never passes
            // through the alert.
            base.OnInput(controller, inputType);

            // SelectOption leaves with a sound and passes along the controller that pressed it.
            if (!IsComplete && inputType.Matches(ActionType.SelectOption))
            {
                ExecuteBack(true, controller);
            }

            return true;
        }

        /// <summary>
        /// No options: the only way out is Back.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            return new ICommand[] { };
        }

        /// <summary>
        /// Does nothing when Back is null. If Back is a ControllerCommand, its Controller is set
        /// before Execute, so the command acts for the controller that triggered it.
        /// </summary>
        private void ExecuteBack(bool playSound, IController controller)
        {
            if (Back != null)
            {
                if (playSound)
                {
                    SoundPlayer.Play(SoundEffect.SelectOption);
                }

                var back = Back as ControllerCommand;

                if (back != null)
                {
                    back.Controller = controller;
                }

                Back.Execute();
            }
        }
    }
}
