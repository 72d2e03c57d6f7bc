using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// A controller that input is read from: a local pad or keyboard, a remote player, or none.
    /// </summary>
    public interface IController : IEquatable<IController>
    {
        ControllerId Id { get; }

        bool IsConnected { get; }

        PlatformType PlatformInputType { get; }

        bool IsHost { get; set; }

        bool IsJoining { get; set; }

        float TimeSinceLastInput { get; }

        IRumbler Rumbler { get; set; }

        IControllerConnection ControllerConnection { get; set; }

        IController LinkedController { get; }

        void Update(float elapsedTime);

        /// <summary>
        /// The input seen since the last poll.
        /// </summary>
        List<InputEventArgs> TestForInput();

        /// <summary>
        /// Polls the connection; true when it changed since the last poll.
        /// </summary>
        bool TestForControllerConnected();
    }
}
