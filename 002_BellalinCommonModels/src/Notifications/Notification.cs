using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Notifications
{
    /// <summary>
    /// A short message shown to the players of a session, such as a change of host.
    /// </summary>
    public sealed class Notification
    {
        public Notification(StringId text, params object[] arguments)
        {
            Text = text;
            Arguments = arguments;
        }

        public StringId Text { get; private set; }

        public object[] Arguments { get; private set; }
    }
}
