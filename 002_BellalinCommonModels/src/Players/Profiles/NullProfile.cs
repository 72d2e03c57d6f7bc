/*
 * Gives a player a profile that tracks nothing lasting: most members are plain properties, level
 * marking and deletion do nothing, and saving just runs the completion callback. Sound, music and
 * voice volume, muting, hold-to-pause and culture are instead forwarded to the primary profile of
 * the PlayerProfileManager singleton, with fixed defaults when there is none, so these settings
 * follow the primary player. The constructor supplies the starter entitlement, a stat tracker and
 * challenge maker bound to this profile, default player types and unlockable settings.
 */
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
    public sealed class NullProfile : IPlayerProfile, IDisposable
    {
        /// <summary>
        /// IsLoggedInOnPlatform and IsLocal start true, and Name stays null until UpdateName gives
        /// it a value.
        /// </summary>
        public NullProfile(PlayerId playerId)
        {
            this.PlayerId = playerId;
            this.Entitlement = Entitlement.StarterEntitlement;
            this.Stats = new StatTracker(this);
            // The challenge maker receives this profile and the player type taken from the id.
            this.Challenges = new NullChallengeMaker(this, playerId.PlayerType);
            this.DefaultPlayerTypes = PlayerRepositorySharedUtilities.DefaultPlayerTypes;
            this.UnlockableSettings = new UnlockableSettings(105, 0, null);
            this.DancingAvatar = new DancingAvatar();
            this.IsLoggedInOnPlatform = true;
            this.IsLocal = true;
            this.ShouldAnimateBlocks = true;
            this.ColorMode = ColorMode.Normal;
        }

        public event EventHandler CultureChanged;

        // PlayerProfile properties
        public string Name { get; private set; }

        public uint GuestId { get; set; }

        public PlayerId PlayerId { get; private set; }

        public IChallengeMaker Challenges { get; private set; }

        /// <summary>
        /// Not set by the constructor, so it reads null until assigned.
        /// </summary>
        public IPlayerSettings PlayerSettings { get; set; }

        public IStatTracker Stats { get; set; }

        public int CharacterIndex { get; set; }

        public PlayerType[] DefaultPlayerTypes { get; set; }

        public int Handicap { get; set; }

        public int FirstPlayedRoundId { get; set; }

        public uint LastTick { get; set; }

        public int SelectedWorld { get; set; }

        public int SelectedLevelId { get; set; }

        public UnlockableSettings UnlockableSettings { get; set; }

        public LimitSettings TugOfWarSettings { get; set; }

        public LimitSettings PuzzleRaceSettings { get; set; }

        public LimitSettings EliminationSettings { get; set; }

        public LimitSettings FreeplaySettings { get; set; }

        public LimitSettings InfinipuzzleSettings { get; set; }

        public LimitSettings PracticePuzzleSettings { get; set; }

        public bool HasMoved { get; set; }

        public bool HasFired { get; set; }

        public bool HasSnapped { get; set; }

        public bool HasRaisedMarathonGlass { get; set; }

        public bool HasShownMatchExactlyThreeNote { get; set; }

        public MultiplayerSettings MultiplayerSettings { get; set; }

        /// <summary>
        /// Also left null by the constructor until assigned.
        /// </summary>
        public IPicture Picture { get; set; }

        public VoiceState VoiceState { get; set; }

        // NetworkProfile properties
        public int NumberOfAvailableSkips { get; set; }

        public DancingAvatar DancingAvatar { get; private set; }

        public int Slot { get; set; }

        public PlatformServicesType PlatformServicesType { get; set; }

        /// <summary>
        /// Reads come from the primary profile when one exists and otherwise return 7; writes with
        /// no primary profile are dropped, so a later read still returns 7.
        /// </summary>
        public int SoundVolume
        {
            get
            {
                if (PlayerProfileManager.Instance.PrimaryProfile == null)
                {
                    return 7;
                }
                return PlayerProfileManager.Instance.PrimaryProfile.SoundVolume;
            }

            set
            {
                if (PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.SoundVolume = value;
                }
            }
        }

        /// <summary>
        /// Forwarded the same way as SoundVolume, including the default of 7 and dropped writes.
        /// </summary>
        public int MusicVolume
        {
            get
            {
                if (PlayerProfileManager.Instance.PrimaryProfile == null)
                {
                    return 7;
                }
                return PlayerProfileManager.Instance.PrimaryProfile.MusicVolume;
            }

            set
            {
                if (PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.MusicVolume = value;
                }
            }
        }

        /// <summary>
        /// Forwarded the same way as SoundVolume, including the default of 7 and dropped writes.
        /// </summary>
        public int VoiceVolume
        {
            get
            {
                if (PlayerProfileManager.Instance.PrimaryProfile == null)
                {
                    return 7;
                }
                return PlayerProfileManager.Instance.PrimaryProfile.VoiceVolume;
            }

            set
            {
                if (PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.VoiceVolume = value;
                }
            }
        }

        /// <summary>
        /// Forwarded to the primary profile; false when there is none, and writes are then dropped.
        /// </summary>
        public bool ShouldMute
        {
            get
            {
                if (PlayerProfileManager.Instance.PrimaryProfile == null)
                {
                    return false;
                }
                return PlayerProfileManager.Instance.PrimaryProfile.ShouldMute;
            }

            set
            {
                if (PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.ShouldMute = value;
                }
            }
        }

        /// <summary>
        /// Unlike the forwarded settings, ShouldAnimateBlocks and ShouldVibrate are kept on this
        /// profile; the constructor sets block animation on.
        /// </summary>
        public bool ShouldAnimateBlocks { get; set; }

        public bool ShouldVibrate { get; set; }

        /// <summary>
        /// Forwarded to the primary profile; false when there is none, and writes are then dropped.
        /// </summary>
        public bool ShouldHoldToPause
        {
            get
            {
                if (PlayerProfileManager.Instance.PrimaryProfile == null)
                {
                    return false;
                }
                return PlayerProfileManager.Instance.PrimaryProfile.ShouldHoldToPause;
            }

            set
            {
                if (PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.ShouldHoldToPause = value;
                }
            }
        }

        public bool ShowSimulationsOnLeft { get; set; }

        // PlatformProfile properties
        public bool HasNetworkProfile { get; set; }

        // MachineProfile properties
        public bool IsLocal { get; private set; }

        // ProfileBase properties
        public CultureInfo CultureInfo
        {
            // Culture comes from the primary profile, or Constants.DefaultCulture when there is
            // none.
            get
            {
                if (PlayerProfileManager.Instance.PrimaryProfile == null)
                {
                    return Constants.DefaultCulture;
                }
                return PlayerProfileManager.Instance.PrimaryProfile.CultureInfo;
            }

            // The setter ignores its value, so culture here only changes through the primary
            // profile.
            set
            {
            }
        }

        public ColorMode ColorMode { get; set; }

        // PlayerProfileBase properties
        public EntitlementManager EntitlementManager { get; set; }

        public Entitlement Entitlement { get; set; }

        public bool IsLoggedInOnPlatform { get; set; }

        // PlayerProfile methods
        public void MarkCurrentLevelAsStarted()
        {
        }

        /// <summary>
        /// These level marks record nothing, so GetLevelStatus never reflects them.
        /// </summary>
        public void MarkCurrentLevelAsSkipped()
        {
        }

        public void MarkCurrentLevelAsSeen()
        {
        }

        public void MarkCurrentLevelAsCompleted(int levelId, int elapsedTIme)
        {
        }

        public void MarkCurrentLevelAsAttempted(int elapsedTIme)
        {
        }

        /// <summary>
        /// Nothing is saved; the callback, if given, runs at once on the calling thread, whatever
        /// forceSave is.
        /// </summary>
        public void AttemptToSaveGame(Action onSaveCompleted, bool forceSave)
        {
            if (onSaveCompleted != null)
            {
                onSaveCompleted();
            }
        }

        public void DeleteSavedGame()
        {
        }

        /// <summary>
        /// Any id gets a Classic status with only Id and Type set.
        /// </summary>
        public LevelStatus GetLevelStatus(int levelId)
        {
            return new LevelStatus
                       {
                           Id = levelId,
                           Type = PuzzleMode.LevelStatusType.Classic
                       };
        }

        /// <summary>
        /// The current level is reported as id 0 with Classic type.
        /// </summary>
        public LevelStatus GetCurrentLevelStatus()
        {
            return new LevelStatus
                       {
                           Id = 0,
                           Type = PuzzleMode.LevelStatusType.Classic
                       };
        }

        // ProfileBase methods
        public void Dispose()
        {
        }

        /// <summary>
        /// Assigns only when the name differs; no event is raised either way.
        /// </summary>
        public void UpdateName(string name)
        {
            if (name != this.Name)
            {
                Name = name;
            }
        }

        /// <summary>
        /// Raises CultureChanged with this profile as sender; with no subscribers nothing happens.
        /// </summary>
        public void FireCultureChanged()
        {
            if (this.CultureChanged != null)
            {
                this.CultureChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only the first id is stored; machinePlayerId is ignored.
        /// </summary>
        public void SetPlayerId(PlayerId playerId, PlayerId machinePlayerId)
        {
            PlayerId = playerId;
        }
    }
}
