namespace Bellalin.Common.Models.Sounds
{
    /// <summary>
    /// Plays the sound effects and music that the models ask for.
    /// </summary>
    public interface ISoundPlayer
    {
        bool IsEnabled { get; set; }

        /// <summary>
        /// Returns whether the sound was played.
        /// </summary>
        bool Play(SoundEffect sound);

        bool Play(SoundEffect sound, SoundSource source);

        void Play(Music music);

        void TogglePause(bool isPaused);
    }
}
