namespace Bellalin.Common.Models.Notifications
{
    /// <summary>
    /// Holds the notifications being shown until their display time has passed.
    /// </summary>
    public interface INotificationManager
    {
        void AddNotification(Notification notification);

        void Clear();

        void Update(float elapsedTime);
    }
}
