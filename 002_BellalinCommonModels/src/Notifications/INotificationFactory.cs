using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Notifications
{
    /// <summary>
    /// Creates the notifications of the session events.
    /// </summary>
    public interface INotificationFactory
    {
        /// <summary>
        /// Only the notifications about a given player take an IPlayer; the others carry no name.
        /// </summary>
        Notification CreateHostChangedNotification(IPlayer host);

        Notification CreateNotEnoughPlayersNotification();

        Notification CreatePlayerBootedNotification(IPlayer player);

        Notification CreatePlayerRejectedNotification();

        Notification CreatePlayerUnreadiedNotification(IPlayer player);
    }
}
