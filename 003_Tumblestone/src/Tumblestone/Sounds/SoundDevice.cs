using System;
using Bellalin.Common.Models.Sounds;

namespace Tumblestone.Sounds
{
    /// <summary>
    /// The engine's audio out: the player has no speakers, so it prints each effect as it plays and
    /// each change of music.
    /// </summary>
    public class SoundDevice : ISoundPlayer
    {
        private Music? currentMusic;

        public SoundDevice()
        {
            IsEnabled = true;
        }

        public bool IsEnabled { get; set; }

        public bool Play( SoundEffect sound )
        {
            return Play( sound, SoundSource.None );
        }

        public bool Play( SoundEffect sound, SoundSource source )
        {
            if( !IsEnabled )
            {
                return false;
            }

            Console.WriteLine( source == SoundSource.None ? "[sound] {0}" : "[sound] {0} ({1})", sound, source );
            return true;
        }

        public void Play( Music music )
        {
            if( currentMusic != music )
            {
                currentMusic = music;
                Console.WriteLine( "[music] {0}", music );
            }
        }

        public void TogglePause( bool isPaused )
        {
            Console.WriteLine( isPaused ? "[sound] paused" : "[sound] resumed" );
        }
    }
}
