using Bellalin.Common.Models.Credits;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// The credits, until a button closes them: back to the map after the story's end, else back
    /// to the menu that opened them.
    /// </summary>
    public sealed class Credits : GameStateBase
    {
        private readonly ISoundPlayer soundPlayer;
        private readonly GameServiceSettings gameServiceSettings;
        /// <summary>
        /// True when opened at the story's end; it decides where closing returns.
        /// </summary>
        private readonly bool isEndOfStory;

        public Credits(ISoundPlayer soundPlayer, GameServiceSettings gameServiceSettings, bool isEndOfStory)
            : base(GameStateType.Credits)
        {
            this.soundPlayer = soundPlayer;
            this.gameServiceSettings = gameServiceSettings;
            this.isEndOfStory = isEndOfStory;
        }

        public override Music? Music
        {
            get { return Sounds.Music.Title; }
        }

        public override bool IsGui
        {
            get { return true; }
        }

        public Tuple<CreditType, StringId>[] PlatformSpecificCredits
        {
            get { return gameServiceSettings.PlatformSpecificCredits; }
        }

        public bool ShouldShowUnityLogo
        {
            get { return gameServiceSettings.ShouldShowUnityLogoInCredits; }
        }

        /// <summary>
        /// Empty: only OnInput closes the credits.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime)
        {
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Once complete, further presses are not handled, and actions other than select or
            // close are passed over with false.
            if (IsComplete || !(inputType.Matches(ActionType.SelectOption) || inputType.Matches(ActionType.CloseMenu)))
            {
                return false;
            }

            soundPlayer.Play(SoundEffect.CancelOption);
            // After the story the map follows; otherwise None is passed, which goes back to the
            // menu that opened the credits.
            NavigateBack(isEndOfStory ? GameStateType.Overworld : GameStateType.None);
            return true;
        }
    }
}
