namespace Bellalin.Common.Models.Settings
{
    public sealed class NotificationSettings
    {
        /// <summary>
        /// Any value is accepted; zero or negative is not checked here.
        /// </summary>
        public NotificationSettings(float displayTime)
        {
            this.DisplayTime = displayTime;
        }

        public float DisplayTime { get; private set; }
    }
}
