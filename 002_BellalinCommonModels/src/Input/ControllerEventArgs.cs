/*
 * Carries the id of one controller in an event; InputManager raises it with this type whenever a
 * polled controller's connection state flips.
 */
using System;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// ControllerEventArgs class.
    /// </summary>
    public sealed class ControllerEventArgs : EventArgs
    {
        public readonly ControllerId ControllerId;

        public ControllerEventArgs(ControllerId controllerId)
        {
            ControllerId = controllerId;
        }
    }
}
