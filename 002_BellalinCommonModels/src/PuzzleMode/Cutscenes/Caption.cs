/*
 * Describes one line of cutscene dialogue: who speaks, the text resource, where it is placed, the
 * sounds played at its start and end, a visual effect and the delay between letters.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public class Caption
    {
        public Caption(Speaker speaker, StringId text, float speakerOffset, 
            bool showOnBottom, SoundEffect startSound, SoundEffect endSound, 
            CaptionEffect effect, float timeBetweenLetters)
        {
            this.Speaker = speaker;
            this.Text = text;
            this.SpeakerOffset = speakerOffset;
            this.SoundBeginning = startSound;
            this.SoundEnd = endSound;
            this.Effect = effect;
            this.ShowOnBottom = showOnBottom;
            this.TimeBetweenLetters = timeBetweenLetters;
        }

        /// <summary>
        /// Only Speaker and Text are fixed after construction; the other properties have public
        /// setters and can be changed later.
        /// </summary>
        public Speaker Speaker { get; private set; }
        public StringId Text { get; private set; }
        public float SpeakerOffset { get; set; }
        public bool ShowOnBottom { get; set; }
        public SoundEffect SoundBeginning { get; set; }
        public SoundEffect SoundEnd { get; set; }
        public CaptionEffect Effect { get; set; }
        public float TimeBetweenLetters { get; set; }
    }
}
