using System;
using System.Globalization;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// A player's profile: identity, settings, stats, challenges and level progress.
    /// </summary>
    public interface IPlayerProfile : IDisposable
    {
        /// <summary>
        /// CultureChanged is a plain EventHandler with no arguments of its own.
        /// </summary>
        event EventHandler CultureChanged;

        string Name { get; }

        uint GuestId { get; set; }

        PlayerId PlayerId { get; }

        IChallengeMaker Challenges { get; }

        /// <summary>
        /// PlayerSettings can be replaced whole, while many members below mirror single settings
        /// fields.
        /// </summary>
        IPlayerSettings PlayerSettings { get; set; }

        IStatTracker Stats { get; set; }

        /// <summary>
        /// CharacterIndex, SelectedWorld and SelectedLevelId are non-nullable ints here, while
        /// their IPlayerSettings counterparts are nullable.
        /// </summary>
        int CharacterIndex { get; set; }

        PlayerType[] DefaultPlayerTypes { get; set; }

        int Handicap { get; set; }

        int FirstPlayedRoundId { get; set; }

        uint LastTick { get; set; }

        int SelectedWorld { get; set; }

        int SelectedLevelId { get; set; }

        /// <summary>
        /// This is get only here but settable on IPlayerSettings.
        /// </summary>
        UnlockableSettings UnlockableSettings { get; }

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

        IPicture Picture { get; set; }

        VoiceState VoiceState { get; set; }

        /// <summary>
        /// Like on IPlayerSettings, this is get only.
        /// </summary>
        int NumberOfAvailableSkips { get; }

        DancingAvatar DancingAvatar { get; }

        int Slot { get; set; }

        PlatformServicesType PlatformServicesType { get; }

        int SoundVolume { get; set; }

        int MusicVolume { get; set; }

        int VoiceVolume { get; set; }

        bool ShouldMute { get; set; }

        bool ShouldAnimateBlocks { get; set; }

        bool ShouldVibrate { get; set; }

        bool ShouldHoldToPause { get; set; }

        bool ShowSimulationsOnLeft { get; set; }

        bool HasNetworkProfile { get; }

        bool IsLocal { get; }

        CultureInfo CultureInfo { get; set; }

        ColorMode ColorMode { get; set; }

        EntitlementManager EntitlementManager { get; }

        Entitlement Entitlement { get; }

        bool IsLoggedInOnPlatform { get; set; }

        /// <summary>
        /// These act on the current level, yet MarkCurrentLevelAsCompleted still takes a level id.
        /// </summary>
        void MarkCurrentLevelAsStarted();

        void MarkCurrentLevelAsSkipped();

        void MarkCurrentLevelAsSeen();

        void MarkCurrentLevelAsCompleted(int levelId, int elapsedTime);

        void MarkCurrentLevelAsAttempted(int elapsedTime);

        /// <summary>
        /// Completion is reported through the callback, so the save may finish after the call
        /// returns; forceSave is passed through.
        /// </summary>
        void AttemptToSaveGame(Action onSaveCompleted, bool forceSave);

        void DeleteSavedGame();

        LevelStatus GetLevelStatus(int levelId);

        LevelStatus GetCurrentLevelStatus();

        void UpdateName(string name);

        /// <summary>
        /// The player id and the machine parent are set in one call.
        /// </summary>
        void SetPlayerId(PlayerId playerId, PlayerId machineParentId);
    }
}
