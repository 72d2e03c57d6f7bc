using System;

namespace Bellalin.Common.Models.Network.Voice
{
    /// <summary>
    /// Plays one remote player's decoded voice.
    /// </summary>
    public interface IVoiceChannel : IDisposable
    {
        void PlayVoiceData(byte[] voiceData, uint length);
    }
}
