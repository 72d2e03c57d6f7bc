using System;
using System.Runtime.Serialization;
using Bellalin.Common.Models.PuzzleMode;

namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// The progress of one story level. Type is 0 when not attempted, 100 plus the failed attempts
    /// less one after a failure, 3 when cleared, 4 when cleared flawlessly, and 1000000 plus the
    /// failed attempts when replayed after a clear. Sorted by Id.
    /// </summary>
    [DataContract]
    public class LevelStatus : IComparable<LevelStatus>
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public bool IsSkipped { get; set; }

        [DataMember]
        public bool HasSeenCutscene { get; set; }

        [DataMember]
        public int TimeSpent { get; set; }

        [DataMember]
        public uint ReplayStartDate { get; set; }

        /// <summary>
        /// Attempts not yet sent to the other copy of the save; null counts as 0.
        /// </summary>
        [DataMember]
        public int? DeltaAttempts { get; set; }

        [DataMember]
        public int? DeltaTimeSpent { get; set; }

        public bool IsCleared()
        {
            return this.Type == LevelStatusType.FinishedNormally || this.Type == 4 || this.Type >= LevelStatusType.Win;
        }

        public bool IsAttempted()
        {
            return this.NumberOfAttempts() > 0;
        }

        public int NumberOfAttempts()
        {
            if (this.Type >= LevelStatusType.Win)
            {
                return this.Type - LevelStatusType.Win;
            }

            if (this.Type >= LevelStatusType.SPBase)
            {
                return this.Type - LevelStatusType.SPBase + 1;
            }

            return 0;
        }

        public void IncrementAttempts()
        {
            this.Type++;
            this.DeltaAttempts = (this.DeltaAttempts ?? 0) + 1;
        }

        public int CompareTo(LevelStatus other)
        {
            return this.Id.CompareTo(other.Id);
        }
    }
}
