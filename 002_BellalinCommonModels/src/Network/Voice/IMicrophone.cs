namespace Bellalin.Common.Models.Network.Voice
{
    /// <summary>
    /// Captures the local player's voice and decodes the voices of others.
    /// </summary>
    public interface IMicrophone
    {
        void StartListening();

        void StopListening();

        uint GetLocalVoiceData(byte[] compressedData);

        uint TranslateRemoteVoiceData(byte[] compressedData, uint compressedDataSize, byte[] uncompressedData);
    }
}
