/*
 * Builds a serializable snapshot of a player's settings. Create reads each value from an
 * IPlayerSettings, copies it onto a new SettingsData, stamps it with CurrentVersion and flattens
 * the source's level collection into the Levels list. Members marked DataMember take part in
 * data-contract serialization. CultureInfo and UseSystemCulture carry no DataMember, so Create
 * fills them but they are left out of any data-contract output.
 */
namespace Bellalin.Common.Models.Persistence
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.Serialization;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Settings;

    /// <summary>
    /// Under DataContract only members carrying DataMember are serialized, so a member added
    /// without the attribute exists in memory only.
    /// </summary>
    [DataContract]
    public class SettingsData
    {
        /// <summary>
        /// Create writes this into Version on every snapshot it builds, so a stored snapshot
        /// records the version string it was written under.
        /// </summary>
        public const string CurrentVersion = "1.3";

        public SettingsData()
        {
        }

        /// <summary>
        /// The constructor leaves this null and Create sets it to CurrentVersion.
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Nullable, so null is kept distinct from index 0. Create copies the source value as it
        /// is.
        /// </summary>
        [DataMember]
        public int? CharacterIndex { get; set; }

        [DataMember]
        public int CurrentHandicap { get; set; }

        [DataMember]
        public PlayerType[] DefaultPlayerTypes { get; set; }

        [DataMember]
        public int? SelectedWorld { get; set; }

        [DataMember]
        public int? SelectedLevel { get; set; }

        /// <summary>
        /// After Create this is never null: it is empty when the source has no level collection,
        /// and otherwise holds one entry per level value.
        /// </summary>
        [DataMember]
        public List<LevelStatus> Levels { get; set; }

        /// <summary>
        /// There is one LimitSettings per game mode, and Create assigns each one straight from the
        /// matching source property.
        /// </summary>
        [DataMember]
        public LimitSettings TugOfWarSettings { get; set; }

        [DataMember]
        public LimitSettings PuzzleRaceSettings { get; set; }

        [DataMember]
        public LimitSettings EliminationSettings { get; set; }

        [DataMember]
        public LimitSettings FreeplaySettings { get; set; }

        [DataMember]
        public LimitSettings InfinipuzzleSettings { get; set; }
        
        [DataMember]
        public LimitSettings PracticePuzzleSettings { get; set; }

        [DataMember]
        public bool HasMoved { get; set; }

        [DataMember]
        public bool HasFired { get; set; }

        [DataMember]
        public bool HasSnapped { get; set; }

        [DataMember]
        public bool HasRaisedMarathonGlass { get; set; }

        [DataMember]
        public bool HasShownMatchExactlyThreeNote { get; set; }

        [DataMember]
        public MultiplayerSettings MultiplayerSettings { get; set; }

        [DataMember]
        public int UnlockedAvatars { get; set; }

        /// <summary>
        /// Filled from the persistence form that UnlockableSettings exposes for modifiers, so its
        /// encoding is decided there.
        /// </summary>
        [DataMember]
        public uint UnlockedModifiers { get; set; }

        [DataMember]
        public int MaxConcurrentModifiers { get; set; }

        [DataMember]
        public int? NumberOfAvailableSkips { get; set; }

        /// <summary>
        /// Volume and mute values are nullable and copied unchanged, so null in the source stays
        /// null here.
        /// </summary>
        [DataMember]
        public int? SoundVolume { get; set; }

        [DataMember]
        public int? MusicVolume { get; set; }

        [DataMember]
        public int? VoiceVolume { get; set; }

        [DataMember]
        public bool? ShouldMute { get; set; }

        [DataMember]
        public bool? ShouldAnimateBlocks { get; set; }

        [DataMember]
        public bool? ShouldVibrate { get; set; }

        [DataMember]
        public bool ShouldHoldToPause { get; set; }

        [DataMember]
        public bool ShowSimulationsOnLeft { get; set; }

        /// <summary>
        /// This has no DataMember, so data-contract serialization skips it. After deserialization
        /// it is null and UseSystemCulture is false, because neither is restored.
        /// </summary>
        public CultureInfo CultureInfo { get; set; }
        
        public bool UseSystemCulture { get; set; }

        [DataMember]
        public ColorMode ColorMode { get; set; }

        /// <summary>
        /// Creates new instance of SettingsData out of IPlayerSettings
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static SettingsData Create(IPlayerSettings settings)
        {
            var ret = new SettingsData();

            // init with Player Settings
            ret.CharacterIndex = settings.CharacterIndex;
            ret.CurrentHandicap = settings.CurrentHandicap;
            ret.DefaultPlayerTypes = settings.DefaultPlayerTypes;
            ret.SelectedWorld = settings.CurrentSelectedWorld;
            ret.SelectedLevel = settings.CurrentSelectedLevelId;
            ret.HasMoved = settings.HasMoved;
            ret.HasFired = settings.HasFired;
            ret.HasSnapped = settings.HasSnapped;
            ret.HasRaisedMarathonGlass = settings.HasRaisedMarathonGlass;
            ret.HasShownMatchExactlyThreeNote = settings.HasShownMatchExactlyThreeNote;
            ret.ShouldAnimateBlocks = settings.ShouldAnimateBlocks;
            ret.ShouldVibrate = settings.ShouldVibrate;
            ret.ShouldHoldToPause = settings.ShouldHoldToPause;
            ret.ShowSimulationsOnLeft = settings.ShowSimulationsOnLeft;
            ret.SoundVolume = settings.SoundVolume;
            ret.MusicVolume = settings.MusicVolume;
            ret.VoiceVolume = settings.VoiceVolume;
            ret.ShouldMute = settings.ShouldMute;
            ret.UnlockedAvatars = settings.UnlockableSettings.UnlockedAvatars;
            ret.UnlockedModifiers = settings.UnlockableSettings.UnlockedModifiersForPersistance;
            ret.MaxConcurrentModifiers = settings.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence;
            ret.NumberOfAvailableSkips = settings.NumberOfAvailableSkips;
            ret.ColorMode = settings.ColorMode;

            // limit settings
            ret.FreeplaySettings = settings.FreeplaySettings;
            ret.EliminationSettings = settings.EliminationSettings;
            ret.TugOfWarSettings = settings.TugOfWarSettings;
            ret.PuzzleRaceSettings = settings.PuzzleRaceSettings;
            ret.InfinipuzzleSettings = settings.InfinipuzzleSettings;
            ret.PracticePuzzleSettings = settings.PracticePuzzleSettings;
            ret.MultiplayerSettings = settings.MultiplayerSettings;

            ret.Version = SettingsData.CurrentVersion;

            // These are copied even though serialization drops them, so they only last while this
            // object stays in memory.
            ret.CultureInfo = settings.CultureInfo;
            ret.UseSystemCulture = settings.UseSystemCulture;

            ret.Levels = new List<LevelStatus>();
            // A null level collection gives an empty list rather than null. Otherwise each value
            // is appended in the collection's enumeration order and its keys are dropped.
            if (settings.Levels != null)
            {
                foreach (var level in settings.Levels.Values)
                {
                    ret.Levels.Add(level);
                }
            }
            return ret;
        }
    }
}
