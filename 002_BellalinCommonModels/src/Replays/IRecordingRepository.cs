using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Replays
{
    /// <summary>
    /// Keeps the recordings of games and hands out replays of them.
    /// </summary>
    public interface IRecordingRepository
    {
        Replay TakeSnapshot(ReplayId replayId);

        void SaveReplay(Replay replay, string playerName, IStringDescription highlight, StringId modeName, ScoreboardId scoreboardId);
    }
}
