namespace Bellalin.Common.Models.Network.Voice
{
    /// <summary>
    /// Makes the channels that play remote players' voices.
    /// </summary>
    public interface IVoiceChannelFactory
    {
        IVoiceChannel CreateVoiceChannel(uint sampleRate);
    }
}
