using System.Collections.Generic;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Notifications
{
    /// <summary>
    /// Shows the notifications one after another, oldest first, each for the display time of the
    /// notification settings.
    /// </summary>
    public sealed class NotificationManager : INotificationManager
    {
        private readonly Queue<Notification> notifications = new Queue<Notification>();
        private readonly float displayTime;
        /// <summary>
        /// This is the time the front notification has been shown, and it restarts at zero for each
        /// one.
        /// </summary>
        private float timeShown;

        public NotificationManager(NotificationSettings notificationSettings)
        {
            displayTime = notificationSettings.DisplayTime;
        }

        public void AddNotification(Notification notification)
        {
            notifications.Enqueue(notification);
        }

        public void Clear()
        {
            notifications.Clear();
            // Resetting the time means the next notification added gets its full display time.
            timeShown = 0f;
        }

        public void Update(float elapsedTime)
        {
            // With nothing queued, no time builds up, so a notification added later starts at
            // zero.
            if (notifications.Count == 0)
            {
                return;
            }

            timeShown += elapsedTime;
            // Leftover time is dropped and at most one notification goes per update. With a
            // display time of 3 and an elapsed time of 3.5, one goes and the next starts at 0, not
            // 0.5.
            if (timeShown >= displayTime)
            {
                notifications.Dequeue();
                timeShown = 0f;
            }
        }
    }
}
