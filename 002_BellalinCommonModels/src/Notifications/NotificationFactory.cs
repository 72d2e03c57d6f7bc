using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Notifications
{
    /// <summary>
    /// Notifications with the text of each event; those about a player carry the player's name.
    /// </summary>
    public sealed class NotificationFactory : INotificationFactory
    {
        public Notification CreateHostChangedNotification(IPlayer host)
        {
            // The name is read when the notification is made, and a null host throws here.
            return new Notification(StringId.HostChangedNotification, host.Name);
        }

        public Notification CreateNotEnoughPlayersNotification()
        {
            // No player is named in this text, so nothing besides the string id is passed.
            return new Notification(StringId.NotEnoughPlayersNotification);
        }

        public Notification CreatePlayerBootedNotification(IPlayer player)
        {
            // A null player throws here when its name is read.
            return new Notification(StringId.PlayerBootedNotification, player.Name);
        }

        public Notification CreatePlayerRejectedNotification()
        {
            // Like the not-enough-players notice, this carries no name.
            return new Notification(StringId.PlayerRejectedNotification);
        }

        public Notification CreatePlayerUnreadiedNotification(IPlayer player)
        {
            return new Notification(StringId.PlayerUnreadiedNotification, player.Name);
        }
    }
}
