namespace Bellalin.Common.Models.Notifications
{
    /// <summary>
    /// Holds the notifications waiting to be shown.
    /// </summary>
    public interface INotificationManager
    {
        void AddNotification(Notification notification);

        void Clear();
    }
}
