using System.Collections.Generic;

namespace Bellalin.Common.Models.Notifications
{
    /// <summary>
    /// Keeps the notifications, oldest first, until they are cleared.
    /// </summary>
    public sealed class NotificationManager : INotificationManager
    {
        private readonly List<Notification> notifications = new List<Notification>();

        public IList<Notification> Notifications
        {
            get { return notifications.AsReadOnly(); }
        }

        public void AddNotification(Notification notification)
        {
            notifications.Add(notification);
        }

        public void Clear()
        {
            notifications.Clear();
        }
    }
}
