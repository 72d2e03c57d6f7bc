/*
 * Event data for one player action: the tick, the requested action type and a testing-only flag,
 * all fixed at construction, plus ActionsHandled, which starts as None and is the only settable
 * member.
 */
using System;
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Players
{
    public sealed class ActionEventArgs : EventArgs
    {

        public readonly uint Tick;

        public readonly ActionType ActionType;

        /// <summary>
        /// Gets or sets the actions that were handled.
        /// </summary>
        public ActionType ActionsHandled { get; set; }
        public readonly bool TestingOnly;

        public ActionEventArgs(uint tick, ActionType actionType, bool testingOnly)
        {
            Tick = tick;
            ActionsHandled = ActionType.None;
            ActionType = actionType;
            TestingOnly = testingOnly;
        }
    }
}
