using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Persistence;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Tells a host when the lobby's mode or its limits have changed since it last asked, so the
    /// change can be sent to the other machines.
    /// </summary>
    public sealed class SettingsWatcher
    {
        private readonly ISettings settings;
        private ModeType modeType;
        private LimitSettings limitSettings;

        public SettingsWatcher(ISettings settings)
        {
            this.settings = settings;
            this.modeType = settings.MatchModeSettings.ModeType;
            this.limitSettings = LimitSettings.CreateFromMatchModeLimitSettings(settings.MatchModeSettings.MatchLimitSetting);
        }

        /// <summary>
        /// Whether the last call of NeedToSendSettingsChanges found another mode.
        /// </summary>
        public bool ModeTypeChanged { get; private set; }

        public bool NeedToSendSettingsChanges()
        {
            ModeType currentModeType = this.settings.MatchModeSettings.ModeType;
            LimitSettings current = LimitSettings.CreateFromMatchModeLimitSettings(this.settings.MatchModeSettings.MatchLimitSetting);

            this.ModeTypeChanged = currentModeType != this.modeType;
            bool limitsChanged = current.SelectedOptionIndex != this.limitSettings.SelectedOptionIndex
                || current.IsRubberBandingEnabled != this.limitSettings.IsRubberBandingEnabled
                || current.UseSameBoards != this.limitSettings.UseSameBoards
                || current.ConfigurationModifierSettingsPacket != this.limitSettings.ConfigurationModifierSettingsPacket
                || current.BlockBadMoves != this.limitSettings.BlockBadMoves
                || current.SlowDownFinalShot != this.limitSettings.SlowDownFinalShot;

            this.modeType = currentModeType;
            this.limitSettings = current;
            return this.ModeTypeChanged || limitsChanged;
        }
    }
}
