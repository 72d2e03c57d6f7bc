using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.History;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// A profile that takes part in a network session: its machine, history, acks, queued
    /// messages and voice.
    /// </summary>
    public interface INetworkProfile : IPlayerProfile
    {
        bool IsMutingLocalMachine { get; set; }

        MultiplayerProfileState MultiplayerProfileState { get; set; }

        bool InMenu { get; set; }

        bool IsReady { get; set; }

        uint IntroductionTick { get; set; }

        int LastRank { get; set; }

        uint LocalStateHistoryTick { get; set; }

        /// <summary>
        /// MachineId is a raw ulong, while MachineParentId is a PlayerId.
        /// </summary>
        ulong MachineId { get; set; }

        PlayerId MachineParentId { get; set; }

        /// <summary>
        /// The ack manager, history and message queue are get only and cannot be swapped, unlike
        /// VoiceChannel.
        /// </summary>
        IHistoryAckManager HistoryAckManager { get; }

        IPlayerHistory PlayerHistory { get; }

        MessageQueue MessageQueue { get; }

        IVoiceChannel VoiceChannel { get; set; }

        /// <summary>
        /// NetworkVoiceState is kept apart from the VoiceState that IPlayerProfile has.
        /// </summary>
        VoiceState NetworkVoiceState { get; set; }

        byte[] AdditionalData { get; set; }

        /// <summary>
        /// IPlayerProfile exposes PlatformServicesType read only; network profiles set it through
        /// this method.
        /// </summary>
        void SetPlatformServicesType(PlatformServicesType platformServicesType);
    }
}
