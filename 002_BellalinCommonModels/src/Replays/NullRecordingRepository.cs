/*
 * Implements the recording repository without storing anything.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Replays
{
    public class NullRecordingRepository : IRecordingRepository
    {
        public Replay TakeSnapshot(ReplayId replayId)
        {
            // Each call builds a new Replay holding only the id; its other properties keep their
            // defaults.
            return new Replay(replayId);
        }

        public void SaveReplay(Replay replay, string playerName, IStringDescription highlight, StringId modeName, ScoreboardId scoreboardId)
        {
        }
    }
}
