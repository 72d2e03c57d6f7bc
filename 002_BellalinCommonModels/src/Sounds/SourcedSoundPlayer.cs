/*
 * Wraps another ISoundPlayer and tags every sound effect with a fixed source unless the caller
 * names one. IsEnabled gates sound effects only; music and pausing always pass straight through.
 */
namespace Bellalin.Common.Models.Sounds
{
    internal class SourcedSoundPlayer : ISoundPlayer
    {
        private readonly ISoundPlayer soundPlayer;
        private readonly SoundSource source;

        #region Constructors

        public SourcedSoundPlayer(ISoundPlayer soundPlayer, SoundSource source)
        {
            this.soundPlayer = soundPlayer;
            this.source = source;

            // Starts enabled, so effects are forwarded until a caller turns it off.
            IsEnabled = true;
        }

        #endregion

        #region ISoundPlayer Members

        public bool IsEnabled
        {
            get;
            set;
        }

        public bool Play(SoundEffect sound)
        {
            // Passing None makes the overload below fall back to this player's own source.
            return Play(sound, SoundSource.None);
        }

        public bool Play(SoundEffect sound, SoundSource source)
        {
            // When disabled, the effect is not forwarded, but the call still reports true.
            bool played = true;
            if (IsEnabled)
            {
                // If given a specific source to play the sound from, then use that instead of our chosen source.
                SoundSource actualSource = source == SoundSource.None ? this.source : source;

                played = soundPlayer.Play(sound, actualSource);
            }

            return played;
        }

        public void Play(Music music)
        {
            soundPlayer.Play(music);
        }

        public void TogglePause(bool isPaused)
        {
            soundPlayer.TogglePause(isPaused);
        }

        #endregion
    }
}
