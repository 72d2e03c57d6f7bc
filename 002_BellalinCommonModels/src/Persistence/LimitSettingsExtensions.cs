using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Persistence
{
    public static class LimitSettingsExtensions
    {
        /// <summary>
        /// The call form of LimitSettings.UpdateMatchModeLimitSettings on the saved settings; a
        /// profile that never saved them passes null and leaves the target untouched.
        /// </summary>
        public static void UpdateMatchModeLimitSettings(this LimitSettings limitSettings, MatchModeLimitSettings matchModeLimitSettings)
        {
            LimitSettings.UpdateMatchModeLimitSettings(limitSettings, matchModeLimitSettings);
        }
    }
}
