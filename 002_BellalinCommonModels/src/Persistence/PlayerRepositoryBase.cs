/*
 * Keeps player progress in step between local storage and the network through queued load and save
 * operations, whose actual I/O a derived class performs. Load and Save create a LoadGame or
 * SaveGame, add it to a list and start its first I/O step. Update, called regularly, then reads
 * each operation's state and starts the next step. A save goes from local write to network read,
 * network write, a second local write and finish, and may restart when more changes were requested
 * meanwhile. Before each step the operation is marked with WaitForCallback, so Update skips it
 * while it is waiting.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Persistence
{
    public abstract class PlayerRepositoryBase : IPlayerRepository
    {
        /// <summary>
        /// Logs an error if another instance already exists but still replaces Instance, so
        /// Instance is the most recently constructed repository.
        /// </summary>
        public PlayerRepositoryBase(GameServiceSettings gameServiceSettings)
        {
            this.gameServiceSettings = gameServiceSettings;
            
            if (Instance != null)
            {
                Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Not expecting more than one instance of this class.");
            }
            Instance = this;
        }

        public static PlayerRepositoryBase Instance
        {
            get;
            private set;
        }

        public static int LoadsInProgress
        {
            get;
            set;
        }

        public static int SavesInProgress
        {
            get;
            set;
        }

        /// <summary>
        /// When set, a finished save that asked to run again is dropped instead of restarted.
        /// </summary>
        protected bool IsShuttingDown { get; set; }
        public virtual void Update(float elapsedTime)
        {
            // Update logic preformed by other threads
            for (int i = 0; i < this.loadsInProgress.Count; i++)
            {
                LoadGame currentLoad = this.loadsInProgress[i];

                LoadGame.LoadGameState loadState = currentLoad.CurrentLoadingState;
                // Only Finished is acted on: the load is stopped and removed. Loads in any other
                // state stay in the list and are checked again on the next Update.
                switch (loadState)
                {
                    case LoadGame.LoadGameState.Finished:        // Normal completion
                        currentLoad.StopLoad();
                        this.loadsInProgress.RemoveAt(i);
                        i--;        // The next object is in the current position
                        Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Removing pending load for player {0}. State {4}. Local loaded: {1}. Network loaded: {2}. Took {3} seconds.",
                                                        currentLoad.PlayerId, !currentLoad.FailedToLoadLocalData, !currentLoad.FailedToLoadNetworkData, currentLoad.ElapsedSeconds, currentLoad.CurrentLoadingState);
                        break;
                }
            }

            // Update logic preformed by other threads
            for (int i = 0; i < this.savesInProgress.Count; i++)
            {
                SaveGame currentSave = this.savesInProgress[i];

                // Operations marked by WaitForCallback are skipped, so an I/O step already started
                // is not issued a second time on the next Update.
                if (!currentSave.IsWaitingOnCallback)
                {
                    SaveGame.SaveGameState saveState = currentSave.CurrentSaveState;
                    switch (saveState)
                    {
                        // The network copy is read after the local save and before the upload.
                        // SaveGame is passed as the INetworkGameLoader that LoadNetworkData takes.
                        case SaveGame.SaveGameState.SavedLocally:
                            Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Reading latest from cloud before saving to cloud {0}.", currentSave.PlayerId);
                            currentSave.WaitForCallback();
                            this.LoadNetworkData(currentSave);
                            break;
                        // Reached after the network read, or when the network copy was found
                        // corrupted; either way the local copy is uploaded next.
                        case SaveGame.SaveGameState.LatestNetworkDataLoaded:       // Sync local to network, back up to date now
                        case SaveGame.SaveGameState.NetworkSaveCorrupted:       // Push our copy in because the network copy is corrupted
                            Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Saving to cloud. {0} Version: {1}",
                                currentSave.PlayerId, currentSave.Stats.DateLastSynced);
                            currentSave.WaitForCallback();
                            this.SaveDataToNetwork(currentSave);
                            break;
                        case SaveGame.SaveGameState.SavedToNetwork:     // Resave local because we changed it when we synced it up
                            // Skip this step on platforms that limit saving.
                            if (this.gameServiceSettings.TimeBetweenSaves > 0)
                            {
                                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Skipping local save following network for {0} as this platform restricts save per time.",
                                    currentSave.PlayerId);
                                currentSave.SkipPostNetworkLocalSave();
                            }
                            else
                            {
                                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Saving locally after saving to cloud {0}.", currentSave.PlayerId);
                                currentSave.WaitForCallback();
                                this.SaveDataToMachine(currentSave);
                            }
                            break;
                        case SaveGame.SaveGameState.Finished:           // Normal completion
                        case SaveGame.SaveGameState.FailedToSaveLocally:            // Cannot do anything
                        case SaveGame.SaveGameState.FailedToSaveToNetwork:           // Cannot do anything
                            // SaveAgainIfDirty is honoured only for Finished. A save that failed
                            // locally or on the network is removed even when more changes were
                            // requested.
                            if (currentSave.SaveAgainIfDirty && currentSave.CurrentSaveState == SaveGame.SaveGameState.Finished)
                            {
                                if (this.IsShuttingDown)
                                {
                                    currentSave.StopSave(true);
                                    this.savesInProgress.RemoveAt(i);
                                    i--;        // The next object is in the current position
                                    Trace.Log(TraceLevel.Warning, TraceComponent.Persistence, "Save finished, need to restart, but cannot for player {0}. State: {4}. Local saved: {1}. Network saved: {2}. Took {3} seconds.",
                                                    currentSave.PlayerId, currentSave.NumberOfTimesLocalDataSaved, currentSave.NetworkDataSaved, currentSave.ElapsedSeconds, currentSave.CurrentSaveState);
                                }
                                else
                                {
                                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Save finished, but need to restart for player {0}. State: {4}. Local saved: {1}. Network saved: {2}. Took {3} seconds.",
                                                    currentSave.PlayerId, currentSave.NumberOfTimesLocalDataSaved, currentSave.NetworkDataSaved, currentSave.ElapsedSeconds, currentSave.CurrentSaveState);

                                        // Restart from the beginning
                                        currentSave.StopSave(false);
                                        // The SaveGame stays in the list and re-enters the
                                        // pipeline at the local write, the same first step Save
                                        // uses.
                                        currentSave.StartSave();
                                        currentSave.WaitForCallback();
                                        this.SaveDataToMachine(currentSave);
                                }
                            }
                            else
                            {
                                currentSave.StopSave(true);
                                this.savesInProgress.RemoveAt(i);
                                i--;        // The next object is in the current position
                                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Removing pending save for player {0}. State: {4}. Local saved: {1}. Network saved: {2}. Took {3} seconds.",
                                                currentSave.PlayerId, currentSave.NumberOfTimesLocalDataSaved, currentSave.NetworkDataSaved, currentSave.ElapsedSeconds, currentSave.CurrentSaveState);
                            }
                            break;
                        // A failed read of the network copy ends the save without uploading
                        // anything.
                        case SaveGame.SaveGameState.FailedToLoadNetworkData:         // Cannot do anything
                            currentSave.StopSave(true);
                            this.savesInProgress.RemoveAt(i);
                            i--;        // The next object is in the current position
                            Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Removing pending save for player {0}. State: {4}. Local saved: {1}. Network saved: {2}. Took {3} seconds.",
                                            currentSave.PlayerId, currentSave.NumberOfTimesLocalDataSaved, currentSave.NetworkDataSaved, currentSave.ElapsedSeconds, currentSave.CurrentSaveState);
                            break;
                        case SaveGame.SaveGameState.FailedToSaveLocallyAfterNetworkSave:       // Delete local copy
                            currentSave.StopSave(true);
                            this.savesInProgress.RemoveAt(i);
                            i--;        // The next object is in the current position
                            Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Removing pending save for player {0}. State: {4}. Local saved: {1}. Network saved: {2}. Took {3} seconds.",
                                            currentSave.PlayerId, currentSave.NumberOfTimesLocalDataSaved, currentSave.NetworkDataSaved, currentSave.ElapsedSeconds, currentSave.CurrentSaveState);
                            // The local file is deleted while the profile's failed network read
                            // count is 0, 1 or 2; from 3 on it is kept.
                            if (currentSave.Profile.PlayerSettings.NumberOfFailedNetworkReads < 3)      // Try this several times before abandoning delete next load will be from network only
                            {
                                Trace.Log(TraceLevel.Warning, TraceComponent.Persistence, "Deleting local save file for player {0} because network save succeeded and local file is likely corrupted.",
                                                currentSave.PlayerId);
                                this.DeleteLocalData(currentSave.Profile, currentSave.PlayerId);
                            }
                            else
                            {
                                Trace.Log(TraceLevel.Warning, TraceComponent.Persistence, "Skipping delete of local save file for player {0} because network save succeeded but local save failed.",
                                                currentSave.PlayerId);
                            }
                            break;
                    } 
                }
            }
        }

        /// <summary>
        /// I/O steps supplied by the derived class. Load, Save, Delete and Update call them, and
        /// Update learns how each step went by reading the operation's state.
        /// </summary>
        protected abstract void LoadLocalData(LoadGame loadGame);
        protected abstract void LoadNetworkData(INetworkGameLoader loadGame);
        protected abstract void SaveDataToNetwork(SaveGame saveGame);
        protected abstract void SaveDataToMachine(SaveGame saveGame);
        protected abstract bool DeleteLocalData(IPlayerProfile profile, PlayerId playerId);
        protected abstract bool DeleteNetworkData(IPlayerProfile profile, PlayerId playerId);

        /// <summary>
        /// Ignores the call when a load for the same PlayerId is already queued. Otherwise the
        /// local and network reads start together, and Update removes the load once it reports
        /// Finished.
        /// </summary>
        public void Load(IPlayerProfile profile, PlayerId playerId)
        {
            foreach(LoadGame load in this.loadsInProgress)
            {
                if (load.PlayerId == playerId)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Skipping redundant load for {0}.", playerId);
                    return;
                }
            }

            // The LoadGame is built from the profile; playerId serves only the duplicate check and
            // the log.
            LoadGame loadGame = new LoadGame(profile);
            this.loadsInProgress.Add(loadGame);

            Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Reading locally and from cloud {0}.", playerId);
            loadGame.StartLoad();
            this.LoadLocalData(loadGame);
            this.LoadNetworkData(loadGame);
        }

        /// <summary>
        /// Outcomes, in order: join a save already running for the player; return at once when
        /// nothing changed, or when a save was too recent and this one is not forced; otherwise
        /// queue a new save and start its local write. Update drives every later step.
        /// </summary>
        public void Save(IPlayerProfile profile, PlayerId playerId, Action onSaveCompleted, bool forceSave)
        {
            foreach(SaveGame save in this.savesInProgress)
            {
                if (save.PlayerId == playerId)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Skipping redundant save for {0}.", playerId);
                    save.AddCompletedCallback(onSaveCompleted);

                    // If we are going to ask for the save to occur, make sure that happens for logout so we don't throw progress away
                    save.SaveAgainIfDirty = save.SaveAgainIfDirty || (forceSave && (profile.Stats.HasChanges || profile.Challenges.HasChanges || profile.PlayerSettings.HasChanges));
                    return;
                }
            }

            if (!profile.Stats.HasChanges && !profile.Challenges.HasChanges && !profile.PlayerSettings.HasChanges)       // Nothing has changed story wise so just skip this save
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Skipping save for {0} as nothing has changed.", playerId);
                // Skipped saves call the callback synchronously before returning.
                if (onSaveCompleted != null)
                {
                    onSaveCompleted();
                }
                return;
            }

            // TimeSinceLastSave is set to TimeBetweenSaves when a save starts, so a
            // TimeBetweenSaves of 0 never blocks here; forceSave bypasses the check.
            if (profile.Stats.TimeSinceLastSave > 0 && !forceSave)       // We can only save less than X minutes (default 1 day)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Skipping save for {0} as we recently saved the data.",
                    playerId);
                if (onSaveCompleted != null)
                {
                    onSaveCompleted();
                }
                return;
            }
            // The cooldown starts before the save runs, so a second unforced Save within that time
            // is skipped even if this one later fails.
            profile.Stats.TimeSinceLastSave = this.gameServiceSettings.TimeBetweenSaves;

            SaveGame saveGame = new SaveGame(profile);      // Store this so if someone wants to schedule another save after the load of the data is done, the profile is correct this whole time
            saveGame.AddCompletedCallback(onSaveCompleted);
            this.savesInProgress.Add(saveGame);

            Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Saving locally before pushing to cloud. {0} Version: {1}",
                playerId, saveGame.Stats.DateLastSynced);

            // Only the first local write starts here.
            saveGame.StartSave();
            this.SaveDataToMachine(saveGame);
        }

        public void Delete(IPlayerProfile profile, PlayerId playerId)
        {
            // The && short-circuits: local data is deleted only after the network delete returns
            // true, and the profile is reset and saved only when both deletes succeed.
            if (this.DeleteNetworkData(profile, playerId) && this.DeleteLocalData(profile, playerId))
            {
                profile.PlayerSettings.Reset();
                profile.Stats.ResetAll();
                profile.Challenges.Reset();

                // With an Id of 4, the fresh save carries 14. The save is forced so that the time
                // throttle in Save does not skip it.
                profile.Stats.Id += 10;     // Bump the version higher than the file we deleted
                this.Save(profile, playerId, null, true);
            }
        }

        /// <summary>
        /// Counts by enumerating the items; null gives 0.
        /// </summary>
        private int CountChallenges(System.Collections.IEnumerable challenges)
        {
            int count = 0;

            if (challenges == null)
            {
                return count;
            }

            foreach (object item in challenges)
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// Counts the persisted stats for which TryGet succeeds; the two values read are discarded.
        /// </summary>
        private int CountStats(IStatTracker stats)
        {
            int count = 0;
            for (int i = 0; i < StatTracker.PersistedStats.Length; i++)
            {
                int v1;
                int v2;
                if (stats.TryGet(StatTracker.PersistedStats[i], out v1, out v2))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Queued operations, changed only by Load, Save and Update. An entry leaves the list only
        /// in Update, once its operation ends.
        /// </summary>
        private readonly List<LoadGame> loadsInProgress = new List<LoadGame>();
        private readonly List<SaveGame> savesInProgress = new List<SaveGame>();
        private readonly GameServiceSettings gameServiceSettings;
    }
}
