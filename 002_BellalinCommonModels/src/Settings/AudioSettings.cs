/*
 * Holds two audio switches and two unsigned sizes, all set in the constructor; the sizes have
 * private setters, so only these arguments fix them.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class AudioSettings
    {
        public AudioSettings(bool forceDebug, bool allowRemotePlayerVoice,
                             uint audioReadBufferLength, uint defaultPlaybackRate)
        {
            // Arguments map by position, not by name: the first flag becomes LoopbackEnabled and
            // the second becomes VoiceEnabled.
            LoopbackEnabled = forceDebug;
            VoiceEnabled = allowRemotePlayerVoice;
            MaxCompressedDataSize = audioReadBufferLength;
            VoiceSampleRate = defaultPlaybackRate;
        }

        #region Properties
        public bool LoopbackEnabled { get; set; }

        public bool VoiceEnabled { get; set; }

        public uint MaxCompressedDataSize { get; private set; }

        public uint VoiceSampleRate { get; private set; }
        #endregion
    }
}
