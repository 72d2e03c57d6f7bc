using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Players.History
{
    /// <summary>
    /// The byte log of one player's round, sent to and merged from the other machines.
    /// </summary>
    public interface IPlayerHistory
    {
        /// <summary>
        /// HistoryDataUsed is a count of its own, kept beside the array.
        /// </summary>
        byte[] HistoryData { get; }

        uint HistoryDataUsed { get; }

        /// <summary>
        /// HistoryTick is settable, unlike the used count and LastResetPosition.
        /// </summary>
        uint HistoryTick { get; set; }

        uint LastResetPosition { get; }

        bool IsDirty { get; set; }

        int RoundId { get; set; }

        bool IsOutOfSync { get; set; }

        bool ResetPuzzleResetsBoard { get; set; }

        void ClearHistory();

        void RecordAction(ActionType action);

        void RecordCheckpoint(int playerPosition, CheckpointInfo info);

        void RecordDefeat(int scoreGreaterThanLowestScore);

        void RecordEmpty();

        void RecordAddPuzzleSegment(int segmentPosition, PuzzleSettings puzzleSettings);

        /// <summary>
        /// Rows are a uint, so a negative count cannot be recorded.
        /// </summary>
        void RecordAddRows(uint rows);

        /// <summary>
        /// The start position and length are passed with the array, and the merge yields the
        /// resulting actions.
        /// </summary>
        IEnumerable<HistoryAction> ApplyRemoteData(byte[] historyData, uint historyPositionStart, uint historyDataLength);
    }
}
