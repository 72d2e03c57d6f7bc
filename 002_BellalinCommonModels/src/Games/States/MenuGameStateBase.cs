/*
 * Provides the shared behaviour of menu screens: building the list of selectable options, moving a
 * highlighted selection through them, and turning controller actions into command execution and
 * sound effects. On Enter, the subclass's GetOptions result and the Back command are wrapped in
 * AnimatedCommand items, and the first usable item is highlighted. OnUpdate and
 * UpdateAfterTransition advance those items' animations. OnInput passes every action through a
 * fixed chain of Test handlers that all read and write SelectedOptionsIndex and Options. Enter
 * must have built Options before updates or input arrive.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.PlatformServices;


namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Subclasses supply GetOptions and can change the back label, the select sound, Enter-key
    /// handling, the Back command and the CanSelectOption rule through the virtual members.
    /// </summary>
    public abstract class MenuGameStateBase : GameStateBase
    {
        protected readonly ISoundPlayer SoundPlayer;
        /// <summary>
        /// Backing fields for the title extras; their setters raise TitleChanged only when the
        /// stored value actually changes.
        /// </summary>
        private object[] additionalTitleInfo = null;
        private StringId additionalTitleInfoFormat = StringId.Empty;

        /// <summary>
        /// Called on each Enter that rebuilds the menu; items that report Hidden at that moment are
        /// left out of Options.
        /// </summary>
        protected abstract ICommand[] GetOptions();

        protected MenuGameStateBase(GameStateType gameStateType, IController hostController, ISoundPlayer soundPlayer,
                    PlatformServicesType platformSystemType, StringId title)
            : base(gameStateType)
        {
            HostController = hostController;
            SoundPlayer = soundPlayer;
            PlatformSystemType = platformSystemType;
            Title = title;
            // -1 means nothing is highlighted; Enter treats -1 as a request to pick the first
            // usable option.
            SelectedOptionsIndex = -1;
        }

        /// <summary>
        /// Valid values are -1 to Options.Length - 1; each input handler resets values at or past
        /// the end to 0 before indexing.
        /// </summary>
        public int SelectedOptionsIndex { get; set; }
        /// <summary>
        /// Only visible items plus, on touch or keyboard input, the Back item, so indexes here do
        /// not match the array from GetOptions.
        /// </summary>
        public AnimatedCommand[] Options { get; private set; }
        public ICommand Back { get; private set; }
        /// <summary>
        /// Read from the host controller on each access, so it follows input-type changes without
        /// re-entering the state.
        /// </summary>
        public PlatformType PlatformInputType { get { return HostController.PlatformInputType; } }
        public PlatformServicesType PlatformSystemType { get; private set; }
        /// <summary>
        /// Keyboard input is counted as touch here, which is what makes Enter add Back as a visible
        /// option for keyboard users too.
        /// </summary>
        public override bool IsTouch { get { return HostController.PlatformInputType == PlatformType.Touch || HostController.PlatformInputType == PlatformType.Keyboard; } }
        public override bool IsGui { get { return true; } }
        /// <summary>
        /// Set whenever either title extra changes; nothing in this class clears it.
        /// </summary>
        public bool TitleChanged { get; set; }
        public StringId Title { get; protected set; }
        /// <summary>
        /// The comparison is by array reference, so assigning a new array with equal contents still
        /// sets TitleChanged.
        /// </summary>
        public object[] AdditionalTitleInfo
        {
            get { return additionalTitleInfo; }
            protected set
            {
                if (additionalTitleInfo != value)
                {
                    additionalTitleInfo = value;
                    TitleChanged = true;
                }
            }
        }
        public StringId AdditionalTitleInfoFormat
        {
            get { return additionalTitleInfoFormat; }
            protected set
            {
                if (additionalTitleInfoFormat != value)
                {
                    additionalTitleInfoFormat = value;
                    TitleChanged = true;
                }
            }
        }
        /// <summary>
        /// When true, touch and keyboard menus get no Back entry in Options; the CloseMenu action
        /// can still run Back.
        /// </summary>
        public bool SuppressBackOnTouch { get; protected set; }

        /// <summary>
        /// Horizontal menus move the selection with MenuLeft/MenuRight; vertical ones use
        /// MenuUp/MenuDown.
        /// </summary>
        public bool IsHorizontal { get; protected set; }
        /// <summary>
        /// Copied onto every AnimatedCommand built in Enter as IsTitleCommand.
        /// </summary>
        public bool IsTitleMenu
        {
            get
            {
                return GameStateType
                           == GameStateType.SelectMode
                       || GameStateType
                           == GameStateType.SelectMultiplayerMode
                       || GameStateType
                           == GameStateType.Title
                       || GameStateType
                           == GameStateType.SelectExtra;
            }
        }

        protected IController HostController { get; private set; }

        /// <summary>
        /// The bounds checks come first so the short-circuit keeps Options from being indexed at -1
        /// or past its end.
        /// </summary>
        protected virtual bool CanSelectOption
        {
            get
            {
                return SelectedOptionsIndex >= 0
                       && SelectedOptionsIndex < Options.Length
                       && Options[SelectedOptionsIndex].GetCommandState() != CommandState.Disabled
                       && Options[SelectedOptionsIndex].GetCommandState() != CommandState.Hidden;
            }
        }

        protected virtual StringId BackStringId { get { return StringId.BackKeyPrompt; } }
        protected virtual SoundEffect SelectSound { get { return SoundEffect.SelectOption; } }
        /// <summary>
        /// When true, TestSelectOption ignores a KeyboardEnter action so a subclass can handle it
        /// itself.
        /// </summary>
        protected virtual bool OverrideKeyboardEnter { get { return false; } }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            // Options are rebuilt on a first entry, for alert states, and when the previous state
            // was not an alert. Coming back from an alert into a non-alert menu keeps the existing
            // options and selection.
            if (previousGameState == null || IsAlert ||
                (previousGameState != null && !previousGameState.IsAlert))
            {
                Back = GetBack();

                ICommand[] options = GetOptions();

                var optionsList = new System.Collections.Generic.List<AnimatedCommand>();
                for (int i = 0; i < options.Length; i++)
                {
                    if (options[i].GetCommandState() != CommandState.Hidden)
                    {
                        float delay = 0.0f;
                        float step = 0.1f;
                        // Items appear one after another, 0.1 apart. On a fresh Title screen the
                        // whole run starts 1.4 later, so the third visible item starts at 1.4 + 2
                        // * 0.1 = 1.6.
                        if (GameStateType == GameStateType.Title && previousGameState == null)
                        {
                            delay = 1.4f;
                        }
                        // optionsList.Count is the position among visible items, so skipped hidden
                        // items leave no gap in the stagger.
                        optionsList.Add(new AnimatedCommand(options[i], delay+optionsList.Count * step)
                        {
                            IsTitleCommand = IsTitleMenu
                        });
                    }
                }

                // Back is added last and always starts counting from 0 with no 1.4 title offset;
                // on a title menu with three options it starts at 0.3.
                if (IsTouch == true && !SuppressBackOnTouch == true && Back != null)
                {
                    optionsList.Add(new AnimatedCommand(Back, optionsList.Count * 0.1f)
                    {
                        IsTitleCommand = IsTitleMenu
                    });
                }

                Options = optionsList.ToArray();
                // Only a fresh selection is reset; a kept index stays, although it may now point
                // at a different or out-of-range item.
                if (SelectedOptionsIndex == -1)
                {
                    ChangeSelection(1);
                }
            }
        }

        /// <summary>
        /// Consumes the whole frame time: after animating the items, the ref value is set to 0, so
        /// the caller sees none left over.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime)
        {
            if (IsComplete)
            {
                return;
            }

            // Two log lines record the same problem at warning and error level; the update is
            // skipped rather than throwing.
            if (Options == null)
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Menu, "Options are null: {0}, {1}", GameStateType, IsComplete);
                Trace.Log(TraceLevel.Error, TraceComponent.Menu, "Options are null");
                return;
            }

            for (int i = 0; i < Options.Length; i++)
            {
                if (Options[i] != null)
                {
                    Options[i].Update(elapsedTime);
                 }
                else
                {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Menu, "Option is null: {0}, {1}", GameStateType, IsComplete);
                    Trace.Log(TraceLevel.Error, TraceComponent.Menu, "Option is null");
                }
            }

            // Options can shrink on re-entry, so a stale index is wrapped to the first item.
            if (SelectedOptionsIndex >= Options.Length)
            {
                SelectedOptionsIndex = 0;
            }

            elapsedTime = 0;
        }

        /// <summary>
        /// Unlike OnUpdate, this has no null or completion checks, so Options must already be built
        /// by Enter.
        /// </summary>
        public override void UpdateAfterTransition(ref float elapsedTime)
        {
            for (int i = 0; i < Options.Length; i++)
            {
                Options[i].Update((float)elapsedTime);
            }
        }

        /// <summary>
        /// Every handler gets the same action in this order. Select runs first, so if it completes
        /// the state, the later handlers see IsComplete and do nothing. The method always reports
        /// the input as handled.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (IsComplete == true)
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Input, "Menu input {0} received for completed menu {1}", inputType, GameStateType);
                return true;
            }

            TestSelectOption(controller, inputType);
            TestMenuLeft(controller, inputType);
            TestMenuRight(controller, inputType);
            TestCloseMenuAndPause(controller, inputType);
            TestMenuDown(controller, inputType);
            TestMenuUp(controller, inputType);
            TestSnapLeft(controller, inputType);
            TestSnapRight(controller, inputType);

            return true;
        }


        /// <summary>
        /// The default Back runs NavigateBack and reports Disabled once the state is complete, so
        /// CanSelectOption rejects it afterwards.
        /// </summary>
        protected virtual ICommand GetBack()
        {
            return new SimpleCommand(BackStringId, this.NavigateBack,
                () => IsComplete ? CommandState.Disabled : CommandState.Enabled);
        }

        /// <summary>
        /// Moves the highlight one step at a time, with wraparound, until it reaches an item that
        /// is neither Disabled nor Hidden. If no item is Enabled or Selected, the highlight is
        /// cleared to -1 instead.
        /// </summary>
        protected void ChangeSelection(int direction)
        {
            bool enabled= false;
            int i;
            
            for (i = 0; i < Options.Length; i++)
            {
                if (Options[i].GetCommandState() == CommandState.Enabled 
                    || Options[i].GetCommandState() == CommandState.Selected)
                {
                    enabled = true;
                    break;
                }
            }
            if (enabled == false)
            {
                SelectedOptionsIndex = -1;
                return;
            }

            // The starting point, with -1 counted as 0, marks when a full circuit has been made.
            int option = Math.Max(this.SelectedOptionsIndex, 0);
            bool looped = false;

            CommandState state = CommandState.Disabled;
            // looped is true when the step starts from index 0. The loop stops at a usable item,
            // or after coming back to the start once that has happened. The earlier
            // Enabled/Selected check guarantees a usable item exists, so the search ends.
            do
            {
                looped = SelectedOptionsIndex == 0;
                // Adding Length keeps the result non-negative, because C# % keeps the sign of the
                // left side: with 4 items, 0 - 1 + 4 = 3 and 3 + 1 + 4 = 8 % 4 = 0.
                SelectedOptionsIndex = (SelectedOptionsIndex + direction + Options.Length) % Options.Length;
                state = Options[SelectedOptionsIndex].GetCommandState();
                if (state != CommandState.Disabled && CommandState.Hidden != state)
                {
                    break;
                }
            }
            while ((option != SelectedOptionsIndex) || looped == false);
        }

        private void TestSelectOption(IController controller, ActionType inputType)
        {
            
            if (inputType.Matches(ActionType.KeyboardEnter) && OverrideKeyboardEnter)
            {
                return;
            }
            // Guards the index against an Options array that changed size since it was set.
            if (SelectedOptionsIndex >= Options.Length)
            {
                SelectedOptionsIndex = 0;
            }
            // Only Enabled or Selected items can be activated, and only while the menu is still
            // open.
            if (inputType.Matches(ActionType.SelectOption) && CanSelectOption && !IsComplete && SelectedOptionsIndex != -1)
            {
                AnimatedCommand command = Options[SelectedOptionsIndex];
                // Gives the command the controller that pressed select, so the action runs for
                // that player.
                command.SetController(controller);
                
                IArgumentCommand argCommand = Options[SelectedOptionsIndex].InnerCommand
                                                  as IArgumentCommand;
                // Plain commands and two-choice toggles run on select. Argument commands with more
                // choices, or forced radio buttons, are only changed with left/right and are not
                // executed here.
                if (argCommand == null
                    || ((argCommand.Options.Length == 2)
                        && argCommand.ForceRadioButton == false))
                {
                    if (argCommand != null)
                    {
                        // A two-choice toggle flips 0 to 1 and anything else to 0 before
                        // executing.
                        argCommand.SelectedIndex = argCommand.SelectedIndex == 0 ? 1 : 0;
                    }

                    if (argCommand == null || argCommand.Options.Length == 2)
                    {
                        // The sound follows the command: Back gets the cancel sound, the puzzle
                        // start entries the start-game sound, ReturnToMap its own sound, and
                        // everything else SelectSound.
                        if (command.InnerCommand != null
                            && Back != null
                            && command.InnerCommand.Id == Back.Id)
                        {
                            SoundPlayer.Play(SoundEffect.CancelOption);
                        }
                        else if (command.InnerCommand != null
                            && (command.Id == StringId.PlayPuzzleModeContinue || command.Id == StringId.PlayPuzzleModeNewGame))
                        {
                            SoundPlayer.Play(SoundEffect.SelectStartGame);
                        }
                        else if (command.InnerCommand != null
                            && command.Id == StringId.ReturnToMap)
                        {
                            SoundPlayer.Play(SoundEffect.BackToMap);
                        }
                        else
                        {
                            SoundPlayer.Play(SelectSound);
                        }
                    }
                    command.Execute();
                }

                // A compound item also runs its active sub-command. This is in addition to the
                // execution above and happens even for items that were not executed there.
                CompoundCommand compoundCommand = Options[SelectedOptionsIndex].InnerCommand
                                                  as CompoundCommand;
                if(compoundCommand != null)
                {
                    compoundCommand.ActiveCommand.Execute();
                }
            }
        }

        /// <summary>
        /// For the highlighted item, MenuLeft first tries to step its value backwards. On
        /// horizontal menus it then also moves the highlight left.
        /// </summary>
        private void TestMenuLeft(IController controller, ActionType inputType)
        {
            if (SelectedOptionsIndex >= Options.Length)
            {
                SelectedOptionsIndex = 0;
            }

            bool handled = false;
            // A MenuLeft that also matches SnapLeft is left to TestSnapLeft, so only one of them
            // acts on the value.
            if (inputType.Matches(ActionType.MenuLeft)
                && inputType.Matches(ActionType.SnapLeft) == false
                && CanSelectOption && !IsComplete
                && SelectedOptionsIndex != -1)
            {
                IArgumentCommand argCommand = Options[SelectedOptionsIndex].InnerCommand as IArgumentCommand;
                ConfigurationModifierCommand configCommand = Options[SelectedOptionsIndex].InnerCommand as ConfigurationModifierCommand;
                if (argCommand != null)
                {
                    if (argCommand.Options.Length > 2 || argCommand.ForceRadioButton == true)
                    {
                        // Steps the choice backwards with wraparound: with 3 choices, 0 becomes (0
                        // - 1 + 3) % 3 = 2.
                        argCommand.SelectedIndex = (argCommand.SelectedIndex - 1 + argCommand.Options.Length) % argCommand.Options.Length;
                        argCommand.Execute();
                        SoundPlayer.Play(SoundEffect.ChangePlayer);
                        handled = true;
                    }
                }
                // Configuration items get the action only when no argument cycling already handled
                // it.
                if (!handled && configCommand != null)
                {
                    handled = configCommand.OnInput(inputType);
                }

                // Compound items cycle their active sub-command regardless of what handled the
                // action above.
                CompoundCommand compoundCommand = Options[SelectedOptionsIndex].InnerCommand as CompoundCommand;
                if (compoundCommand != null)
                {
                    argCommand = compoundCommand.ActiveCommand;
                    argCommand.SelectedIndex = (argCommand.SelectedIndex - 1 + argCommand.Options.Length) % argCommand.Options.Length;
                    argCommand.Execute();
                    SoundPlayer.Play(SoundEffect.ChangePlayer);
                    handled = true;
                }
            }

            // The highlight move does not depend on handled, so on a horizontal menu a left press
            // can both change a value and move the highlight. The move sound is skipped when there
            // is only one item.
            if (inputType.Matches(ActionType.MenuLeft) && !IsComplete && IsHorizontal)
            {
                if (Options.Length > 1)
                    SoundPlayer.Play(SoundEffect.MenuUp);
                ChangeSelection(-1);
            }
        }

        /// <summary>
        /// Mirrors TestMenuLeft: MenuRight steps values forward with the ChangePlayerDown sound and
        /// moves horizontal highlights with ChangeSelection(1).
        /// </summary>
        private void TestMenuRight(IController controller, ActionType inputType)
        {
            if (SelectedOptionsIndex >= Options.Length)
            {
                SelectedOptionsIndex = 0;
            }

            bool handled = false;
            if (inputType.Matches(ActionType.MenuRight) 
                && inputType.Matches(ActionType.SnapRight) == false
                && CanSelectOption 
                && !IsComplete 
                && SelectedOptionsIndex != -1)
            {
                IArgumentCommand argCommand = Options[SelectedOptionsIndex].InnerCommand as IArgumentCommand;
                ConfigurationModifierCommand configCommand = Options[SelectedOptionsIndex].InnerCommand as ConfigurationModifierCommand;
                if (argCommand != null)
                {
                    if (argCommand.Options.Length > 2 || argCommand.ForceRadioButton == true)
                    {
                        // Adding Length is not needed for +1 but keeps the same form as the left
                        // case: with 3 choices, 2 becomes (2 + 1 + 3) % 3 = 0.
                        argCommand.SelectedIndex = (argCommand.SelectedIndex + 1 + argCommand.Options.Length) % argCommand.Options.Length;
                        argCommand.Execute();
                        SoundPlayer.Play(SoundEffect.ChangePlayerDown);
                        handled = true;
                    }
                }
                if (!handled && configCommand != null)
                {
                    handled = configCommand.OnInput(inputType);
                }

                CompoundCommand compoundCommand = Options[SelectedOptionsIndex].InnerCommand as CompoundCommand;
                if (compoundCommand != null)
                {
                    argCommand = compoundCommand.ActiveCommand;
                    argCommand.SelectedIndex = (argCommand.SelectedIndex + 1 + argCommand.Options.Length) % argCommand.Options.Length;
                    argCommand.Execute();
                    SoundPlayer.Play(SoundEffect.ChangePlayerDown);
                    handled = true;
                }
            }

            if (inputType.Matches(ActionType.MenuRight) && !IsComplete && IsHorizontal)
            {
                if (Options.Length > 1)
                    SoundPlayer.Play(SoundEffect.MenuDown);
                ChangeSelection(1);
            }
        }

        /// <summary>
        /// CloseMenu runs Back everywhere. The keyboard close key does so only for non-overlay
        /// menus, where Pause closes the overlay instead.
        /// </summary>
        private void TestCloseMenuAndPause(IController controller, ActionType inputType)
        {
            if (IsComplete == false)
            {
                if ((inputType.Matches(ActionType.CloseMenu))
                    || (inputType.Matches(ActionType.KeyboardCloseMenu) && this.IsOverlay == false))
                {
                    if (Back != null)
                    {
                        // Overlays close silently; full menus play the cancel sound.
                        if (this.IsOverlay == false)
                        {
                            SoundPlayer.Play(SoundEffect.CancelOption);
                        }
                        // Lets a controller-aware Back act for the player who pressed close.
                        ControllerCommand ccommand = Back as ControllerCommand;
                        if (ccommand != null)
                        {
                            ccommand.Controller = controller;
                        }
                        Back.Execute();
                    }
                }
                else if (inputType.Matches(ActionType.Pause) && IsOverlay)
                {
                    // Only reached when the action was not a close request for this menu.
                    CloseOverlay();
                }
            }
        }
        /// <summary>
        /// On vertical menus, a configuration item can consume MenuDown itself. Only if it returns
        /// false, or the item is not a configuration command, does the highlight move forward.
        /// </summary>
        private void TestMenuDown(IController controller, ActionType inputType)
        {
            if (SelectedOptionsIndex >= Options.Length)
            {
                SelectedOptionsIndex = 0;
            }

            if (inputType.Matches(ActionType.MenuDown) && !IsComplete && !IsHorizontal && SelectedOptionsIndex != -1
                && SelectedOptionsIndex < Options.Length)
            {
                ConfigurationModifierCommand configCommand = Options[SelectedOptionsIndex].InnerCommand as ConfigurationModifierCommand;
                // Short-circuit: OnInput is called only for configuration items.
                if (configCommand == null || configCommand.OnInput(inputType) == false)
                {
                    if (Options.Length > 1)
                        SoundPlayer.Play(SoundEffect.MenuDown);
                    ChangeSelection(1);
                }
            }
        }
        /// <summary>
        /// Same as TestMenuDown in the upward direction: configuration items get the action first,
        /// otherwise the highlight moves back.
        /// </summary>
        private void TestMenuUp(IController controller, ActionType inputType)
        {
            if (SelectedOptionsIndex >= Options.Length)
            {
                SelectedOptionsIndex = 0;
            }

            if (inputType.Matches(ActionType.MenuUp) && !IsComplete && !IsHorizontal && SelectedOptionsIndex != -1
                && SelectedOptionsIndex < Options.Length)
            {
                ConfigurationModifierCommand configCommand = Options[SelectedOptionsIndex].InnerCommand as ConfigurationModifierCommand;
                if (configCommand == null || configCommand.OnInput(inputType) == false)
                {
                    if (Options.Length > 1)
                        SoundPlayer.Play(SoundEffect.MenuUp);
                    ChangeSelection(-1);
                }
            }
        }
        /// <summary>
        /// Jumps to the first usable item. The highlight is placed on the last index and stepped
        /// forward, so it wraps to 0 and moves on past unusable items: with 5 items, 4 becomes (4 +
        /// 1 + 5) % 5 = 0.
        /// </summary>
        private void TestSnapLeft(IController controller, ActionType inputType)
        {
            if (SelectedOptionsIndex >= Options.Length)
            {
                SelectedOptionsIndex = 0;
            }

            if (inputType.Matches(ActionType.SnapLeft | ActionType.PageUp | ActionType.PageHome)
                && !IsComplete && SelectedOptionsIndex != -1)
            {
                int oID = SelectedOptionsIndex;
                SelectedOptionsIndex = Options.Length - 1;
                ChangeSelection(1);
                
                // The sound plays only if the jump actually moved the highlight.
                if (oID != SelectedOptionsIndex)
                    SoundPlayer.Play(SoundEffect.MenuUp);
            }
        }

        /// <summary>
        /// Jumps to the last usable item. Starting from 0 and stepping back wraps to Length - 1,
        /// then continues backwards past unusable items.
        /// </summary>
        private void TestSnapRight(IController controller, ActionType inputType)
        {
            if (SelectedOptionsIndex >= Options.Length)
            {
                SelectedOptionsIndex = 0;
            }

            if (inputType.Matches(ActionType.SnapRight | ActionType.PageDown | ActionType.PageEnd)
                && !IsComplete && SelectedOptionsIndex != -1)
            {
                int oID = SelectedOptionsIndex;
                SelectedOptionsIndex = 0;
                ChangeSelection(-1);

                // No sound when the highlight was already on the last usable item.
                if (oID != SelectedOptionsIndex)
                    SoundPlayer.Play(SoundEffect.MenuDown);
            }
        }

    }
}
