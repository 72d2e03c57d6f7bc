using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Tells the host when the mode or its limit settings changed since it last asked, so the
    /// change can be sent to the other machines.
    /// </summary>
    public class SettingsWatcher
    {
        private readonly ISettings settings;
        private readonly MatchModeLimitSettings lastLimitSettings;
        private ModeType lastModeType;

        public SettingsWatcher(ISettings settings)
        {
            this.settings = settings;
            this.lastModeType = settings.MatchModeSettings.ModeType;
            this.lastLimitSettings = new MatchModeLimitSettings(settings.MatchModeSettings.MatchLimitSetting);
        }

        /// <summary>
        /// Gets whether the last call of NeedToSendSettingsChanges found another mode.
        /// </summary>
        public bool ModeTypeChanged { get; private set; }

        /// <summary>
        /// Takes the current settings as seen and returns whether they differ from those seen
        /// before.
        /// </summary>
        public bool NeedToSendSettingsChanges()
        {
            ModeType modeType = this.settings.MatchModeSettings.ModeType;
            this.ModeTypeChanged = modeType != this.lastModeType;
            this.lastModeType = modeType;

            bool limitsChanged = this.lastLimitSettings.UpdateTo(this.settings.MatchModeSettings.MatchLimitSetting, null);

            return this.ModeTypeChanged || limitsChanged;
        }
    }
}
