using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Replays
{
    /// <summary>
    /// A recording contains the information needed to play back a replay of some event, such as a level or a multiplayer game.
    /// </summary>
    public sealed class Replay
    {
        public Replay(ReplayId replayId)
        {
            this.Id = replayId;
        }

        public float SnapshotTimer { get; set; }

        public bool HasBrandingFrames { get; set; }

        public ReplayId Id { get; set; }

        public string PlayerName { get; set; }

        public IStringDescription Highlight { get; set; }

        public StringId ModeName { get; set; }

        public ScoreboardId ScoreboardId { get; set; }

        public string Url { get; set; }

        public RecordingState RecordingState { get; set; }

        public byte[] Data { get; set; }

        public bool UploadAfterEncoding { get; set; }

        public bool IsPendingCopy { get; set; }

        public AnimatedGifEncoder Encoder { get; set; }

        public object Frames { get; set; }
    }
}
