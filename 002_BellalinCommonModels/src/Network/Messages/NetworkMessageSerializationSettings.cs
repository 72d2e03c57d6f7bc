namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Limits applied while a message is written.
    /// </summary>
    public class NetworkMessageSerializationSettings
    {
        public readonly int MaxMessageLength;

        public NetworkMessageSerializationSettings(int maxMessageLength)
        {
            this.MaxMessageLength = maxMessageLength;
        }
    }
}
