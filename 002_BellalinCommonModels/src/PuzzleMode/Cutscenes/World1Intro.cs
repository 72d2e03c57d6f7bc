using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Plays before the first level of the story.
    /// </summary>
    public sealed class World1Intro : CutsceneDefinition
    {
        /// <summary>
        /// All three captions share this value.
        /// </summary>
        private const float TimeBetweenLetters = 0.03f;

        /// <summary>
        /// Each call builds a new Cutscene. Only the last caption, alone on the second panel,
        /// passes true, shakes and ends with HangUp.
        /// </summary>
        public override Cutscene Create()
        {
            return new Cutscene(CutsceneId.World1Intro, Music.QueenOfTheNile, true, CutsceneIconPosition.Above,
                new Panel(PanelId.World1Intro1,
                    new Caption(Speaker.QueenOfTheNile, StringId.World1IntroCaption1, 0f, false, SoundEffect.AvatarIntro, SoundEffect.None, CaptionEffect.None, TimeBetweenLetters),
                    new Caption(Speaker.QueenOfTheNile, StringId.World1IntroCaption2, 0f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, TimeBetweenLetters)),
                new Panel(PanelId.World1Intro2,
                    new Caption(Speaker.MysteryGoblinKing, StringId.World1IntroCaption3, 0f, true, SoundEffect.None, SoundEffect.HangUp, CaptionEffect.Shake, TimeBetweenLetters)));
        }
    }
}
