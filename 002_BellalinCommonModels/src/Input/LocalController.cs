/*
 * Base class for controllers read on this machine; subclasses supply raw reads through
 * GetButtonDown, GetAxisRaw and GetControllerConnected. TestForInput polls a fixed set of buttons
 * and axis pairs and turns press edges into InputEventArgs at tick 0, with flags from
 * GetActionsFor. The hadInput array remembers what was active on the last poll, so a held input
 * yields one event and releasing the drop-out or pause button yields a stop action. Update and
 * TestForInput together track the time since the last input. Equality and hashing depend on Id
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Common.Models.Matches;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// LocalController class.
    /// </summary>
    public abstract class LocalController : IController
    {
        #region Constants

        /// <summary>
        /// Axis dead zone: a raw value whose magnitude is below 0.7 counts as neutral, so -0.5
        /// yields nothing and -0.8 counts as the first direction.
        /// </summary>
        public const float Tolerance = 0.7f;

        #endregion

        #region Fields

        /// <summary>
        /// One flag per InputType, indexed by the enum's integer value; with 15 slots any tested
        /// InputType must have a value below 15 or indexing throws.
        /// </summary>
        private readonly bool[] hadInput;
        /// <summary>
        /// Set by TestForInput when it produced events and consumed by the next Update, which then
        /// zeroes TimeSinceLastInput.
        /// </summary>
        private bool inputChanged;
        #endregion

        #region Properties

        #region DropOutButton

        /// <summary>
        /// B ends a drop-out on non-gamepads and Back on gamepads, the same buttons GetActionsFor
        /// gives StartDropout for each kind.
        /// </summary>
        private InputType DropOutButton
        {
            get
            {
                if (!Id.IsGamepad())
                {
                    return InputType.BButton;
                }

                return InputType.BackButton;
            }
        }

        #endregion

        #region PauseButton

        /// <summary>
        /// Back on non-gamepads and Start on gamepads, matching the buttons GetActionsFor maps to
        /// Pause.
        /// </summary>
        private InputType PauseButton
        {
            get
            {
                if (!Id.IsGamepad())
                {
                    return InputType.BackButton;
                }

                return InputType.StartButton;
            }
        }

        #endregion
        #endregion

        #region ControllerId

        /// <summary>
        /// Equals and GetHashCode rely on this value, so changing it through the protected setter
        /// changes how the controller compares.
        /// </summary>
        public virtual ControllerId Id
        {
            get;
            protected set;
        }
        #endregion

        #region IsConnected

        /// <summary>
        /// Only TestForControllerConnected changes this, so it reads false until that method has
        /// run once.
        /// </summary>
        public bool IsConnected { get; private set; }

        #endregion

        #region PlatformInputType

        public abstract PlatformType PlatformInputType { get; }

        #endregion

        #region IsHost

        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "Allow for delegation of roles", MessageId = "IsHost")]
        public bool IsHost { get; set; }

        #endregion

        #region IsJoining

        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "Allow for delegation of roles", MessageId = "IsJoining")]
        public bool IsJoining { get; set; }

        #endregion

        #region TimeSinceLastInput

        public float TimeSinceLastInput { get; protected set; }

        #endregion

        #region Rumbler

        public IRumbler Rumbler { get; set; }

        #endregion

        #region ControllerConnection

        public IControllerConnection ControllerConnection { get; set; }

        #endregion

        #region LinkedController
        public IController LinkedController { get; private set; }

        #endregion

        #region Update

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Doesn't need anything")]
        public virtual void Update(float elapsedTime)
        {
            if (inputChanged)
            {
                TimeSinceLastInput = 0f;
                inputChanged = false;
            }
            else
            {
                TimeSinceLastInput += elapsedTime;
            }
        }
        #endregion

        #region TestForInput

        /// <summary>
        /// The call order fixes event order within one poll. Triggers and bumpers are read as axes,
        /// and the drop-out and pause buttons get release handling in TestInputButton.
        /// </summary>
        public List<InputEventArgs> TestForInput()
        {
            List<InputEventArgs> input = new List<InputEventArgs>();

            TestInputButton(InputType.StartButton, input);
            TestInputButton(InputType.BackButton, input);

            TestInputButton(InputType.AButton, input);
            TestInputButton(InputType.YButton, input);
            TestInputButton(InputType.XButton, input);
            TestInputButton(InputType.BButton, input);

            CheckForAxisInput(input, InputType.LeftTrigger, InputType.RightTrigger);
            CheckForAxisInput(input, InputType.LeftBumper, InputType.RightBumper);
            // Up and Down are read only when the horizontal axis is inside the dead zone, so a
            // diagonal reports just the horizontal direction.
            if (!CheckForAxisInput(input, InputType.LeftArrow, InputType.RightArrow))
            {
                CheckForAxisInput(input, InputType.UpArrow, InputType.DownArrow);
            }

            TestInputButton(InputType.JumpToTitleCheatCode, input);

            // Any event marks input so the next Update also zeroes the idle time.
            if (input.Count > 0)
            {
                inputChanged = true;
                TimeSinceLastInput = 0f;
            }

            return input;
        }

        #endregion

        #region TestForControllerConnected

        /// <summary>
        /// Returns true on a flip; because IsConnected starts false, the first call reports a
        /// change for a controller that is already connected.
        /// </summary>
        public bool TestForControllerConnected()
        {
            bool wasControllerConnected = IsConnected;
            IsConnected = GetControllerConnected();

            return wasControllerConnected != IsConnected;
        }
        #endregion

        #region Equals

        /// <summary>
        /// Two controllers are equal whenever their Ids match, even if they are different instances
        /// or classes.
        /// </summary>
        public bool Equals(IController other)
        {
            if (other == null)
            {
                return false;
            }

            return Id == other.Id;
        }

        #endregion

        #region Equals

        /// <summary>
        /// Anything that is not an IController, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            IController controller = obj as IController;
            return controller != null && Equals(controller);
        }
        #endregion

        #region GetHashCode

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Rumbler starts as the null rumbler, so it is never null unless a caller assigns null.
        /// </summary>
        protected LocalController(ControllerId id)
        {
            Id = id;
            hadInput = new bool[15];
            Rumbler = NullRumbler.Instance;
        }
        #endregion

        #region Methods

        #region TestInputButton

        /// <summary>
        /// Example for a keyboard B held for three polls: the first poll adds CloseMenu |
        /// ResetPuzzle | StartDropout, the next two add nothing, and the release poll adds
        /// StopDropout and clears the flag.
        /// </summary>
        private void TestInputButton(InputType inputType, List<InputEventArgs> input)
        {
            if (GetButtonDown(inputType))
            {
                if (!HadInput(inputType))
                {
                    ActionType actionType = GetActionsFor(inputType);

                    input.Add(new InputEventArgs(this, 0, actionType, InputConstraint.None));

                    SetHadInput(inputType, true);
                }
            }
            else
            {
                if (inputType == DropOutButton && HadInput(inputType))
                {
                    input.Add(new InputEventArgs(this, 0, ActionType.StopDropout, InputConstraint.None));
                }

                if (inputType == PauseButton && HadInput(inputType))
                {
                    input.Add(new InputEventArgs(this, 0, ActionType.StopLongPause, InputConstraint.None));
                }

                SetHadInput(inputType, false);
            }
        }

        #endregion

        #region TestInputAxis

        /// <summary>
        /// A negative value selects the first input and anything else the second; each direction
        /// fires once per push, and flipping straight from -0.9 to 0.9 fires the second and clears
        /// the first.
        /// </summary>
        private void TestInputAxis(float axisRaw, InputType inputType1, InputType inputType2, List<InputEventArgs> input)
        {
            if (axisRaw < 0)
            {
                if (!HadInput(inputType1))
                {
                    SetHadInput(inputType1, true);
                    input.Add(new InputEventArgs(this, 0, GetActionsFor(inputType1), InputConstraint.None));
                }

                if (HadInput(inputType2))
                {
                    SetHadInput(inputType2, false);
                }
            }
            else
            {
                if (!HadInput(inputType2))
                {
                    SetHadInput(inputType2, true);
                    input.Add(new InputEventArgs(this, 0, GetActionsFor(inputType2), InputConstraint.None));
                }

                if (HadInput(inputType1))
                {
                    SetHadInput(inputType1, false);
                }
            }
        }

        #endregion

        #region CheckForAxisInput

        /// <summary>
        /// Only input1's axis is read; its sign stands for both directions. Inside the dead zone
        /// both flags are cleared so the next push fires again; the result tells whether the axis
        /// was active.
        /// </summary>
        private bool CheckForAxisInput(List<InputEventArgs> input, InputType input1, InputType input2)
        {
            float axisRaw = GetAxisRaw(input1);

            if (Math.Abs(axisRaw) < Tolerance)
            {
                SetHadInput(input1, false);
                SetHadInput(input2, false);

                return false;
            }

            TestInputAxis(axisRaw, input1, input2, input);
            return true;
        }

        #endregion

        #region HadInput

        private bool HadInput(InputType inputType)
        {
            // Indexes by the enum's integer value; see the limit on the hadInput array.
            return hadInput[(int)inputType];
        }
        #endregion

        #region SetHadInput

        private void SetHadInput(InputType inputType, bool value)
        {
            // Same indexing as HadInput.
            hadInput[(int)inputType] = value;
        }
        #endregion

        #region GetActionsFor

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Few variables")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Doesn't need anything")]
        private ActionType GetActionsFor(InputType inputType)
        {
            switch (inputType)
            {
                case InputType.StartButton:
                    return ActionType.Pause;
                case InputType.LeftArrow:
                    return ActionType.MoveShipLeft | ActionType.MenuLeft;
                case InputType.RightArrow:
                    return ActionType.MoveShipRight | ActionType.MenuRight;
                case InputType.BackButton:
                    // On a gamepad Back starts a drop-out and opens the profile; elsewhere it
                    // pauses, matching the PauseButton choice.
                    if (Id.IsGamepad())
                    {
                        return ActionType.StartDropout | ActionType.CloseMenu | ActionType.OpenProfile;
                    }

                    return ActionType.Pause | ActionType.CloseMenu;
                case InputType.DownArrow:
                    return ActionType.MenuDown;
                case InputType.UpArrow:
                    ActionType action = ActionType.MenuUp;

                    // On non-gamepads Up also fires.
                    if (!Id.IsGamepad())
                    {
                        action |= ActionType.Fire;
                    }

                    return action;
                case InputType.AButton:
                    return ActionType.Fire | ActionType.SetReady | ActionType.SelectOption;
                case InputType.YButton:
                    return ActionType.Change;
                case InputType.XButton:
                    return ActionType.ChangeHandicap;
                case InputType.BButton:
                    ActionType newAction = ActionType.CloseMenu | ActionType.ResetPuzzle;

                    // On non-gamepads B also starts a drop-out, matching the DropOutButton choice.
                    if (!Id.IsGamepad())
                    {
                        newAction |= ActionType.StartDropout;
                    }

                    return newAction;
                case InputType.RightTrigger:
                    return ActionType.SnapRight | ActionType.NextWorld | ActionType.PageDown;

                case InputType.LeftTrigger:
                    return ActionType.SnapLeft | ActionType.PreviousWorld | ActionType.PageUp;
                case InputType.RightBumper:
                    return ActionType.SnapRight | ActionType.NextWorld | ActionType.PageDown;
                case InputType.LeftBumper:
                    return ActionType.SnapLeft | ActionType.PreviousWorld | ActionType.PageUp;
                case InputType.JumpToTitleCheatCode:
                    return ActionType.JumpToTitle;
                default:
                    throw new ArgumentOutOfRangeException("inputType");
            }
        }
        #endregion

        #region GetAxisRaw

        /// <summary>
        /// Called with LeftTrigger, LeftBumper, LeftArrow and UpArrow only; a negative result means
        /// that first direction and a positive one the paired direction.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        protected abstract float GetAxisRaw(InputType inputType);
        #endregion

        #region GetButtonDown

        /// <summary>
        /// Reports whether the button is held now; TestInputButton turns that level into press and
        /// release edges.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Doesn't need anything")]
        protected abstract bool GetButtonDown(InputType inputType);
        #endregion

        #region GetControllerConnected

        /// <summary>
        /// Read by TestForControllerConnected once per call to refresh IsConnected.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Meant to be overridden method")]
        protected abstract bool GetControllerConnected();
        #endregion
        #endregion
    }
}
