/*
 * Drives one save of a profile through a state machine: a local save, a read and merge of the
 * latest network data, a network save, and then a second local save. The caller reads
 * CurrentSaveState and reports each outcome through the matching callback. Stats.DateLastSynced
 * serves as a version that is raised after every network read and lowered again if the network
 * save fails. After three failed network reads, the network save is treated as corrupted and
 * overwritten under a new id, with the old id and version kept for rollback. Dirty flags and
 * completion callbacks are settled in StopSave.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Persistence
{
    public class SaveGame : INetworkGameLoader
    {
        public enum SaveGameState
        {
            Pending,
            SavingLocally,
            SavedLocally,
            LatestNetworkDataLoaded,
            FailedToLoadNetworkData,
            SavedToNetwork,
            Finished,
            FailedToSaveLocally,
            FailedToSaveToNetwork,
            FailedToSaveLocallyAfterNetworkSave,
            NetworkSaveCorrupted,
        }

        private bool hasMergedLocalData;
        private bool hasMergedNetworkData;
        private Utilities.Tuple<IPlayerSettings, IStatTracker, ChallengeData> pendingNetworkData;
        private System.Diagnostics.Stopwatch stopwatch;
        private int[] pendingStatDeltas;
        private int[,] pendingLevelDeltas;

        /// <summary>
        /// Records that the network save was declared corrupted during this save, together with the
        /// id and version it had, so later failures can restore them.
        /// </summary>
        private bool isCorruptedNetworkSave;
        private uint corruptedId;
        private uint corruptedVersion;

        /// <summary>
        /// Created on first use; these callbacks run and are cleared in StopSave.
        /// </summary>
        private List<Action> onSaveCompletedCallbacks;

        public SaveGame(IPlayerProfile profile)
        {
            this.Profile = profile;
            this.CurrentSaveState = SaveGameState.Pending;
            this.Settings = profile.PlayerSettings;
            this.Stats = profile.Stats;
            this.Challenges = profile.Challenges;
            this.stopwatch = new System.Diagnostics.Stopwatch();
        }

        public SaveGameState CurrentSaveState { get; private set; }
        public IPlayerProfile Profile { get; private set; }
        public PlayerId PlayerId { get { return Profile.PlayerId; } }
        public IPlayerSettings Settings { get; private set; }
        public IStatTracker Stats { get; private set; }
        public IChallengeMaker Challenges { get; private set; }
        public float ElapsedSeconds { get { return (float)this.stopwatch.Elapsed.TotalSeconds; } }

        public int NumberOfTimesLocalDataSaved { get; private set; }
        public bool NetworkDataSaved { get; private set; }
        public bool IsWaitingOnCallback { get; private set; }
        public bool SaveAgainIfDirty { get; set; }
        public bool ChallengesAreDirty { get; set; }
        public bool SettingsAreDirty { get; set; }
        public bool StatsAreDirty { get; set; }

        public void AddCompletedCallback(Action onSaveCompleted)
        {
            // A null callback is ignored.
            if (onSaveCompleted == null) return;

            if (onSaveCompletedCallbacks == null)
            {
                onSaveCompletedCallbacks = new List<Action>();
            }
            onSaveCompletedCallbacks.Add(onSaveCompleted);
        }

        public void StartSave()
        {
            // Adjusts a shared static counter, so every StartSave must be paired with one
            // StopSave.
            PlayerRepositoryBase.SavesInProgress++;
            this.CurrentSaveState = SaveGameState.SavingLocally;
            this.NumberOfTimesLocalDataSaved = 0;

            // Set version to 1 if it's zero, so that it always gets saved
            if (this.Stats.DateLastSynced == 0)
            {
                this.Stats.DateLastSynced++;
            }

            // Cache these flags for later if save fails
            this.ChallengesAreDirty = Challenges.HasChanges;
            Challenges.HasChanges = false;
            this.SettingsAreDirty = Settings.HasChanges;
            Settings.HasChanges = false;
            this.StatsAreDirty = Stats.HasChanges;
            this.Stats.HasChanges = false;

            // Cleared at the start of each save.
            this.SaveAgainIfDirty = false;

            this.stopwatch.Reset();
            this.stopwatch.Start();
        }

        public void StopSave(bool fireCompletion = true)
        {
            // Any cached dirty flag left true is ORed back onto the data. A successful local save
            // clears the cached flags, so only data that never reached local storage stays marked
            // for the next save.
            this.Challenges.HasChanges = this.Challenges.HasChanges || this.ChallengesAreDirty;
            this.Settings.HasChanges = this.Settings.HasChanges || this.SettingsAreDirty;
            this.Stats.HasChanges = this.Stats.HasChanges || this.StatsAreDirty;

            PlayerRepositoryBase.SavesInProgress--;
            this.stopwatch.Stop();

            if (onSaveCompletedCallbacks != null)
            {
                // With fireCompletion false the callbacks are kept and run at a later StopSave.
                if (fireCompletion)
                {
                    foreach (var onSaveCompletedCallback in onSaveCompletedCallbacks)
                    {
                        onSaveCompletedCallback();
                    }
                    onSaveCompletedCallbacks.Clear();
                }
            }
        }

        public void WaitForCallback()
        {
            IsWaitingOnCallback = true;
        }
        
        public void OnLocalSaveSucceeded(bool isFinished)
        {
            IsWaitingOnCallback = false;
            // Counts successful local saves, which lets OnLocalSaveFailed tell a first-pass
            // failure from a failure after the network save.
            NumberOfTimesLocalDataSaved++;
            ChallengesAreDirty = false;
            SettingsAreDirty = false;
            StatsAreDirty = false;

            // Only the first local save of a normal run moves on to the network steps; an
            // isFinished save or any later save ends the run.
            if (CurrentSaveState == SaveGameState.SavingLocally && !isFinished)
            {
                // Save the data to the network
                this.CurrentSaveState = SaveGameState.SavedLocally;
            }
            else
            {
                // We either failed to read from the network (don't run a local save again) or we had a local save after a network save
                this.CurrentSaveState = SaveGameState.Finished;
            }
        }

        public void OnLocalSaveFailed()
        {
            this.IsWaitingOnCallback = false;
            this.CurrentSaveState = SaveGameState.FailedToSaveLocally;

            // A count above zero means a local save had already succeeded, so the data reached the
            // network before this local save failed.
            if (NumberOfTimesLocalDataSaved > 0)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Failed to save locally after saving to network.");

                if (this.isCorruptedNetworkSave)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Rolling back old save id, version, and fail attempts.");
                    Stats.Id = this.corruptedId;
                    Stats.DateLastSynced = this.corruptedVersion;
                    // Setting the count back to 3 makes the next save declare the network save
                    // corrupted again and retry the overwrite.
                    Settings.NumberOfFailedNetworkReads = 3;
                }

                this.CurrentSaveState = SaveGameState.FailedToSaveLocallyAfterNetworkSave;
            }
        }

        public void OnNetworkReadSucceeded(IPlayerSettings networkSettings,IStatTracker networkStats, ChallengeData networkChallenges)
        {
            this.IsWaitingOnCallback = false;
            this.CurrentSaveState = SaveGameState.LatestNetworkDataLoaded;

            // Network data no newer than the local data is not merged.
            if (Stats.DateLastSynced >= networkStats.DateLastSynced)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Skipping network merge as we have already merged more recent settings. Local version: {0}-{1}, network version: {2}-{3}",
                    Stats.Id, Stats.DateLastSynced, networkStats.Id, networkStats.DateLastSynced);
            }
            else
            {
                PlayerSettings.Merge(networkSettings, Settings, false);
                StatTracker.Merge(networkStats, Stats, false);
                ChallengeMaker.Merge(networkChallenges, this.Challenges);

                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Merged network data. Version: {3}-{2}, XP: {0}, Challenges: {1}", Challenges.Progress.Experience, Challenges.CompletedChallengeIds.Count, Stats.DateLastSynced, Stats.Id);
            }

            // Always increase date
            Stats.DateLastSynced++;
        }

        public void OnNetworkReadFailed(bool isNetworkSaveFileCorrupted)
        {
            this.IsWaitingOnCallback = false;

            // The same threshold of 3 that LoadGame caps the count at.
            if (this.Settings.NumberOfFailedNetworkReads >= 3)
            {
                this.Settings.NumberOfFailedNetworkReads = 0;
                this.isCorruptedNetworkSave = true;
                this.corruptedId = Stats.Id;
                this.corruptedVersion = Stats.DateLastSynced;
                // The id is raised so that LoadGame's rule of a higher network id replacing local
                // data applies to this overwrite on other loads. The version is reset to 0.
                Stats.Id++;
                Stats.DateLastSynced = 0;
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Failed to read network save three times. Overwriting. Was {0}-{1}. Now {2}-{3}", this.corruptedId, this.corruptedVersion, Stats.Id, Stats.DateLastSynced);
                this.CurrentSaveState = SaveGameState.NetworkSaveCorrupted;
            }
            else
            {
                this.CurrentSaveState = SaveGameState.FailedToSaveToNetwork;
            }
        }

        public void OnNetworkSaveSucceeded()
        {
            this.IsWaitingOnCallback = false;
            NetworkDataSaved = true;
            this.CurrentSaveState = SaveGameState.SavedToNetwork;

            // The values returned by MarkAsLatest on stats and settings are kept in the pending
            // delta fields.
            pendingStatDeltas = this.Stats.MarkAsLatest();
            pendingLevelDeltas = this.Settings.MarkAsLatest();
        }

        public void OnNetworkSaveFailed()
        {
            this.IsWaitingOnCallback = false;

            // After a normal network read this takes back the version increment made in
            // OnNetworkReadSucceeded.
            if (this.CurrentSaveState == SaveGameState.LatestNetworkDataLoaded)
            {
                this.Stats.DateLastSynced--;
            }
            else
            {
                // Otherwise the id, version and failed-read count recorded when the save was
                // declared corrupted are restored.
                Stats.Id = this.corruptedId;
                Stats.DateLastSynced = this.corruptedVersion;
                Settings.NumberOfFailedNetworkReads = 3;
            }

            this.CurrentSaveState = SaveGameState.FailedToSaveToNetwork;
        }

        /// <summary>
        /// Ends the run without the second local save.
        /// </summary>
        public void SkipPostNetworkLocalSave()
        {
            this.IsWaitingOnCallback = false;
            this.CurrentSaveState = SaveGameState.Finished;
        }
    }
}
