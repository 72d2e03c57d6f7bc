/*
 * A singleton controller that does nothing, returned where a controller is needed but none exists;
 * InputManager.TouchController falls back to it. It reports Id None and is never connected. Its
 * connection test never reports a change, and every poll gets the same empty list. Equality
 * follows Id, so it equals any controller whose Id is None.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// NullController class.
    /// </summary>
    /// <remarks>This is a Singleton class</remarks>
    public sealed class NullController : IController
    {
        #region Constructors
        /// <summary>
        /// PlatformInputType starts as Keyboard but has a public setter, so any caller can change
        /// it for every user of the singleton.
        /// </summary>
        private NullController()
        {
            Rumbler = NullRumbler.Instance;
            PlatformInputType = PlatformType.Keyboard;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Created before Input in textual order, so the constructor must not use Input, which is
        /// still null at that point.
        /// </summary>
        public static readonly NullController Instance = new NullController();
        /// <summary>
        /// Returned by every TestForInput call, so anything a caller adds would be seen by later
        /// callers.
        /// </summary>
        private static readonly List<InputEventArgs> Input = new List<InputEventArgs>();
        #endregion

        #region Properties

        #region ControllerId

        public ControllerId Id
        {
            get { return ControllerId.None; }
        }
        #endregion

        #region IsConnected

        public bool IsConnected
        {
            get { return false; }
        }

        #endregion

        #region PlatformInputType

        public PlatformType PlatformInputType { get; set; }

        #endregion

        #region IsHost

        public bool IsHost { get; set; }

        #endregion

        #region IsJoining

        public bool IsJoining { get; set; }

        #endregion

        #region TimeSinceLastInput

        /// <summary>
        /// Unlike the other controllers this is publicly settable, and the value is shared by all
        /// users of the singleton.
        /// </summary>
        public float TimeSinceLastInput { get; set; }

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
        #endregion

        #region Methods

        #region TestForControllerConnected

        /// <summary>
        /// Always false, since IsConnected never changes.
        /// </summary>
        public bool TestForControllerConnected()
        {
            return false;
        }
        #endregion

        #region Update

        public void Update(float elapsedTime)
        {
        }
        #endregion

        #region TestForInput

        public List<InputEventArgs> TestForInput()
        {
            return Input;
        }
        #endregion

        #region Equals

        /// <summary>
        /// Equal to any non-null controller whose Id is None.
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
        #endregion
    }
}
