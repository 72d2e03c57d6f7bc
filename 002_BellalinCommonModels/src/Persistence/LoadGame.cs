/*
 * Loads one player profile from a local read and a network read whose callbacks may arrive in
 * either order. Both are merged into the profile's own settings, stats and challenge objects.
 * Stats.Id acts as a save id and Stats.DateLastSynced as a version. A higher network id replaces
 * local data by resetting and then merging, while otherwise data is merged only when its version
 * is newer. Network data that arrives first is parked until the local read succeeds or fails.
 * MarkLoadAsFinished applies blank-save and daily multiplayer rules and sets the state to
 * Finished.
 */
using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Persistence
{
    public class LoadGame : INetworkGameLoader
    {
        public enum LoadGameState
        {
            Pending,
            InProgress,
            Finished,
        }

        private bool hasMergedLocalData;
        private bool hasMergedNetworkData;
        private System.Diagnostics.Stopwatch stopwatch;
        /// <summary>
        /// Network result held while the local read is still outstanding; it is cleared once it has
        /// been handled.
        /// </summary>
        private Utilities.Tuple<IPlayerSettings, IStatTracker, ChallengeData> pendingNetworkData;
        /// <summary>
        /// Once set by a legacy local save, every id and version shortcut is bypassed, so network
        /// data is always merged.
        /// </summary>
        private bool localDataIsLegacySave;

        public LoadGame(IPlayerProfile profile)
        {
            this.Profile = profile;
            this.CurrentLoadingState = LoadGameState.Pending;
            this.PlayerSettings = profile.PlayerSettings;
            this.Stats = profile.Stats;
            this.Challenges = profile.Challenges;
            this.stopwatch = new System.Diagnostics.Stopwatch();
        }

        public LoadGameState CurrentLoadingState { get; private set; }
        public IPlayerProfile Profile { get; private set; }
        public PlayerId PlayerId { get { return Profile.PlayerId; } }
        /// <summary>
        /// Play is allowed once local data is merged, even if the network read has not returned
        /// yet.
        /// </summary>
        public bool CanPlay { get { return this.hasMergedLocalData; } }
        public bool IsLoaded { get { return this.hasMergedLocalData && this.hasMergedNetworkData; } }
        public bool FailedToLoadLocalData { get; private set; }
        public bool FailedToLoadNetworkData { get; private set; }
        public IPlayerSettings PlayerSettings { get; private set; }
        public IStatTracker Stats { get; private set; }
        public IChallengeMaker Challenges { get; private set; }
        public float ElapsedSeconds { get { return (float)this.stopwatch.Elapsed.TotalSeconds; } }

        public void StartLoad()
        {
            // Adjusts a shared static counter, so every StartLoad must be paired with one
            // StopLoad.
            PlayerRepositoryBase.LoadsInProgress++;
            this.CurrentLoadingState = LoadGameState.InProgress;
            this.stopwatch.Reset();
            this.stopwatch.Start();
        }

        public void StopLoad()
        {
            PlayerRepositoryBase.LoadsInProgress--;
            this.stopwatch.Stop();
        }

        public void OnLocalReadSucceeded(IPlayerSettings localSettings, IStatTracker localStats, ChallengeData localChallenges)
        {
            // Skips local data that is no newer than what the profile already holds; for example,
            // a profile at version 5 with a local file at version 4 is left as is. A legacy save
            // is always merged.
            if (Stats.DateLastSynced >= localStats.DateLastSynced && !localSettings.IsLegacySave)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Skipping local merge as we have already merged more recent settings. Local version: {0}-{1}, second local version: {2}-{3}",
                    Stats.Id, Stats.DateLastSynced, localStats.Id, localStats.DateLastSynced);
            }
            else
            {
                if (localSettings.IsLegacySave)
                {
                    this.localDataIsLegacySave = true;
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Merging legacy save file");
                }

                // Local merges pass setToLatest true, while every network merge below passes
                // false.
                Bellalin.Common.Models.Persistence.PlayerSettings.Merge(localSettings, this.PlayerSettings, setToLatest: true);
                StatTracker.Merge(localStats, this.Stats, setToLatest:true);
                ChallengeMaker.Merge(localChallenges, this.Challenges);

                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Merged local data. Version: {3}-{2}, XP: {0}, Challenges: {1}", Challenges.Progress.Experience, Challenges.CompletedChallengeIds.Count, Stats.DateLastSynced, Stats.Id);
            }
            // Set even when the merge was skipped, because the local side is finished either way.
            this.hasMergedLocalData = true;

            // Network data parked earlier is resolved here with the same id and version rules as
            // OnNetworkReadSucceeded.
            if (this.pendingNetworkData != null)
            {
                var settings = pendingNetworkData.One;
                var stats = pendingNetworkData.Two;
                var challenges = pendingNetworkData.Three;
                
                // Marked before the branches, so the skip branch also counts the network side as
                // done.
                this.hasMergedNetworkData = true;
                if (Stats.Id < stats.Id && !this.localDataIsLegacySave)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Network data supercedes local data. Network is {0}-{1}. Local is {2}-{3}.", stats.Id, stats.DateLastSynced, this.Stats.Id, this.Stats.DateLastSynced);
                    this.PlayerSettings.Reset();
                    this.Stats.ResetAll();
                    this.Challenges.Reset();

                    Bellalin.Common.Models.Persistence.PlayerSettings.Merge(settings, this.PlayerSettings, setToLatest: false);
                    StatTracker.Merge(stats, Stats, setToLatest: false);
                    ChallengeMaker.Merge(challenges, this.Challenges);
                    this.hasMergedNetworkData = true;
                    MarkLoadAsFinished();
                    
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Reset to network data. XP: {0}, Challenges: {1}", Challenges.Progress.Experience, Challenges.CompletedChallengeIds.Count);
                }
                else if (Stats.DateLastSynced >= stats.DateLastSynced && !this.localDataIsLegacySave)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Skipping local merge as we have already merged more recent settings. Local version: {0}-{1}, network version: {2}-{3}", 
                        Stats.Id, Stats.DateLastSynced, stats.Id, stats.DateLastSynced);
                }
                else
                {
                    Bellalin.Common.Models.Persistence.PlayerSettings.Merge(settings, this.PlayerSettings, setToLatest: false);
                    StatTracker.Merge(stats, Stats, setToLatest: false);
                    ChallengeMaker.Merge(challenges, this.Challenges);
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Merged network data. Version: {3}-{2}, XP: {0}, Challenges: {1}", Challenges.Progress.Experience, Challenges.CompletedChallengeIds.Count, Stats.DateLastSynced, Stats.Id);
                }

                this.pendingNetworkData = null;
                // Ends the load after parked network data has been handled on any branch.
                MarkLoadAsFinished();
            }
        }

        public void OnLocalReadFailed()
        {
            this.FailedToLoadLocalData = true;
            // Network data parked while waiting for the local read is merged now, which ends the
            // load. Otherwise the load ends here only if the network side is already done; if not,
            // the network callback finishes it.
            if (this.pendingNetworkData != null)
            {
                // By this point the local side counts as failed, so OnNetworkReadSucceeded merges
                // at once instead of parking the data again.
                OnNetworkReadSucceeded(pendingNetworkData.One, pendingNetworkData.Two, pendingNetworkData.Three);
                this.pendingNetworkData = null;
            }
            else if (this.FailedToLoadNetworkData)
            {
                MarkLoadAsFinished();
            }
        }

        public void OnNetworkReadSucceeded(IPlayerSettings networkSettings, IStatTracker networkStats, ChallengeData networkChallenges)
        {
            // The id decides first. For example, local id 2 against network id 3 takes this
            // branch, while equal ids fall through to the version comparison.
            if (Stats.Id < networkStats.Id && !this.localDataIsLegacySave)
            {
                // Network file supercedes local file, so don't merge the local file
                if (!this.hasMergedLocalData && !this.FailedToLoadLocalData)
                {
                    this.pendingNetworkData = new Utilities.Tuple<IPlayerSettings, IStatTracker, ChallengeData>(networkSettings, networkStats, networkChallenges);
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Network data is available before local. Waiting to merge network data.");
                    return;
                }

                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Network data supercedes local data. Network is {0}-{1}. Local is {2}-{3}.", networkStats.Id, networkStats.DateLastSynced, this.Stats.Id, this.Stats.DateLastSynced);
                // Local state is discarded so that the network save replaces it instead of being
                // combined with it.
                this.PlayerSettings.Reset();
                this.Stats.ResetAll();
                this.Challenges.Reset();

                Bellalin.Common.Models.Persistence.PlayerSettings.Merge(networkSettings, this.PlayerSettings, setToLatest: false);
                StatTracker.Merge(networkStats, Stats, setToLatest: false);
                ChallengeMaker.Merge(networkChallenges, this.Challenges);
                this.hasMergedNetworkData = true;
                MarkLoadAsFinished();
                
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Reset to network data. XP: {0}, Challenges: {1}", Challenges.Progress.Experience, Challenges.CompletedChallengeIds);
            }
            else if (Stats.DateLastSynced >= networkStats.DateLastSynced && !this.localDataIsLegacySave)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Skipping network merge as we have already merged more recent settings. Local version: {0}-{1}, network version: {2}-{3}", 
                    Stats.Id, Stats.DateLastSynced, networkStats.Id, networkStats.DateLastSynced);
                this.hasMergedNetworkData = true;
                MarkLoadAsFinished();
            }
            else
            {
                // Waits for the local read so the later local merge cannot overwrite these values.
                if (!this.hasMergedLocalData && !this.FailedToLoadLocalData)
                {
                    this.pendingNetworkData = new Utilities.Tuple<IPlayerSettings, IStatTracker, ChallengeData>(networkSettings, networkStats, networkChallenges);
                    Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Network data is available before local. Waiting to merge network data.");
                    return;
                }

                Bellalin.Common.Models.Persistence.PlayerSettings.Merge(networkSettings, this.PlayerSettings, setToLatest: false);
                StatTracker.Merge(networkStats, Stats, setToLatest: false);
                ChallengeMaker.Merge(networkChallenges, this.Challenges);
                this.hasMergedNetworkData = true;
                MarkLoadAsFinished();
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Merged network data. XP: {0}, Challenges: {1}", Challenges.Progress.Experience, Challenges.CompletedChallengeIds);
            }
        }

        public void OnNetworkReadFailed(bool isNetworkSaveFileCorrupted)
        {
            this.FailedToLoadNetworkData = true;
            // Finishes now only when the local side has already ended; otherwise the local
            // callbacks decide when the load is finished.
            if (this.FailedToLoadLocalData || this.hasMergedLocalData)
            {
                MarkLoadAsFinished();
            }

            if (isNetworkSaveFileCorrupted)
            {
                // The failed-read count is capped at 3, which is the value SaveGame treats as the
                // point to overwrite the network save.
                this.PlayerSettings.NumberOfFailedNetworkReads = Math.Min(3, this.PlayerSettings.NumberOfFailedNetworkReads + 1);
            }
        }

        private void MarkLoadAsFinished()
        {
            // A version of 0 means no saved data was merged from either source, so the active
            // challenges are built from scratch.
            if (Stats.DateLastSynced == 0)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Persistence, "Calculating active challenges for blank save");
                this.Challenges.RecalculateActiveChallenges();
            }
            
            // Update multiplayer runs for non-deluxe users
            if (Profile.Entitlement.CanHostMultiplayer == default(FeatureAvailability))
            {
                // On the first finished load of a new day, with today later than DateLastPlayed,
                // the remaining multiplayer games are reset to 5.
                int today = Constants.TodayLocaleSpecific();
                if (today > PlayerSettings.DateLastPlayed)
                {
                    PlayerSettings.DateLastPlayed = today;
                    PlayerSettings.MultiplayerGamesRemaining = 5;
                }
            }
            this.CurrentLoadingState = LoadGameState.Finished;
        }
    }
}
