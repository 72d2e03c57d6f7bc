/*
 * Carries the target game state type of a pop event in a single read-only field.
 */
using System;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class GameStatePoppedEventArgs : EventArgs
    {
        public readonly GameStateType TargetState;

        public GameStatePoppedEventArgs(GameStateType targetState)
        {
            this.TargetState = targetState;
        }
    }
}
