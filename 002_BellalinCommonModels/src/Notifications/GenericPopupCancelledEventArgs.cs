/*
 * Event data for a cancelled generic popup, giving the user id and the popup type; both are set
 * once in the constructor.
 */
namespace Bellalin.Common.Models.Notifications
{
    using System;

    public sealed class GenericPopupCancelledEventArgs : EventArgs
    {
        public GenericPopupCancelledEventArgs(ulong userId, GenericPopupType genericPopupType)
        {
            this.UserId = userId;
            this.GenericPopupType = genericPopupType;
        }

        public ulong UserId { get; private set; }
        public GenericPopupType GenericPopupType { get; private set; }
    }
}
