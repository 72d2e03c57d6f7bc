using System;
using System.Globalization;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models
{
    /// <summary>
    /// Clock values that saves are stamped with, the cultures the game offers, and the daily
    /// modifier.
    /// </summary>
    public static class Constants
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static readonly CultureInfo[] SupportedCultures = { new CultureInfo("en-US") };

        /// <summary>
        /// The culture the platform asks for; null means the system culture.
        /// </summary>
        public static CultureInfo DefaultCulture { get; set; }

        /// <summary>
        /// Seconds since 1970 (UTC); a later change has a larger stamp.
        /// </summary>
        public static uint Now()
        {
            return (uint)(DateTime.UtcNow - Epoch).TotalSeconds;
        }

        /// <summary>
        /// Days since 1970 (UTC).
        /// </summary>
        public static int Today()
        {
            return (int)(DateTime.UtcNow - Epoch).TotalDays;
        }

        /// <summary>
        /// Days since 1970 by the local clock, so the day changes at the player's midnight.
        /// </summary>
        public static int TodayLocaleSpecific()
        {
            return (int)(DateTime.Now.Date - Epoch.Date).TotalDays;
        }

        /// <summary>
        /// The same modifier all day for every player, a different one the next day.
        /// </summary>
        public static ConfigurationModifier ModifierOfTheDay()
        {
            var modifiers = (ConfigurationModifier[])Enum.GetValues(typeof(ConfigurationModifier));
            var choices = Array.FindAll(modifiers, modifier => modifier != ConfigurationModifier.None);
            return choices[Today() % choices.Length];
        }
    }
}
