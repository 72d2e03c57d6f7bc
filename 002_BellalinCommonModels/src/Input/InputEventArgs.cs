using System;

namespace Bellalin.Common.Models.Input
{
    #region InputEventArgs

    /// <summary>
    /// These arguments contain all of the information needed to process input events.
    /// </summary>
    public sealed class InputEventArgs : EventArgs
    {
        /// <summary>
        /// Fields are fixed at construction; only IsHandled changes, letting a handler stop later
        /// handlers from acting on the same input.
        /// </summary>
        public readonly IController Controller;
        public readonly UInt32 Tick;
        public readonly ActionType InputType;
        public readonly InputConstraint InputConstraint;
        
        /// <summary>
        /// Creates a new instance of InputEventArgs with the specified parameters.
        /// </summary>
        public InputEventArgs(IController controller, UInt32 tick, ActionType inputType, InputConstraint inputConstraint)
        {
            Controller = controller;
            Tick = tick;
            InputType = inputType;
            InputConstraint = inputConstraint;
        }
        
        public bool IsHandled { get; set; }
    }
    
    #endregion
}
