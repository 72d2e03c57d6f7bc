using System;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Session notification argument container.
    /// </summary>
    public sealed class SessionAvailableEventArgs : EventArgs
    {
        /// <summary>
        /// Context of this notification - does the event suggest the user has changed.
        /// </summary>
        public readonly bool UserChanged;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="userChanged">Does this event suggest the user has changed?</param>
        public SessionAvailableEventArgs(bool userChanged)
        {
            // The field is readonly and set only here. Handlers can use it to tell a user change
            // apart from a session simply becoming available.
            UserChanged = userChanged;
        }
    };
}
