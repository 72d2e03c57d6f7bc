using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// A state change to make later: the type of state, how it joins the stack, and the controller
    /// it is made for.
    /// </summary>
    public struct GameStateChangeRequest
    {
        public readonly GameStateType NextStateType;
        public readonly GameStateChangeType ChangeType;
        public readonly IController Controller;

        public GameStateChangeRequest(GameStateType nextStateType, GameStateChangeType changeType)
            : this(nextStateType, changeType, null)
        {
        }

        public GameStateChangeRequest(GameStateType nextStateType, GameStateChangeType changeType, IController controller)
        {
            this.NextStateType = nextStateType;
            this.ChangeType = changeType;
            this.Controller = controller;
        }
    }
}
