/*
 * Carries the state to move to and how the move is made, as read-only fields set once at
 * construction.
 */
using System;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class GameStateChangedEventArgs : EventArgs
    {
        public readonly IGameState NextState;
        public readonly GameStateChangeType ChangeType;

        public GameStateChangedEventArgs(IGameState nextState, GameStateChangeType changeType)
        {
            this.NextState = nextState;
            this.ChangeType = changeType;
        }
    }
}
