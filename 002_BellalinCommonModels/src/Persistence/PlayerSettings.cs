/*
 * Holds one player's saved preferences and per-level progress, and reconciles two copies of them.
 * Each property setter stores a value only when it differs and sets HasChanges, and many setters
 * also stamp a companion version from Constants.Now(). The static Merge uses those versions so
 * that the newer value of each field wins, while one-way flags and unlocks are combined by OR or
 * Max. The Mark methods record level starts, skips, cutscenes, clears and failures in Levels, and
 * they share currentActiveLevel so that a failed attempt counts only after the same level was
 * started, skipped or seen. MarkAsLatest and RestoreDeltas take out and put back the per-level
 * deltas that Merge adds onto the other copy's totals.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tracing;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Common.Models.Persistence
{
    public class PlayerSettings : IPlayerSettings
    {
        /// <summary>
        /// Id of the level last passed to MarkLevelAsStarted, MarkLevelAsSkipped or
        /// MarkLevelAsSeen, or -1 after construction, Reset or MarkLevelAsCompleted.
        /// MarkLevelAsAttempted ignores any id that does not match it, and MarkLevelAsCompleted
        /// sends analytics only when it matches. No property exposes it.
        /// </summary>
        private int currentActiveLevel;
        private int? characterIndex;
        private int currentHandicap;
        /// <summary>
        /// The setter compares arrays by reference, so assigning a new array with the same contents
        /// still counts as a change and stamps a new version.
        /// </summary>
        private PlayerType[] defaultPlayerTypes;
        private int? currentSelectedWorld;
        private int? currentSelectedLevelId;

        /// <summary>
        /// Null after Reset until set. Each mode has its own version, so Merge takes the newer copy
        /// per mode, and it replaces the whole object rather than merging field by field.
        /// </summary>
        private LimitSettings tugOfWarSettings;
        private LimitSettings puzzleRaceSettings;
        private LimitSettings eliminationSettings;
        private LimitSettings freeplaySettings;
        private LimitSettings infinipuzzleSettings;
        private LimitSettings practicePuzzleSettings;

        /// <summary>
        /// One-way flags with no version. Merge combines them with OR, so once true in either copy
        /// they stay true until Reset.
        /// </summary>
        private bool hasMoved;
        private bool hasFired;
        private bool hasSnapped;

        private bool hasRaisedMarathonGlass;
        private bool hasShownMatchExactlyThreeNote;

        /// <summary>
        /// Reset gives this a default object rather than null, and Merge puts the same default back
        /// when the value it takes is null.
        /// </summary>
        private MultiplayerSettings multiplayerSettings;

        /// <summary>
        /// Volume levels with no version. Merge copies them from the other copy only on the first
        /// merge into this instance, which HasEverMerged gates. Reset sets them to 7, 5 and 7.
        /// </summary>
        private int soundVolume;
        private int musicVolume;
        private int voiceVolume;

        /// <summary>
        /// shouldMute has no version and follows the volumes in Merge. The other four flags have
        /// versions and merge by newest stamp.
        /// </summary>
        private bool shouldMute;
        private bool shouldAnimateBlocks;
        private bool shouldVibrate;
        private bool shouldHoldToPause;
        private bool showSimulationsOnLeft;

        /// <summary>
        /// Falls back to the current culture when Constants.DefaultCulture is null. Like the
        /// volumes, Merge copies it only on the first merge.
        /// </summary>
        private System.Globalization.CultureInfo cultureInfo;
        private bool useSystemCulture;

        private ColorMode colorMode;
        
        /// <summary>
        /// A byte, so the count runs from 0 to 255. It merges by newest version.
        /// </summary>
        private byte multiplayerGamesRemaining;

        private int dateLastPlayed;

        /// <summary>
        /// Sets defaults and then calls Reset, which assigns these same fields again along with the
        /// versions, the remaining settings and the multiplayer defaults, so Reset decides the
        /// starting state. Fields are written directly, so no version is stamped and HasChanges
        /// stays false on a new instance.
        /// </summary>
        public PlayerSettings()
        {
            this.defaultPlayerTypes = PlayerRepositorySharedUtilities.DefaultPlayerTypes;
            // Reset replaces this object with a new one built from the same arguments.
            this.UnlockableSettings = new UnlockableSettings(105, 0U, this);

            this.Levels = new Dictionary<int, LevelStatus>();

            this.currentActiveLevel = -1;

            this.soundVolume = 7;
            this.musicVolume = 5;
            this.voiceVolume = 7;
            
            this.shouldMute = false;
            this.shouldAnimateBlocks = true;
            this.shouldVibrate = true;

            this.cultureInfo = Constants.DefaultCulture ?? System.Globalization.CultureInfo.CurrentCulture;
            this.useSystemCulture = true;

            this.Reset();
        }
        /// <summary>
        /// Set true by every setter that changes a value and by each Mark method. Nothing in this
        /// class sets it back to false, and Reset leaves it as it is.
        /// </summary>
        public bool HasChanges { get; set; }

        /// <summary>
        /// Setter pattern used throughout: writing the same value neither stamps a version nor
        /// flags a change, while a real change records Constants.Now() as the version that Merge
        /// compares.
        /// </summary>
        public int? CharacterIndex
        {
            get
            {
                return this.characterIndex;
            }

            set
            {
                if (this.characterIndex != value)
                {
                    this.characterIndex = value;
                    this.CharacterIndexVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        /// <summary>
        /// A plain counter with no change tracking. Reset sets it to 0 and Merge ignores it.
        /// </summary>
        public int NumberOfFailedNetworkReads { get; set; }

        public int CurrentHandicap
        {
            get
            {
                return this.currentHandicap;
            }

            set
            {
                if (this.currentHandicap != value)
                {
                    this.currentHandicap = value;
                    this.CurrentHandicapVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public PlayerType[] DefaultPlayerTypes
        {
            get
            {
                return this.defaultPlayerTypes;
            }

            set
            {
                if (this.defaultPlayerTypes != value)
                {
                    this.defaultPlayerTypes = value;
                    this.DefaultPlayerTypesVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public int? CurrentSelectedWorld
        {
            get
            {
                return this.currentSelectedWorld;
            }

            set
            {
                if (this.currentSelectedWorld != value)
                {
                    this.currentSelectedWorld = value;
                    this.CurrentSelectedWorldVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public int? CurrentSelectedLevelId
        {
            get
            {
                return this.currentSelectedLevelId;
            }

            set
            {
                if (this.currentSelectedLevelId != value)
                {
                    this.currentSelectedLevelId = value;
                    this.CurrentSelectedLevelIdVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        /// <summary>
        /// Keyed by level id. The public setter can replace it with null. GetLevelStatus,
        /// MarkLevelAsCompleted and MarkLevelAsAttempted rebuild an empty dictionary in that case,
        /// but NumberOfAvailableSkips, Merge, MarkAsLatest and RestoreDeltas need it non-null.
        /// </summary>
        public Dictionary<int, LevelStatus> Levels { get; set; }

        /// <summary>
        /// Merged by bitwise union and maximum rather than by version.
        /// </summary>
        public UnlockableSettings UnlockableSettings { get; set; }

        public LimitSettings TugOfWarSettings
        {
            get
            {
                return this.tugOfWarSettings;
            }

            set
            {
                if (this.tugOfWarSettings != value)
                {
                    this.tugOfWarSettings = value;
                    this.TugOfWarSettingsVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public LimitSettings PuzzleRaceSettings
        {
            get
            {
                return this.puzzleRaceSettings;
            }

            set
            {
                if (this.puzzleRaceSettings != value)
                {
                    this.puzzleRaceSettings = value;
                    this.PuzzleRaceSettingsVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public LimitSettings EliminationSettings
        {
            get
            {
                return this.eliminationSettings;
            }

            set
            {
                if (this.eliminationSettings != value)
                {
                    this.eliminationSettings = value;
                    this.EliminationSettingsVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public LimitSettings FreeplaySettings
        {
            get
            {
                return this.freeplaySettings;
            }

            set
            {
                if (this.freeplaySettings != value)
                {
                    this.freeplaySettings = value;
                    this.FreeplaySettingsVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public LimitSettings InfinipuzzleSettings
        {
            get
            {
                return this.infinipuzzleSettings;
            }

            set
            {
                if (this.infinipuzzleSettings != value)
                {
                    this.infinipuzzleSettings = value;
                    this.InfinipuzzleSettingsVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public LimitSettings PracticePuzzleSettings
        {
            get
            {
                return this.practicePuzzleSettings;
            }

            set
            {
                if (this.practicePuzzleSettings != value)
                {
                    this.practicePuzzleSettings = value;
                    this.PracticePuzzleSettingsVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public bool HasMoved
        {
            get
            {
                return this.hasMoved;
            }

            set
            {
                if (this.hasMoved != value)
                {
                    this.hasMoved = value;
                    this.HasChanges = true;
                }
            }
        }

        public bool HasFired
        {
            get
            {
                return this.hasFired;
            }

            set
            {
                if (this.hasFired != value)
                {
                    this.hasFired = value;
                    this.HasChanges = true;
                }
            }
        }

        public bool HasSnapped
        {
            get
            {
                return this.hasSnapped;
            }

            set
            {
                if (this.hasSnapped != value)
                {
                    this.hasSnapped = value;
                    this.HasChanges = true;
                }
            }
        }

        public bool HasRaisedMarathonGlass
        {
            get
            {
                return this.hasRaisedMarathonGlass;
            }

            set
            {
                if (this.hasRaisedMarathonGlass != value)
                {
                    this.hasRaisedMarathonGlass = value;
                    this.HasChanges = true;
                }
            }
        }

        public bool HasShownMatchExactlyThreeNote
        {
            get
            {
                return hasShownMatchExactlyThreeNote;
            }

            set
            {
                if (this.hasShownMatchExactlyThreeNote != value)
                {
                    this.hasShownMatchExactlyThreeNote = value;
                    this.HasChanges = true;
                }
            }

        }

        public MultiplayerSettings MultiplayerSettings
        {
            get
            {
                return this.multiplayerSettings;
            }

            set
            {
                if (this.multiplayerSettings != value)
                {
                    this.multiplayerSettings = value;
                    this.MultiplayerSettingsVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        /// <summary>
        /// Counts the cleared levels among ids 114, 214, ... 1214 (twelve ids, stepping by 100),
        /// then subtracts one for each level of any id that is marked skipped. Example: ids 114,
        /// 214 and 314 cleared and one level skipped gives 3 - 1 = 2. The value is recomputed on
        /// each read and goes below zero when more levels are skipped than those ids cleared.
        /// </summary>
        public int NumberOfAvailableSkips
        {
            get
            {
                int result = 0;
                for (int i = 114; i <= 1214; i += 100)
                {
                    // ContainsKey comes first because the dictionary indexer throws for a missing
                    // id.
                    if (this.Levels.ContainsKey(i) && this.Levels[i].IsCleared())
                    {
                        result++;
                    }
                }

                foreach (LevelStatus status in this.Levels.Values)
                {
                    if (status.IsSkipped)
                    {
                        result--;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// No range check is applied here, so any int is stored.
        /// </summary>
        public int SoundVolume
        {
            get
            {
                return this.soundVolume;
            }

            set
            {
                if (this.soundVolume != value)
                {
                    this.soundVolume = value;
                    this.HasChanges = true;
                }
            }
        }

        public int MusicVolume
        {
            get
            {
                return this.musicVolume;
            }

            set
            {
                if (this.musicVolume != value)
                {
                    this.musicVolume = value;
                    this.HasChanges = true;
                }
            }
        }

        public int VoiceVolume
        {
            get
            {
                return this.voiceVolume;
            }

            set
            {
                if (this.voiceVolume != value)
                {
                    this.voiceVolume = value;
                    this.HasChanges = true;
                }
            }
        }

        public bool ShouldMute
        {
            get
            {
                return this.shouldMute;
            }

            set
            {
                if (this.shouldMute != value)
                {
                    this.shouldMute = value;
                    this.HasChanges = true;
                }
            }
        }

        public bool ShouldAnimateBlocks
        {
            get
            {
                return this.shouldAnimateBlocks;
            }

            set
            {
                if (this.shouldAnimateBlocks != value)
                {
                    this.shouldAnimateBlocks = value;
                    this.ShouldAnimateBlocksVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public bool ShouldVibrate
        {
            get
            {
                return this.shouldVibrate;
            }

            set
            {
                if (this.shouldVibrate != value)
                {
                    this.shouldVibrate = value;
                    this.ShouldVibrateVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public bool ShouldHoldToPause
        {
            get
            {
                return this.shouldHoldToPause;
            }
            set
            {
                if (this.shouldHoldToPause != value)
                {
                    this.shouldHoldToPause = value;
                    this.ShouldHoldToPauseVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public bool ShowSimulationsOnLeft
        {
            get
            {
                return this.showSimulationsOnLeft;
            }
            set
            {
                if (this.showSimulationsOnLeft != value)
                {
                    this.showSimulationsOnLeft = value;
                    this.ShowSimulationsOnLeftVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        /// <summary>
        /// Has no version. Merge copies it only on the first merge, and Reset restores the
        /// default-culture fallback.
        /// </summary>
        public System.Globalization.CultureInfo CultureInfo
        {
            get
            {
                return this.cultureInfo;
            }

            set
            {
                if (this.cultureInfo != value)
                {
                    this.cultureInfo = value;
                    this.HasChanges = true;
                }
            }
        }

        public bool UseSystemCulture
        {
            get
            {
                return this.useSystemCulture;
            }

            set
            {
                if (this.useSystemCulture != value)
                {
                    this.useSystemCulture = value;
                    this.HasChanges = true;
                }
            }
        }

        public ColorMode ColorMode
        {
            get
            {
                return this.colorMode;
            }

            set
            {
                if (this.colorMode != value)
                {
                    this.colorMode = value;
                    this.ColorModeVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public byte MultiplayerGamesRemaining
        {
            get
            {
                return this.multiplayerGamesRemaining;
            }

            set
            {
                if (this.multiplayerGamesRemaining != value)
                {
                    this.multiplayerGamesRemaining = value;
                    this.MultiplayerGamesRemainingVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        /// <summary>
        /// An auto-property, so Merge can overwrite the stamp the setter wrote with the other
        /// copy's stamp.
        /// </summary>
        public uint MultiplayerGamesRemainingVersion { get; set; }

        public int DateLastPlayed
        {
            get
            {
                return this.dateLastPlayed;
            }
            set
            {
                if (this.dateLastPlayed != value)
                {
                    this.dateLastPlayed = value;
                    this.DateLastPlayedVersion = Constants.Now();
                    this.HasChanges = true;
                }
            }
        }

        public uint DateLastPlayedVersion { get; set; }

        /// <summary>
        /// False after Reset. The first Merge into this instance copies volumes, mute and culture
        /// from the other copy and then sets this true, so later merges leave those local choices
        /// alone.
        /// </summary>
        public bool HasEverMerged { get; set; }

        public bool IsLegacySave { get; set; }


        #region IVersionable Members

        /// <summary>
        /// Each version is a Constants.Now() stamp, or 0 after Reset. Merge takes a field only when
        /// the other copy's version is strictly greater, so a 0 never overrides anything and equal
        /// stamps keep the local value.
        /// </summary>
        public uint CharacterIndexVersion { get; set; }

        public uint DefaultPlayerTypesVersion { get; set; }

        public uint CurrentHandicapVersion { get; set; }

        public uint CurrentSelectedWorldVersion { get; set; }

        public uint CurrentSelectedLevelIdVersion { get; set; }

        public uint TugOfWarSettingsVersion { get; set; }

        public uint PuzzleRaceSettingsVersion { get; set; }

        public uint EliminationSettingsVersion { get; set; }

        public uint FreeplaySettingsVersion { get; set; }

        public uint InfinipuzzleSettingsVersion { get; set; }

        public uint PracticePuzzleSettingsVersion { get; set; }

        public uint MultiplayerSettingsVersion { get; set; }

        public uint ShouldAnimateBlocksVersion { get; set; }

        public uint ShouldVibrateVersion { get; set; }

        public uint ShouldHoldToPauseVersion { get; set; }

        public uint ShowSimulationsOnLeftVersion { get; set; }

        public uint ColorModeVersion { get; set; }

        /// <summary>
        /// Folds the from copy into to in place. From is only read, except that level entries added
        /// from it are shared with to and may have their deltas cleared. Versioned fields take
        /// from's value when its stamp is newer, flags and unlocks combine so that nothing once set
        /// is lost, and the audio and culture settings copy once. setToLatest decides whether
        /// per-level deltas end up as from's deltas or, for newly added levels, as zero.
        /// </summary>
        public static void Merge(IPlayerSettings from, IPlayerSettings to, bool setToLatest)
        {
            ////CharacterIndex
            if (from.CharacterIndexVersion > to.CharacterIndexVersion)
            {
                // When to is a PlayerSettings, the setter stamps Constants.Now() and sets
                // HasChanges, so the version has to be copied on the next line, after the value,
                // to keep from's stamp instead of the merge time. The same order holds in every
                // versioned block below.
                to.CharacterIndex = from.CharacterIndex;
                to.CharacterIndexVersion = from.CharacterIndexVersion;
            }

            ////CurrentHandicap
            if (from.CurrentHandicapVersion > to.CurrentHandicapVersion)
            {
                to.CurrentHandicap = from.CurrentHandicap;
                to.CurrentHandicapVersion = from.CurrentHandicapVersion;
            }

            ////DefaultPlayerTypes
            if (from.DefaultPlayerTypesVersion > to.DefaultPlayerTypesVersion)
            {
                // Assigns from's array itself, so both copies then hold the same array instance.
                to.DefaultPlayerTypes = from.DefaultPlayerTypes;
                to.DefaultPlayerTypesVersion = from.DefaultPlayerTypesVersion;
            }

            ////CurrentSelectedWorld
            if (from.CurrentSelectedWorldVersion > to.CurrentSelectedWorldVersion)
            {
                to.CurrentSelectedWorld = from.CurrentSelectedWorld;
                to.CurrentSelectedWorldVersion = from.CurrentSelectedWorldVersion;
            }

            ////CurrentSelectedLevelId
            if (from.CurrentSelectedLevelIdVersion > to.CurrentSelectedLevelIdVersion)
            {
                to.CurrentSelectedLevelId = from.CurrentSelectedLevelId;
                to.CurrentSelectedLevelIdVersion = from.CurrentSelectedLevelIdVersion;
            }

            ////HasMoved
            to.HasMoved = to.HasMoved || from.HasMoved;

            ////HasFired
            to.HasFired = to.HasFired || from.HasFired;

            ////HasSnapped
            to.HasSnapped = to.HasSnapped || from.HasSnapped;

            ////HasRaisedMarathonGlass
            to.HasRaisedMarathonGlass = to.HasRaisedMarathonGlass || from.HasRaisedMarathonGlass;

            ////HasShownMatchExactlyThreeNote
            to.HasShownMatchExactlyThreeNote = to.HasShownMatchExactlyThreeNote || from.HasShownMatchExactlyThreeNote;

            ////ShouldAnimateBlocks
            if (from.ShouldAnimateBlocksVersion > to.ShouldAnimateBlocksVersion)
            {
                to.ShouldAnimateBlocks = from.ShouldAnimateBlocks;
                to.ShouldAnimateBlocksVersion = from.ShouldAnimateBlocksVersion;
            }

            ////ShouldVibrate
            if (from.ShouldVibrateVersion > to.ShouldVibrateVersion)
            {
                to.ShouldVibrate = from.ShouldVibrate;
                to.ShouldVibrateVersion = from.ShouldVibrateVersion;
            }

            ////ShouldHoldToPause
            if (from.ShouldHoldToPauseVersion > to.ShouldHoldToPauseVersion)
            {
                to.ShouldHoldToPause = from.ShouldHoldToPause;
                to.ShouldHoldToPauseVersion = from.ShouldHoldToPauseVersion;
            }

            ////ShowSimulationsOnLeft
            if (from.ShowSimulationsOnLeftVersion > to.ShowSimulationsOnLeftVersion)
            {
                to.ShowSimulationsOnLeft = from.ShowSimulationsOnLeft;
                to.ShowSimulationsOnLeftVersion = from.ShowSimulationsOnLeftVersion;
            }

            ////UnlockableSettings
            ////// it should be fine to do this, since unlocking is never reversed...
            to.UnlockableSettings.UnlockedAvatars = to.UnlockableSettings.UnlockedAvatars | from.UnlockableSettings.UnlockedAvatars;
            // As with avatars, modifier unlocks combine with bitwise OR and the
            // concurrent-modifier limit with Math.Max, so a merge can only add. Example: 0b0101 |
            // 0b0011 gives 0b0111.
            to.UnlockableSettings.UnlockedModifiersForPersistance = to.UnlockableSettings.UnlockedModifiersForPersistance | from.UnlockableSettings.UnlockedModifiersForPersistance;
            to.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence = Math.Max(
                to.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence,
                from.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence);

            ////ColorMode
            if (from.ColorModeVersion > to.ColorModeVersion)
            {
                to.ColorMode = from.ColorMode;
                to.ColorModeVersion = from.ColorModeVersion;
            }


            ////FreeplaySettings,
            if (from.FreeplaySettingsVersion > to.FreeplaySettingsVersion)
            {
                // Each mode's LimitSettings object is taken whole when from's stamp is newer, and
                // it is then shared with from.
                to.FreeplaySettings = from.FreeplaySettings;
                to.FreeplaySettingsVersion = from.FreeplaySettingsVersion;
            }
            ////EliminationSettings,
            if (from.EliminationSettingsVersion > to.EliminationSettingsVersion)
            {
                to.EliminationSettings = from.EliminationSettings;
                to.EliminationSettingsVersion = from.EliminationSettingsVersion;
            }
            ////TugOfWarSettings,
            if (from.TugOfWarSettingsVersion > to.TugOfWarSettingsVersion)
            {
                to.TugOfWarSettings = from.TugOfWarSettings;
                to.TugOfWarSettingsVersion = from.TugOfWarSettingsVersion;
            }
            ////PuzzleRaceSettings,
            if (from.PuzzleRaceSettingsVersion > to.PuzzleRaceSettingsVersion)
            {
                to.PuzzleRaceSettings = from.PuzzleRaceSettings;
                to.PuzzleRaceSettingsVersion = from.PuzzleRaceSettingsVersion;
            }

            ////InfinipuzzleSettings,
            if (from.InfinipuzzleSettingsVersion > to.InfinipuzzleSettingsVersion)
            {
                to.InfinipuzzleSettings = from.InfinipuzzleSettings;
                to.InfinipuzzleSettingsVersion = from.InfinipuzzleSettingsVersion;
            }

            ////PracticePuzzleSettings
            if (from.PracticePuzzleSettingsVersion > to.PracticePuzzleSettingsVersion)
            {
                to.PracticePuzzleSettings = from.PracticePuzzleSettings;
                to.PracticePuzzleSettingsVersion = from.PracticePuzzleSettingsVersion;
            }

            ////MultiplayerSettings
            if (from.MultiplayerSettingsVersion > to.MultiplayerSettingsVersion)
            {
                to.MultiplayerSettings = from.MultiplayerSettings;
                to.MultiplayerSettingsVersion = from.MultiplayerSettingsVersion;

                // From's value may be null, so the default that Reset builds replaces it. That
                // assignment goes through the setter and stamps Constants.Now() over the version
                // copied just above.
                if (to.MultiplayerSettings == null)
                {
                    to.MultiplayerSettings = new MultiplayerSettings()
                    {
                        DefaultModeType = ModeType.PuzzleRace,
                        BattleModeLastPlayed = ModeType.Elimination
                    };
                }
            }
            
            ////MultiplayerGamesRemaining
            if (from.MultiplayerGamesRemainingVersion > to.MultiplayerGamesRemainingVersion)
            {
                to.MultiplayerGamesRemaining = from.MultiplayerGamesRemaining;
                to.MultiplayerGamesRemainingVersion = from.MultiplayerGamesRemainingVersion;
            }

            ////DateLastPlayed
            if (from.DateLastPlayedVersion > to.DateLastPlayedVersion)
            {
                to.DateLastPlayed = from.DateLastPlayed;
                to.DateLastPlayedVersion = from.DateLastPlayedVersion;
            }

            // the following settings where added after some people have already played some games
            if (!to.HasEverMerged)
            {
                ////CultureInfo { get; set; }
                to.CultureInfo = from.CultureInfo;

                ////UseSystemCulture { get; set; }
                to.UseSystemCulture = from.UseSystemCulture;

                ////SoundVolume { get; set; }
                to.SoundVolume = from.SoundVolume;

                ////MusicVolume { get; set; }
                to.MusicVolume = from.MusicVolume;

                ////VoiceVolume { get; set; }
                to.VoiceVolume = from.VoiceVolume;

                ////// should the player ever intentionally choose to mute the game
                ////ShouldMute { get; set; }
                to.ShouldMute = from.ShouldMute;

                // Set last, so the copies above happen once per instance until Reset clears the
                // flag.
                to.HasEverMerged = true;
            }

            ////Levels
            foreach (KeyValuePair<int, LevelStatus> fromStatus in from.Levels)
            {
                // Only ids present in both copies go through the case analysis below. Ids found
                // only in from are added in the else branch, and ids found only in to are left
                // untouched.
                if (to.Levels.ContainsKey(fromStatus.Key))
                {
                    LevelStatus fromLevel = fromStatus.Value;
                    LevelStatus toLevel = to.Levels[fromStatus.Key];

                    // this is basically the same as above, but at the individual level
                    toLevel.HasSeenCutscene = fromLevel.HasSeenCutscene || toLevel.HasSeenCutscene;

                    // Skips are decided first. If either copy is skipped, the result is settled in
                    // this block before the clear and attempt rules below apply.
                    if (toLevel.IsSkipped || fromLevel.IsSkipped)
                    {
                        // Example: to.DeltaAttempts 2 and from.NumberOfAttempts() 4 give Type 100
                        // + 2 + 3 = 105, and to.DeltaTimeSpent 30 with from.TimeSpent 200 give
                        // TimeSpent 230. To contributes only its deltas on top of from's totals.
                        if (toLevel.IsSkipped && fromLevel.IsSkipped && fromLevel.Type != 0)
                        {
                            toLevel.IsSkipped = true;
                            toLevel.Type = 100 + (toLevel.DeltaAttempts ?? 0) + (fromLevel.NumberOfAttempts() - 1);
                            toLevel.TimeSpent = (toLevel.DeltaTimeSpent ?? 0) + fromLevel.TimeSpent;
                        }
                        else if (toLevel.IsCleared() || fromLevel.IsCleared())
                        {
                            toLevel.IsSkipped = false;

                            // One copy is cleared, so the clear outranks the skip and the cleared
                            // copy's Type is kept, the larger one when both are cleared.
                            toLevel.Type = !toLevel.IsCleared() ? fromLevel.Type : (fromLevel.IsCleared() ? Math.Max(toLevel.Type, fromLevel.Type) : toLevel.Type);
                            toLevel.TimeSpent = Math.Max(toLevel.TimeSpent, fromLevel.TimeSpent);
                        }
                        else if (fromLevel.Type != 0)
                        {
                            // Neither copy is cleared but the other has attempts, so the skip stays
                            // and the attempt counts are combined as in the both-skipped case.
                            toLevel.IsSkipped = true;
                            toLevel.Type = 100 + (toLevel.DeltaAttempts ?? 0) + (fromLevel.NumberOfAttempts() - 1);
                            toLevel.TimeSpent = (toLevel.DeltaTimeSpent ?? 0) + fromLevel.TimeSpent;
                        }
                        else
                        {
                            // The other copy has no attempt, so this copy's Type stays and only the
                            // skip flag carries over.
                            toLevel.IsSkipped = true;
                            toLevel.Type = Math.Max(toLevel.Type, fromLevel.Type);
                            toLevel.TimeSpent = Math.Max(toLevel.TimeSpent, fromLevel.TimeSpent);
                        }
                    }
                    else if (toLevel.IsCleared() || fromLevel.IsCleared())
                    {
                        // Reached only when neither copy is skipped.
                        toLevel.IsSkipped = false;

                        if (toLevel.IsCleared() && fromLevel.IsCleared())
                        {
                            // Type values at or above 1000000 are the ones MarkLevelAsAttempted
                            // and MarkLevelAsCompleted give a cleared level that is played again.
                            if (toLevel.Type >= 1000000 
                                && fromLevel.Type >= 1000000)
                            {
                                // both are replays
                                if (toLevel.Type > 1000000
                                    && fromLevel.Type > 1000000)
                                {
                                    // both have failed replay attempts, sum all seen attempts instead
                                    toLevel.Type = 1000000 + (toLevel.DeltaAttempts ?? 0) + fromLevel.NumberOfAttempts();
                                    // The Type above adds from's full attempt count without the -1
                                    // used in the 100-based sums. For example, to.DeltaAttempts 1
                                    // and from.NumberOfAttempts() 3 give 1000000 + 1 + 3 =
                                    // 1000004. TimeSpent likewise adds to's delta to from's total.
                                    toLevel.TimeSpent = (toLevel.DeltaTimeSpent ?? 0) + fromLevel.TimeSpent;
                                }
                                else if (toLevel.ReplayStartDate < fromLevel.ReplayStartDate)
                                {
                                    // the later replay wins
                                    toLevel.Type = fromLevel.Type;
                                    // The whole replay record, including deltas and start date, is
                                    // copied so that to matches from's later replay.
                                    toLevel.DeltaAttempts = fromLevel.DeltaAttempts;
                                    toLevel.TimeSpent = fromLevel.TimeSpent;
                                    toLevel.DeltaTimeSpent = fromLevel.DeltaTimeSpent;
                                    toLevel.ReplayStartDate = fromLevel.ReplayStartDate;
                                }
                                // else leave toLevel alone entirely
                            }
                            else
                            {
                                // Two plain clears, or one replay and one plain clear, keep the
                                // larger Type, which is the replay's when only one copy is a
                                // replay, and the larger TimeSpent.
                                toLevel.Type = Math.Max(toLevel.Type, fromLevel.Type);
                                toLevel.TimeSpent = Math.Max(toLevel.TimeSpent, fromLevel.TimeSpent);
                            }
                        }
                        else if (!toLevel.IsCleared())
                        {
                            // only fromLevel is cleared, take fromLevel entirely
                            toLevel.Type = fromLevel.Type;
                            toLevel.DeltaAttempts = fromLevel.DeltaAttempts;
                            toLevel.TimeSpent = fromLevel.TimeSpent;
                            toLevel.DeltaTimeSpent = fromLevel.DeltaTimeSpent;
                            toLevel.ReplayStartDate = fromLevel.ReplayStartDate;
                        }
                        // else only toLevel is cleared: leave toLevel alone entirely
                    }
                    else if (toLevel.Type == 0 && fromLevel.Type == 0)
                    {
                        // Neither copy has any attempt, so the level goes back to Type 0 with zero
                        // time.
                        toLevel.IsSkipped = false;
                        toLevel.Type = 0;
                        toLevel.TimeSpent = 0;
                    }
                    else if (fromLevel.Type == 0)
                    {
                        // Only this copy holds failed attempts, so its counts stay as they are.
                        toLevel.IsSkipped = false;
                    }
                    else
                    {
                        // From holds failed attempts, so the counts combine as in the skip cases.
                        // For example, to.DeltaAttempts 1 and from.NumberOfAttempts() 2 give Type
                        // 100 + 1 + 1 = 102.
                        toLevel.IsSkipped = false;
                        toLevel.Type = 100 + (toLevel.DeltaAttempts ?? 0) + (fromLevel.NumberOfAttempts() - 1);
                        toLevel.TimeSpent = (toLevel.DeltaTimeSpent ?? 0) + fromLevel.TimeSpent;
                    }

                    // With setToLatest, the deltas become from's whichever case ran above.
                    // Otherwise to keeps its own deltas.
                    if (setToLatest)
                    {
                        toLevel.DeltaAttempts = fromLevel.DeltaAttempts;
                        toLevel.DeltaTimeSpent = fromLevel.DeltaTimeSpent;
                    }

                    // Stores the same object again, since the changes above were already made on
                    // to's entry.
                    to.Levels[fromStatus.Key] = toLevel;
                }
                else
                {
                    // From's LevelStatus object itself is stored, so both dictionaries now share
                    // it, and the zeroing below also changes from's entry.
                    to.Levels.Add(fromStatus.Key, fromStatus.Value);

                    if (!setToLatest)
                    {
                        fromStatus.Value.DeltaAttempts = 0;
                        fromStatus.Value.DeltaTimeSpent = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the level active, so that a following MarkLevelAsAttempted counts and
        /// MarkLevelAsCompleted sends its events. The started event fires only when the status Type
        /// is 0, which includes an id not yet in Levels. The status GetLevelStatus returns is not
        /// stored here.
        /// </summary>
        public void MarkLevelAsStarted(int levelId)
        {
            this.HasChanges = true;

            if (this.GetLevelStatus(levelId).Type == 0)
            {
                Analytics.AddEvent("Level-{0}-Started", levelId);
            }

            this.currentActiveLevel = levelId;
        }

        /// <summary>
        /// Passing false clears the flag. Either way the level becomes active, so a later
        /// MarkLevelAsAttempted for it counts.
        /// </summary>
        public void MarkLevelAsSkipped(int levelId, bool isSkipped)
        {
            this.HasChanges = true;

            LevelStatus status = this.GetLevelStatus(levelId);
            status.IsSkipped = isSkipped;
            this.Levels[levelId] = status; ////GetLevelStatus creates a new instance if the id doesn't exits

            this.currentActiveLevel = levelId;
        }

        /// <summary>
        /// Sets the cutscene flag, which Merge later combines with OR, and makes the level active.
        /// </summary>
        public void MarkLevelAsSeen(int levelId)
        {
            this.HasChanges = true;

            LevelStatus status = this.GetLevelStatus(levelId);
            status.HasSeenCutscene = true;
            this.Levels[levelId] = status; ////GetLevelStatus creates a new instance if the id doesn't exits

            this.currentActiveLevel = levelId;
        }

        /// <summary>
        /// Turns the level's status into a clear, choosing Type from its prior state, then stores
        /// elapsedTime as TimeSpent with a zero delta and clears the active level. A status with
        /// IsAttempted() true and Type below 1000000 becomes 3. Otherwise Type 0 becomes 4, and any
        /// other Type, a replay at or above 1000000 included, becomes exactly 1000000 with
        /// ReplayStartDate set to now. DeltaAttempts becomes null in each branch.
        /// </summary>
        public void MarkLevelAsCompleted(int levelId, int elapsedTime)
        {
            this.HasChanges = true;

            // The dictionary is replaced with an empty one so the lookup below can proceed. The
            // event is logged with the level id at Info and without it at Error.
            if (this.Levels == null)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Profile, "PlayerSettings.Levels was null on MarkLevelAsCompleted. Level {0} attempted", levelId);
                Trace.Log(TraceLevel.Error, TraceComponent.Profile, "PlayerSettings.Levels was null on MarkLevelAsCompleted.");
                this.Levels = new Dictionary<int, LevelStatus>();
            }

            LevelStatus status;
            if (this.Levels.ContainsKey(levelId))
            {
                status = this.Levels[levelId];
            }
            else
            {
                status = new LevelStatus()
                {
                    Id = levelId,
                    Type = 0
                };
            }

            // Analytics fire only when this completion follows a start, skip or seen call for the
            // same id, because the active level is set to -1 at the end of this method.
            bool firstTimeInLevel = this.currentActiveLevel == levelId;
            // The Type < 1000000 test sends replays to the last branch even when IsAttempted() is
            // true for them.
            if (status.IsAttempted()
                && status.Type < 1000000)
            {
                if (firstTimeInLevel)
                {
                    Analytics.AddEvent("Level-{0}-Cleared", levelId);
                }
                
                status.Type = 3;
                status.DeltaAttempts = null;
            }
            else if (status.Type == 0)
            {
                if (firstTimeInLevel)
                {
                    Analytics.AddEvent("Level-{0}-ClearedFlawlessly", levelId);
                }
                
                status.Type = 4;
                status.DeltaAttempts = null;
            }
            else
            {
                if(firstTimeInLevel)
                {
                    Analytics.AddEvent("Level-{0}-ClearedReplay", levelId); 
                }
                
                // A replay clear resets Type to exactly 1000000 and restarts ReplayStartDate,
                // which Merge compares to pick the later replay.
                status.Type = 1000000;
                status.ReplayStartDate = Constants.Now();
                status.DeltaAttempts = null;
            }

            // TimeSpent is overwritten with this run's time rather than added to, and
            // DeltaTimeSpent goes to 0.
            status.TimeSpent = elapsedTime;
            status.DeltaTimeSpent = 0;
            this.Levels[levelId] = status;
            // Later MarkLevelAsAttempted calls for this id return early until the level is made
            // active again.
            this.currentActiveLevel = -1;
        }

        /// <summary>
        /// Records a failed run of the active level. HasChanges is set before the guard, so a call
        /// for a non-active id also flags a change even though it returns without touching Levels.
        /// Type 0 becomes 100 with DeltaAttempts 1. A further failure below 1000000 calls
        /// IncrementAttempts, and a cleared status becomes a replay at 1000000 with DeltaAttempts 0
        /// before IncrementAttempts runs.
        /// </summary>
        public void MarkLevelAsAttempted(int levelId, int elapsedTime)
        {
            this.HasChanges = true;

            if (this.currentActiveLevel != levelId)
            {
                return;
            }

            if (this.Levels == null)
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Profile, "PlayerSettings.Levels was null on MarkLevelAsAttempted. Level {0} attempted", levelId);
                Trace.Log(TraceLevel.Error, TraceComponent.Profile, "PlayerSettings.Levels was null on MarkLevelAsAttempted.");
                this.Levels = new Dictionary<int, LevelStatus>();
            }

            LevelStatus status;
            if (this.Levels.ContainsKey(levelId))
            {
                status = this.Levels[levelId];
            }
            else
            {
                status = new LevelStatus()
                {
                    Id = levelId,
                    Type = 0
                };
            }

            // A status that fits none of the three branches keeps its Type and only has its time
            // fields changed below.
            if (status.Type == 0)
            {
                // Flawless Attempt
                Analytics.AddEvent("Level-{0}-FirstFailedAttempt", levelId);
                
                status.Type = 100;
                status.DeltaAttempts = 1;
            }
            else if (status.IsAttempted()
                && status.Type < 1000000)
            {
                // Non-Flawless Attempt
                status.IncrementAttempts();
                int attempts = status.NumberOfAttempts();
                // The event name carries the attempt count that NumberOfAttempts() reports after
                // the increment.
                Analytics.AddEvent("Level-{0}-{1}thFailedAttempt", levelId, attempts);
            }
            else if (status.IsCleared())
            {
                // convert into a replay
                if (status.Type < 1000000)
                {
                    status.Type = 1000000;
                    status.DeltaAttempts = 0;
                }

                status.IncrementAttempts();
                int attempts = status.NumberOfAttempts();
                Analytics.AddEvent("Level-{0}-{1}thFailedReplayAttempt", levelId, attempts);
            }
            
            // Both fields are overwritten with elapsedTime rather than added to. For example, a
            // second failure with elapsedTime 40 leaves TimeSpent 40, not the sum of both runs.
            status.TimeSpent = elapsedTime;
            status.DeltaTimeSpent = elapsedTime;
            this.Levels[levelId] = status;
        }

        /// <summary>
        /// Returns the stored object for a known id, so changes to it show up in Levels. For an
        /// unknown id it returns a new Type 0 status that is not added, so callers that change it
        /// must store it themselves, as MarkLevelAsSkipped and MarkLevelAsSeen do.
        /// </summary>
        public LevelStatus GetLevelStatus(int levelId)
        {
            if (this.Levels == null)
            {
                Trace.Log(TraceLevel.Warning, TraceComponent.Profile, "PlayerSettings.Levels was null on GetLevelStatus");
                this.Levels = new Dictionary<int, LevelStatus>();
            }

            if (!this.Levels.ContainsKey(levelId))
            {
                return new LevelStatus
                {
                    Id = levelId,
                    Type = 0
                };
            }

            return this.Levels[levelId];
        }

        /// <summary>
        /// Returns settings to their defaults and versions to 0 by writing fields directly, so no
        /// setter stamps a version. HasChanges and IsLegacySave are left as they are. HasEverMerged
        /// goes false, so the next Merge copies volumes and culture again. Levels and
        /// UnlockableSettings get new objects rather than being cleared.
        /// </summary>
        public void Reset()
        {
            this.NumberOfFailedNetworkReads = 0;
            this.HasEverMerged = false;
            this.defaultPlayerTypes = PlayerRepositorySharedUtilities.DefaultPlayerTypes;
            this.DefaultPlayerTypesVersion = 0;
            this.UnlockableSettings = new UnlockableSettings(105, 0, this);

            this.Levels = new Dictionary<int, LevelStatus>();

            this.currentActiveLevel = -1;

            this.soundVolume = 7;
            this.musicVolume = 5;
            this.voiceVolume = 7;
            this.shouldMute = false;
            this.cultureInfo = Constants.DefaultCulture ?? System.Globalization.CultureInfo.CurrentCulture;
            this.useSystemCulture = true;

            this.characterIndex = null;
            this.CharacterIndexVersion = 0;
            this.currentSelectedLevelId = null;
            this.CurrentSelectedLevelIdVersion = 0;
            this.currentSelectedWorld = null;
            this.CurrentSelectedWorldVersion = 0;

            this.currentHandicap = 0;
            this.CurrentHandicapVersion = 0;

            this.hasMoved = false;
            this.hasFired = false;
            this.hasSnapped = false;

            // Unlike the lines around it, this goes through the property, so if the flag was true
            // it also sets HasChanges.
            this.HasRaisedMarathonGlass = false;

            this.hasShownMatchExactlyThreeNote = false;

            this.showSimulationsOnLeft = false;
            this.ShowSimulationsOnLeftVersion = 0;

            this.shouldHoldToPause = false;
            this.ShouldHoldToPauseVersion = 0;

            this.shouldAnimateBlocks = true;
            this.ShouldAnimateBlocksVersion = 0;

            this.shouldVibrate = true;
            this.ShouldVibrateVersion = 0;

            this.colorMode = ColorMode.Normal;
            this.ColorModeVersion = 0;

            this.freeplaySettings = null;
            this.FreeplaySettingsVersion = 0;

            this.puzzleRaceSettings = null;
            this.PuzzleRaceSettingsVersion = 0;

            this.eliminationSettings = null;
            this.EliminationSettingsVersion = 0;

            this.tugOfWarSettings = null;
            this.TugOfWarSettingsVersion = 0;

            this.practicePuzzleSettings = null;
            this.PracticePuzzleSettingsVersion = 0;

            this.infinipuzzleSettings = null;
            this.InfinipuzzleSettingsVersion = 0;

            // Multiplayer settings start as an object rather than null. Merge builds the same
            // default when a merged value is null.
            this.multiplayerSettings = new MultiplayerSettings()
            {
                DefaultModeType = ModeType.PuzzleRace,
                BattleModeLastPlayed = ModeType.Elimination
            };
            this.MultiplayerSettingsVersion = 0;

            this.multiplayerGamesRemaining = 0;
            this.MultiplayerGamesRemainingVersion = 0;

            this.dateLastPlayed = 0;            
            this.DateLastPlayedVersion = 0;
        }

        /// <summary>
        /// Copies each level's deltas into rows in LevelStatus sort order, with attempts in column
        /// 0, time in column 1 and null read as 0, then zeroes the deltas. Example: two levels with
        /// DeltaAttempts 2 and null and DeltaTimeSpent 50 and 0 give {{2, 50}, {0, 0}}.
        /// RestoreDeltas needs this array back while Levels keeps the same entries.
        /// </summary>
        public int[,] MarkAsLatest()
        {
            // Sorting a copy of the values gives a row order that RestoreDeltas can reproduce
            // regardless of dictionary order. List.Sort without a comparer throws
            // InvalidOperationException if LevelStatus is not comparable.
            List<LevelStatus> levels = new List<LevelStatus>(this.Levels.Values);
            levels.Sort();

            int[,] result = new int[levels.Count, 2];
            for (int i = 0; i < levels.Count; i++)
            {
                result[i, 0] = levels[i].DeltaAttempts ?? 0;
                result[i, 1] = levels[i].DeltaTimeSpent ?? 0;

                levels[i].DeltaAttempts = 0;
                levels[i].DeltaTimeSpent = 0;
            }

            return result;
        }

        /// <summary>
        /// Puts back the deltas that MarkAsLatest took, matching rows through the same sort. An
        /// array with fewer rows than Levels throws IndexOutOfRangeException, and extra rows are
        /// ignored. Deltas that were null before the snapshot come back as 0, and HasChanges is not
        /// set.
        /// </summary>
        public void RestoreDeltas(int[,] levelDeltas)
        {
            List<LevelStatus> levels = new List<LevelStatus>(this.Levels.Values);
            levels.Sort();

            for (int i = 0; i < levels.Count; i++)
            {
                levels[i].DeltaAttempts = levelDeltas[i, 0];
                levels[i].DeltaTimeSpent = levelDeltas[i, 1];
            }
        }

        #endregion
    }
}
