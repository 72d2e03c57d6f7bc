using System;
using System.IO;
using System.Linq;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Tumblestone.PlatformSpecific.Persistence;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Profiles saved and loaded, the entitlements, replays and reports. The entitlement cache and
    /// the current entitlement are static, so these tests do not run beside others.
    /// </summary>
    [Collection("Persistence")]
    public class PersistenceTests : IDisposable
    {
        /// <summary>
        /// Advanced before each use, so the first player made in a test run has id 7001; being
        /// static, no two tests in the run share an id or a save file.
        /// </summary>
        private static ulong nextNetworkId = 7000;
        private readonly string dataFolder;

        public PersistenceTests()
        {
            // xUnit builds a new instance for each test, so every test gets its own data folder
            // and never sees another test's save files.
            this.dataFolder = Path.Combine(Path.GetTempPath(), "tumblestone-p7-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.dataFolder);
        }

        public void Dispose()
        {
            // Recursive, so the save, report and Documents files go with the folder.
            Directory.Delete(this.dataFolder, true);
            // CurrentEntitlement is static, so a test that changed it must not leave it changed
            // for the tests that follow.
            EntitlementManager.CurrentEntitlement = Entitlement.FullEntitlement;
        }

        /// <summary>A stat earned is there when the program loads the profile again.</summary>
        [Fact]
        public void StatEarnedIsThereAfterRestart()
        {
            var playerId = NewLocalPlayer();
            var profile = LoadProfile(playerId);
            profile.Stats.Increment(StatType.TotalRoundVictoriesFreeplay);
            profile.Stats.Increment(StatType.TotalRoundVictoriesFreeplay);
            // The file check below comes after the shared repository's Update; the saved stat must
            // be on disk by then.
            profile.AttemptToSaveGame(null, true);
            PlayerRepositoryBase.Instance.Update(0f);

            // A new repository and profile over the same folder, as at a program start: only the
            // file carries the two increments across, so 2 is expected.
            var restarted = LoadProfile(playerId);

            Assert.True(File.Exists(Path.Combine(this.dataFolder, playerId.NetworkId + ".sav")));
            Assert.Equal(2, restarted.Stats.Get(StatType.TotalRoundVictoriesFreeplay));
        }

        /// <summary>With the viral edition on record the title hands over to its upsell, and asking the store to upgrade unlocks nothing.</summary>
        [Fact]
        public void LockedEditionShowsItsUpsellAndStaysLocked()
        {
            // HOME is pointed into this test's folder, with a Documents folder in it, for the
            // whole run of the player; finally puts the earlier value back, also when it was null.
            var previousHome = Environment.GetEnvironmentVariable("HOME");
            Directory.CreateDirectory(Path.Combine(this.dataFolder, "Documents"));
            Environment.SetEnvironmentVariable("HOME", this.dataFolder);
            // Cleared before the viral edition is set, so a cached answer from an earlier test
            // cannot be given in its place.
            ClearEntitlementCache();
            EntitlementManager.CurrentEntitlement = Entitlement.ViralEntitlement;
            try
            {
                using (var player = new UnityPlayer.Player())
                {
                    player.Enter("wait 1");
                    var upsell = Assert.IsType<TrialExpired>(player.Start.Game.CurrentState);
                    Assert.Equal(TrialExpired.UpsellReason.ViralPackStarted, upsell.Reason);

                    player.Enter("a");
                    player.Enter("wait 1");
                    // Same instance, not only the same type: the upsell must not have been left
                    // and built again after the upgrade request.
                    Assert.Same(upsell, player.Start.Game.CurrentState);
                    Assert.Equal(FeatureAvailability.Locked, player.Start.Game.ProfileManager.PrimaryProfile.Entitlement.CanPlayStory);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", previousHome);
                EntitlementManager.CurrentEntitlement = Entitlement.FullEntitlement;
                // Cleared again after the reset, so the viral answer cached during this run does
                // not reach later tests.
                ClearEntitlementCache();
            }
        }

        /// <summary>The latest game, as the screens showed it, is kept as a replay.</summary>
        [Fact]
        public void FinishedMatchIsKeptAsReplay()
        {
            // Capacity 3 and four frames added; the snapshot asserted below holds only "match" and
            // "clear".
            var buffer = new ReplayBuffer(3);
            var repository = new RecordingRepository(buffer);
            foreach (string frame in new[] { "serve", "match", "clear", "win" })
            {
                buffer.AddFrame(frame);
            }

            Replay replay = repository.TakeSnapshot(ReplayId.LatestGame);

            Assert.Same(replay, repository.Replays.Single());
            // The explicit cast throws InvalidCastException if Frames is of another type.
            Assert.Equal(new object[] { "match", "clear" }, (System.Collections.Generic.List<object>)replay.Frames);
        }

        /// <summary>The run's analytic events and a crash report are written in the data folder.</summary>
        [Fact]
        public void ReportsAreWrittenInTheDataFolder()
        {
            // 101 fills the {0} placeholder, so the text looked for is "Level-101-Started",
            // between '>' and '<'.
            Analytics.AddEvent("Level-{0}-Started", 101);
            new LocalAnalyticEventRepository(this.dataFolder).SaveReports(Analytics.Events);
            new LocalCrashRepository(this.dataFolder).SaveReport(new CrashReport { Message = "boom", Device = new DeviceReport { Model = "host" } });

            Assert.Contains(">Level-101-Started<", File.ReadAllText(Path.Combine(this.dataFolder, LocalAnalyticEventRepository.FileName)));
            string crashes = File.ReadAllText(Path.Combine(this.dataFolder, LocalCrashRepository.FileName));
            Assert.Contains(">boom<", crashes);
            Assert.Contains(">host<", crashes);
        }

        [Fact]
        public void SaveIsReadBackEqual()
        {
            var playerId = NewLocalPlayer();
            // A NullPlayerRepository, so the round trip below goes through the bytes alone and no
            // file is involved.
            var profile = new NetworkProfile(playerId, "P", new NullPlayerRepository(), new Settings(), PlatformServicesType.DrmFreeInstall, new UnpaidStore());
            profile.PlayerSettings.SoundVolume = 3;
            profile.PlayerSettings.MusicVolume = 9;
            profile.PlayerSettings.MarkLevelAsStarted(101);
            profile.PlayerSettings.MarkLevelAsAttempted(101, 40);
            profile.PlayerSettings.MarkLevelAsCompleted(101, 50);
            profile.Stats.Set(StatType.TotalRoundVictoriesFreeplay, 12);

            IPlayerSettings settings;
            IStatTracker stats;
            ChallengeData challenges;
            byte[] save = PlayerRepositorySharedUtilities.CreateSaveBinary(playerId, profile.PlayerSettings, profile.Stats, profile.Challenges);
            PlayerRepositorySharedUtilities.LoadFromSaveBinary(save, profile, playerId, out settings, out stats, out challenges);

            Assert.Equal(3, settings.SoundVolume);
            Assert.Equal(9, settings.MusicVolume);
            // Started, attempted and completed once gives type 3, as in
            // LevelProgressFollowsTheLevelTypeRules.
            Assert.Equal(3, settings.GetLevelStatus(101).Type);
            Assert.Equal(12, stats.Get(StatType.TotalRoundVictoriesFreeplay));
        }

        [Fact]
        public void DamagedSaveIsRefused()
        {
            var playerId = NewLocalPlayer();
            var profile = LoadProfile(playerId);
            profile.Stats.Set(StatType.TotalRoundVictoriesFreeplay, 5);
            byte[] save = PlayerRepositorySharedUtilities.CreateSaveBinary(playerId, profile.PlayerSettings, profile.Stats, profile.Challenges);
            // Only the first half is written, e.g. 100 bytes of a 200-byte save; the same cut
            // bytes are fed to the loader below.
            File.WriteAllBytes(Path.Combine(this.dataFolder, playerId.NetworkId + ".sav"), save.Take(save.Length / 2).ToArray());

            IPlayerSettings settings;
            IStatTracker stats;
            ChallengeData challenges;
            Assert.ThrowsAny<Exception>(() => PlayerRepositorySharedUtilities.LoadFromSaveBinary(save.Take(save.Length / 2).ToArray(), profile, playerId, out settings, out stats, out challenges));
            // The half file must not be taken as a save: the stat loads as 0, not the 5 that was
            // set.
            Assert.Equal(0, LoadProfile(playerId).Stats.Get(StatType.TotalRoundVictoriesFreeplay));
        }

        [Fact]
        public void LevelProgressFollowsTheLevelTypeRules()
        {
            var settings = new PlayerSettings();
            // Attempted before started leaves the status at type 0; an attempt only counts once
            // the level is started.
            settings.MarkLevelAsAttempted(101, 10);
            Assert.Equal(0, settings.GetLevelStatus(101).Type);

            settings.MarkLevelAsStarted(101);
            settings.MarkLevelAsAttempted(101, 10);
            settings.MarkLevelAsAttempted(101, 10);
            Assert.Equal(2, settings.GetLevelStatus(101).NumberOfAttempts());
            Assert.False(settings.GetLevelStatus(101).IsCleared());

            // 101 is completed once and 102 twice, giving types 3 and 1000000.
            settings.MarkLevelAsCompleted(101, 20);
            settings.MarkLevelAsStarted(102);
            settings.MarkLevelAsCompleted(102, 20);
            settings.MarkLevelAsStarted(102);
            settings.MarkLevelAsCompleted(102, 20);
            Assert.Equal(3, settings.GetLevelStatus(101).Type);
            Assert.Equal(1000000, settings.GetLevelStatus(102).Type);
            Assert.True(settings.GetLevelStatus(102).IsCleared());
        }

        [Fact]
        public void MergeKeepsTheNewerCopyAndEveryUnlock()
        {
            var older = new PlayerSettings();
            var newer = new PlayerSettings();
            older.UnlockableSettings.UnlockedModifiersForPersistance = (uint)ConfigurationModifier.RowShift;
            newer.ShouldVibrate = false;

            // The result lands in the second argument: newer's vibrate setting replaces older's,
            // and older's unlocked modifier stays.
            PlayerSettings.Merge(newer, older, false);

            Assert.False(older.ShouldVibrate);
            Assert.True(older.UnlockableSettings.IsModifierUnlocked(ConfigurationModifier.RowShift));
        }

        [Fact]
        public void UnlocksFollowTheSchedule()
        {
            var settings = new PlayerSettings();
            var unlockables = settings.UnlockableSettings;

            // Level 128 is not enough for ShotBlockers; after 129, 429 and 1209 it is unlocked.
            unlockables.UnlockSettingsForLevelCompletion(128);
            Assert.False(unlockables.IsModifierUnlocked(ConfigurationModifier.ShotBlockers));

            unlockables.UnlockSettingsForLevelCompletion(129);
            unlockables.UnlockSettingsForLevelCompletion(429);
            unlockables.UnlockSettingsForLevelCompletion(1209);
            // These static queues and the preload flag are cleared so later tests start with no
            // pending popups; the unlock checks below do not depend on them.
            ModifierUnlockedMenu.PendingUnlockedModifiers.Clear();
            AvatarUnlockedMenu.PendingUnlockedAvatars.Clear();
            MaxModifiersUnlockedMenu.PendingPopups.Clear();
            Game.PreloadUnlockPending = false;
            Assert.True(unlockables.IsModifierUnlocked(ConfigurationModifier.ShotBlockers));
            Assert.False(unlockables.IsModifierUnlocked(ConfigurationModifier.Wildcards));
            Assert.True(unlockables.IsAvatarUnlocked(AvatarType.QueenBee));
            Assert.False(unlockables.IsAvatarUnlocked(AvatarType.TheKing));
            Assert.True(unlockables.IsAvatarUnlocked(AvatarType.GrayBlob));
            Assert.Equal(UnlockableSettings.MaxConcurrentModifiersPossible, unlockables.MaxNumberOfConcurrentModifiers);
            Assert.Equal(7, UnlockableSettings.WorldIdToUnlockModifier(ConfigurationModifier.RowShift));
        }

        [Fact]
        public void EntitlementsAnswerByEdition()
        {
            var editions = new[]
            {
                Entitlement.FullEntitlement, Entitlement.SinglePlayerOnlyEntitlement, Entitlement.ViralEntitlement, Entitlement.StarterEntitlement,
                Entitlement.XboxOneStarterEntitlement, Entitlement.PartyModeEntitlement, Entitlement.DRMFreeEntitlement
            };
            // No edition may give Steam keys.
            Assert.All(editions, edition => Assert.Equal(FeatureAvailability.Locked, edition.CanGiveSteamKeys));

            Assert.Equal(FeatureAvailability.Locked, Entitlement.ViralEntitlement.CanPlayStory);
            Assert.Equal(FeatureAvailability.Locked, Entitlement.ViralEntitlement.CanHostMultiplayer);
            Assert.Equal(FeatureAvailability.TrialOnly, Entitlement.StarterEntitlement.CanPlayStory);
            Assert.Equal(FeatureAvailability.Locked, Entitlement.DRMFreeEntitlement.CanViewLeaderboards);

            var manager = new UnpaidStore();
            Assert.Same(Entitlement.ViralEntitlement, manager.GetEntitlementFor(NewLocalPlayer()));
            try
            {
                manager.SetPartyMode(true);
                Assert.Same(Entitlement.PartyModeEntitlement, manager.GetEntitlementFor(NewLocalPlayer()));
            }
            finally
            {
                // Party mode is turned off again in finally, also when the assertion above fails.
                manager.SetPartyMode(false);
            }
        }

        private static PlayerId NewLocalPlayer()
        {
            // Parallel runs are off for this collection, so only one test at a time advances the
            // static counter.
            return new PlayerId(PlayerType.Local, ++nextNetworkId, 0);
        }

        /// <summary>A start of the program: a new repository over the data folder loads the profile.</summary>
        private NetworkProfile LoadProfile(PlayerId playerId)
        {
            var settings = new Settings();
            var repository = new DRMFreePlayerRepository(this.dataFolder, settings.GameServiceSettings);
            var profile = new NetworkProfile(playerId, "Player", repository, settings, PlatformServicesType.DrmFreeInstall, new UnpaidStore());
            // Update runs after the profile is built and before it is returned; callers read stats
            // at once.
            repository.Update(0f);
            return profile;
        }

        private static void ClearEntitlementCache()
        {
            // Reached by reflection on a non-public static field; if the field is renamed,
            // GetField returns null and the next line throws NullReferenceException.
            var cache = typeof(EntitlementManager).GetField("EntitlementCache", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            ((System.Collections.IDictionary)cache.GetValue(null)).Clear();
        }

        /// <summary>A store that has the starter edition on record and answers every upgrade unpaid.</summary>
        private sealed class UnpaidStore : EntitlementManager
        {
            public UnpaidStore()
            {
                this.SetProfileManager(new PlayerProfileManager());
            }

            public override EntitlementRequest AttemptToUpgrade(PlayerId playerId)
            {
                // Every upgrade request finishes at once with nothing else set, so nothing is
                // unlocked.
                return new EntitlementRequest { IsFinished = true };
            }

            protected override Entitlement GetPlayersEntitlement(PlayerId playerId)
            {
                return Entitlement.StarterEntitlement;
            }
        }
    }

    /// <summary>
    /// Tests in this collection never run beside tests of other collections, since they share
    /// static entitlement state.
    /// </summary>
    [CollectionDefinition("Persistence", DisableParallelization = true)]
    public class PersistenceCollection
    {
    }
}
