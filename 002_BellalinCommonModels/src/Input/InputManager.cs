/*
 * Polls a set of controllers each tick and turns what they report into events. The working list
 * starts as a copy of the constructor's list, and ResetControllers can restore it later.
 * TestForInput updates each controller, raises InputDetected once for every input it returns, and
 * raises ControllerConnectionChanged when its connection state flips. The list of connected
 * controllers is a cache that only the ConnectedControllers getter rebuilds. It is marked stale on
 * add, remove, reset or a connection change, and once the summed elapsed time passes 5.
 * TouchController reads that cache without refreshing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// InputManager class.
    /// </summary>
    public sealed class InputManager : IInputManager
    {
        #region Fields

        /// <summary>
        /// A snapshot of the constructor list; ResetControllers restores from it, so later edits to
        /// the caller's list do not change what a reset brings back.
        /// </summary>
        private readonly IController[] defaultControllers;

        #endregion

        #region Methods

        /// <summary>
        /// The controllers TestForInput polls; AddController, RemoveController and ResetControllers
        /// edit it and mark the connected cache stale.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "This is how it needs to be")]
        private List<IController> controllers;
        /// <summary>
        /// Cache of controllers whose IsConnected was true at the last rebuild; only the
        /// ConnectedControllers getter refills it.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "This is how it needs to be")]
        private List<IController> connectedControllers;

        /// <summary>
        /// Stale marker for the connected cache; the next ConnectedControllers read rebuilds the
        /// cache when this is set.
        /// </summary>
        private bool checkForConnectedControllers;
        /// <summary>
        /// Elapsed time summed since the last cache rebuild; TestForInput marks the cache stale
        /// once this passes 5, and only a rebuild resets it.
        /// </summary>
        private float timeSinceLastTestForConnected;

        /// <summary>
        /// Calls to this method are dropped from builds without the DEBUG symbol; it looks for the
        /// exact same reference, so an equal but distinct controller is not a match.
        /// </summary>
        [Conditional("DEBUG"), SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Can't make into a static method, or else initial controllers passed into the constructor won't show as being used, and this method can't handle updates (which would just invalidate using that report)")]
        private void AssertOnController(IController[] defaultControllers, IController controller)
        {
            for (int i = 0; i < defaultControllers.Length; i++)
            {
                if (ReferenceEquals(defaultControllers[i], controller))
                {
                    return;
                }
            }

        }

        /// <summary>
        /// Also dropped from builds without DEBUG; == on an interface-typed value compares
        /// references here.
        /// </summary>
        [Conditional("DEBUG"), SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Used for debugging")]
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "This is how it needs to be")]
        private void AssertControllerNotAdded(List<IController> currentControllers, IController controller)
        {
            for (int i = 0; i < currentControllers.Count; i++)
            {
                if (currentControllers[i] == controller)
                {
                    return;
                }
            }
        }

        #endregion

        #region Events

        #region ControllerConnectionChanged

        public event EventHandler<ControllerEventArgs> ControllerConnectionChanged;

        #endregion

        #region InputDetected

        public event EventHandler<InputEventArgs> InputDetected;

        #endregion

        #endregion

        #region Constructors
        /// <summary>
        /// Copies the elements into an array rather than keeping the list; ResetControllers then
        /// fills the working list and marks the cache stale.
        /// </summary>
        public InputManager([SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "This is how it needs to be")] List<IController> controllers)
        {
            defaultControllers = new IController[controllers.Count];
            for (int i = 0; i < controllers.Count; i++)
            {
                defaultControllers[i] = controllers[i];
            }

            this.controllers = new List<IController>();
            connectedControllers = new List<IController>();
            ResetControllers();
        }
        #endregion

        #region Properties

        #region ConnectedControllers

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "This is how it needs to be")]
        public List<IController> ConnectedControllers
        {
            get
            {
                // An empty cache also triggers a rebuild, so while no controller is connected
                // every read rescans all controllers.
                if (connectedControllers.Count == 0 || checkForConnectedControllers)
                {
                    connectedControllers.Clear();
                    checkForConnectedControllers = false;
                    // Restarts the 5-unit timer that TestForInput uses to force a periodic rescan.
                    timeSinceLastTestForConnected = 0f;

                    for (int i = 0; i < controllers.Count; i++)
                    {
                        if (controllers[i].IsConnected)
                        {
                            connectedControllers.Add(controllers[i]);
                        }
                    }
                }

                return connectedControllers;
            }
        }

        #endregion

        #region TouchController

        public IController TouchController
        {
            get
            {
                // Uses the cache as it stands; before the first ConnectedControllers read the
                // cache is empty, so this returns the NullController singleton.
                if (connectedControllers.Count > 0)
                {
                    return connectedControllers[0];
                }

                return NullController.Instance;
            }
        }

        #endregion

        #endregion

        #region Methods

        #region AddController

        /// <summary>
        /// Duplicates are not checked; a controller added twice is updated and polled twice per
        /// TestForInput.
        /// </summary>
        public void AddController(IController controller)
        {
            controllers.Add(controller);
            checkForConnectedControllers = true;
        }

        #endregion

        #region RemoveController

        public void RemoveController(IController controller)
        {
            // The Contains guard leaves the stale marker alone when nothing was removed;
            // List.Remove takes out only the first occurrence.
            if (controllers.Contains(controller))
            {
                controllers.Remove(controller);
                checkForConnectedControllers = true;
            }
        }

        #endregion

        #region ResetControllers

        public void ResetControllers()
        {
            controllers.Clear();
            controllers.AddRange(defaultControllers);
            checkForConnectedControllers = true;
        }

        #endregion

        #region TestForInput

        /// <summary>
        /// For each controller in list order, Update runs before TestForInput so its idle timer
        /// sees the previous poll's result; events are raised synchronously in the same order.
        /// </summary>
        public void TestForInput(float elapsedTime)
        {
            for (int i = 0; i < controllers.Count; i++)
            {
                IController controller = controllers[i];
                controller.Update(elapsedTime);

                List<InputEventArgs> input = controller.TestForInput();
                // The controller's input is fetched even with no subscriber, which still advances
                // controller state such as a NetworkController's pending queue.
                if (InputDetected != null)
                {
                    for (int j = 0; j < input.Count; j++)
                    {
                        InputEventArgs args = input[j];
                        InputDetected(this, args);
                    }
                }

                // TestForControllerConnected updates the controller's stored state, so it must run
                // once per controller per tick or a flip could be reported twice or lost.
                if (controller.TestForControllerConnected())
                {
                    checkForConnectedControllers = true;

                    if (ControllerConnectionChanged != null)
                    {
                        ControllerConnectionChanged(this, new ControllerEventArgs(controller.Id));
                    }
                }
            }

            // The flag is set again on every tick past the limit until a getter read rebuilds the
            // cache and zeroes the timer; with elapsedTime 0.5 that is the eleventh call.
            timeSinceLastTestForConnected += elapsedTime;
            if (timeSinceLastTestForConnected > 5f)
            {
                checkForConnectedControllers = true;
            }
        }

        #endregion

        #endregion
    }
}
