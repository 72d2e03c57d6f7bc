using System.Collections.Generic;

using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// One player's options, unlocks and per-level progress, with a version stamp for each field.
    /// </summary>
    public interface IPlayerSettings
    {
        /// <summary>
        /// The flag is read and written by callers; nothing in the interface sets it when the other
        /// members change.
        /// </summary>
        bool HasChanges { get; set; }

        /// <summary>
        /// The value is nullable, so null is a value of its own, distinct from index 0.
        /// </summary>
        int? CharacterIndex { get; set; }

        int NumberOfFailedNetworkReads { get; set; }

        int CurrentHandicap { get; set; }

        PlayerType[] DefaultPlayerTypes { get; set; }

        /// <summary>
        /// CurrentSelectedWorld and CurrentSelectedLevelId are nullable here, while IPlayerProfile
        /// shows int values for the world and level.
        /// </summary>
        int? CurrentSelectedWorld { get; set; }

        int? CurrentSelectedLevelId { get; set; }

        /// <summary>
        /// Levels are keyed by level id, and each has one LevelStatus.
        /// </summary>
        Dictionary<int, LevelStatus> Levels { get; set; }

        UnlockableSettings UnlockableSettings { get; set; }

        LimitSettings TugOfWarSettings { get; set; }

        LimitSettings PuzzleRaceSettings { get; set; }

        LimitSettings EliminationSettings { get; set; }

        LimitSettings FreeplaySettings { get; set; }

        LimitSettings InfinipuzzleSettings { get; set; }

        LimitSettings PracticePuzzleSettings { get; set; }

        bool HasMoved { get; set; }

        bool HasFired { get; set; }

        bool HasSnapped { get; set; }

        bool HasRaisedMarathonGlass { get; set; }

        bool HasShownMatchExactlyThreeNote { get; set; }

        MultiplayerSettings MultiplayerSettings { get; set; }

        /// <summary>
        /// This is get only, so it cannot be set like the other members.
        /// </summary>
        int NumberOfAvailableSkips { get; }

        int SoundVolume { get; set; }

        int MusicVolume { get; set; }

        int VoiceVolume { get; set; }

        bool ShouldMute { get; set; }

        bool ShouldAnimateBlocks { get; set; }

        bool ShouldVibrate { get; set; }

        bool ShouldHoldToPause { get; set; }

        bool ShowSimulationsOnLeft { get; set; }

        System.Globalization.CultureInfo CultureInfo { get; set; }

        bool UseSystemCulture { get; set; }

        ColorMode ColorMode { get; set; }

        /// <summary>
        /// A byte holds only 0 to 255.
        /// </summary>
        byte MultiplayerGamesRemaining { get; set; }

        uint MultiplayerGamesRemainingVersion { get; set; }

        int DateLastPlayed { get; set; }

        uint DateLastPlayedVersion { get; set; }

        bool HasEverMerged { get; set; }

        bool IsLegacySave { get; set; }

        /// <summary>
        /// Each ...Version member stamps the field of the same name without the suffix. Volumes,
        /// mute, culture, the Has... flags and Levels have no stamp.
        /// </summary>
        uint CharacterIndexVersion { get; set; }

        uint DefaultPlayerTypesVersion { get; set; }

        uint CurrentHandicapVersion { get; set; }

        uint CurrentSelectedWorldVersion { get; set; }

        uint CurrentSelectedLevelIdVersion { get; set; }

        uint TugOfWarSettingsVersion { get; set; }

        uint PuzzleRaceSettingsVersion { get; set; }

        uint EliminationSettingsVersion { get; set; }

        uint FreeplaySettingsVersion { get; set; }

        uint InfinipuzzleSettingsVersion { get; set; }

        uint PracticePuzzleSettingsVersion { get; set; }

        uint MultiplayerSettingsVersion { get; set; }

        uint ShouldAnimateBlocksVersion { get; set; }

        uint ShouldVibrateVersion { get; set; }

        uint ShouldHoldToPauseVersion { get; set; }

        uint ShowSimulationsOnLeftVersion { get; set; }

        uint ColorModeVersion { get; set; }

        void MarkLevelAsStarted(int levelId);

        /// <summary>
        /// The isSkipped flag lets a skip be taken back as well as set.
        /// </summary>
        void MarkLevelAsSkipped(int levelId, bool isSkipped);

        void MarkLevelAsSeen(int levelId);

        /// <summary>
        /// Completing and attempting both take the elapsed time, while starting, skipping and
        /// seeing do not.
        /// </summary>
        void MarkLevelAsCompleted(int levelId, int elapsedTime);

        void MarkLevelAsAttempted(int levelId, int elapsedTime);

        LevelStatus GetLevelStatus(int levelId);

        /// <summary>
        /// Reset takes no arguments, so it cannot keep part of the settings.
        /// </summary>
        void Reset();

        int[,] MarkAsLatest();
    }
}
