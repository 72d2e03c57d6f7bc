/*
 * Event payload for a generic popup aimed at one user, carrying its type, title and message. The
 * properties are set only by the constructors.
 */
using System;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Notifications
{
    public sealed class GenericPopupEventArgs : EventArgs
    {
        public GenericPopupEventArgs(ulong userId, GenericPopupType genericPopupType, StringId title, ContentString message)
        {
            UserId = userId;
            this.GenericPopupType = genericPopupType;
            Title = title;
            Message = message;
        }

        /// <summary>
        /// Wraps a plain string id in a ContentString and delegates to the main constructor.
        /// </summary>
        public GenericPopupEventArgs(ulong userId, GenericPopupType genericPopupType, StringId title, StringId message)
            : this(userId, genericPopupType, title, new ContentString(message))
        {
        }

        public ulong UserId { get; private set; }
        public GenericPopupType GenericPopupType { get; private set; }
        public StringId Title { get; private set; }
        public ContentString Message { get; private set; }

    }
}
