using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// The player's settings: sound and music volume, from 0 to 10.
    /// </summary>
    public sealed class OptionsMenu : VersusMenuGameStateBase
    {
        /// <summary>
        /// Eleven steps, 0 to 10. The chosen number itself is written to the profile, so 10 is the
        /// largest stored volume.
        /// </summary>
        private static readonly int[] Volumes = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

        private readonly IPlayerProfile profile;

        public OptionsMenu(IPlayerProfile profile, IController hostController, IPlatformOverlay platformOverlay, ISettings settings, ISoundPlayer soundPlayer,
            OptionsMenuState optionsMenuState, IVersus versus, bool isOverlay)
            : base(GameStateType.OptionsMenu, hostController, settings, soundPlayer, versus, StringId.ViewSettings)
        {
            this.profile = profile;
            // OptionsMenuState has the single value General, and GetOptions does not read State.
            this.State = optionsMenuState;
            SetIsOverlay(isOverlay);
        }

        public enum OptionsMenuState
        {
            General
        }

        public OptionsMenuState State { get; private set; }

        protected override ICommand[] GetOptions()
        {
            // Each option starts at the profile's current volume and writes a new choice straight
            // to the profile. Both are always enabled.
            return new ICommand[]
            {
                new ArgumentCommand<int>(StringId.SoundVolume, StringId.Null, (sender, volume) => profile.SoundVolume = volume,
                    volume => CommandState.Enabled, profile.SoundVolume, Volumes),
                new ArgumentCommand<int>(StringId.MusicVolume, StringId.Null, (sender, volume) => profile.MusicVolume = volume,
                    volume => CommandState.Enabled, profile.MusicVolume, Volumes)
            };
        }
    }
}
