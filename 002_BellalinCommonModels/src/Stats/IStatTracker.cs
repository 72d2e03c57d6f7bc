/*
 * Declares the contract for a per-profile stat store keyed by StatType. Each stat carries a stored
 * value and a separate delta that callers can read, set or restore. Alongside it sit bookkeeping
 * properties for syncing, merging, unsaved changes and time since the last save, and queries about
 * which modes or story worlds were played. The StatIncremented event lets listeners see
 * increments.
 */
using System;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    public interface IStatTracker
    {
        event EventHandler<StatEvent> StatIncremented;

        uint DateLastSynced { get; set; }

        uint Id { get; set; }

        bool IsMerging { get; set; }

        IPlayerProfile Profile { get; }

        bool HasChanges { get; set; }

        float TimeSinceLastSave { get; set; }

        int Get(StatType stat);

        /// <summary>
        /// Follows the Try pattern: the value and its delta come back through out parameters, and
        /// the bool reports whether the lookup succeeded.
        /// </summary>
        bool TryGet(StatType stat, out int value, out int delta);

        void Increment(params StatType[] stats);

        void Reset(params StatType[] stats);

        void ResetAll();

        void ResetMatchStats();

        void ResetRoundStats();

        void Set(StatType stat, int value);

        int GetDelta(StatType stat);

        void SetDelta(StatType stat, int delta);

        bool TrySetMin(StatType stat, int value);

        bool TrySetMax(StatType stat, int value);

        void Add(StatType stat, int amount);

        void RecordBestInRound();

        bool HasPlayed();

        bool HasPlayed(ModeType mode);

        bool HasPlayedStory(int world);

        bool ShouldIncludeDelta(StatType stat);

        int[] MarkAsLatest();

        void RestoreDeltas(int[] deltas);
    }
}
