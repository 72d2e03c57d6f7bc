using System.Collections.Generic;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Replays
{
    /// <summary>
    /// Keeps replays of the games: the host adds each shown frame to the buffer, and a snapshot
    /// copies the frames the buffer holds into a replay that stays here under its id.
    /// </summary>
    public class RecordingRepository : IRecordingRepository
    {
        private readonly ReplayBuffer buffer;
        private readonly Dictionary<ReplayId, Replay> replays = new Dictionary<ReplayId, Replay>();

        public RecordingRepository(ReplayBuffer buffer)
        {
            this.buffer = buffer;
        }

        public IEnumerable<Replay> Replays
        {
            get { return this.replays.Values; }
        }

        public Replay TakeSnapshot(ReplayId replayId)
        {
            var frames = new List<object>();
            foreach (object frame in this.buffer)
            {
                frames.Add(frame);
            }

            var replay = new Replay(replayId)
            {
                Frames = frames,
                RecordingState = RecordingState.Recorded
            };
            this.replays[replayId] = replay;
            return replay;
        }

        public void SaveReplay(Replay replay, string playerName, IStringDescription highlight, StringId modeName, ScoreboardId scoreboardId)
        {
            replay.PlayerName = playerName;
            replay.Highlight = highlight;
            replay.ModeName = modeName;
            replay.ScoreboardId = scoreboardId;
            this.replays[replay.Id] = replay;
        }
    }
}
