/*
 * Interface only: AddController and RemoveController change the controllers it tracks, and
 * TestForInput, given the elapsed time, does the polling; since every method returns void, callers
 * learn of input and connection changes only through the two events.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Polls the controllers and raises their input and connection changes.
    /// </summary>
    public interface IInputManager
    {
        event EventHandler<ControllerEventArgs> ControllerConnectionChanged;

        event EventHandler<InputEventArgs> InputDetected;

        List<IController> ConnectedControllers { get; }

        IController TouchController { get; }

        void AddController(IController controller);

        void RemoveController(IController controller);

        void ResetControllers();

        void TestForInput(float elapsedTime);
    }
}
