/*
 * Holds one player's profile, with most settings properties reading and writing straight through
 * to PlayerSettings; many setters also stamp a matching Version field with Constants.Now(). The
 * local constructor loads from the repository, fills in defaults and hooks challenge completion to
 * saving. The remote constructor has no repository, so save and delete requests do no persistence
 * there. The level-marking methods update PlayerSettings for SelectedLevelId and then call
 * AttemptToSaveGame, which skips a save when LastTick has not moved since the previous one unless
 * a callback is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.DancingAvatars;
using System.Globalization;
using Bellalin.Common.Models.Entitlements;

namespace Bellalin.Common.Models.Players.Profiles {
	public class NetworkProfile : INetworkProfile {
		public event EventHandler CultureChanged;
		
		private readonly IPlayerRepository playerRepository;
		private VoiceState voiceState;
		private DateTime lastTalkTime;
		/// <summary>
		/// Value of LastTick at the most recent save, compared by AttemptToSaveGame to skip repeat
		/// saves within the same tick.
		/// </summary>
		private uint tickForLastSave;

		EntitlementManager entitlementManager;

        /// <summary>
        /// Local profile: PlayerSettings, Stats and Challenges exist before Load receives this
        /// profile, so the repository fills these in rather than being overwritten by them
        /// afterwards.
        /// </summary>
        public NetworkProfile(PlayerId playerId, string name, IPlayerRepository playerRepository, ISettings settings, PlatformServicesType platformServicesType, EntitlementManager entitlementManager) {
			IsLocal = true;
			// Passing Empty as the parent makes MachineParentId come from the id's own parent, or
			// from the id itself.
			SetPlayerId(playerId, PlayerId.Empty);
			this.playerRepository = playerRepository;
	        // Sentinel, so the first AttemptToSaveGame saves unless LastTick also equals
	        // uint.MaxValue.
	        this.tickForLastSave = uint.MaxValue;
            this.entitlementManager = entitlementManager;

            this.PlayerSettings = new PlayerSettings();
	        this.Stats = new StatTracker(this);
	        this.Challenges = new ChallengeMaker(new RandomHelper(), this, new ChallengeBucketManager());
	
	        this.playerRepository.Load(this, this.PlayerId);
            
            if (PlayerSettings.CharacterIndex != null)
            {
                // Assigning the loaded value back through the setter finds it unchanged, so
                // CharacterIndexVersion is not restamped.
                CharacterIndex = PlayerSettings.CharacterIndex.Value;
            }
            else
            {
                CharacterIndex = PlayerSettings.UnlockableSettings.GetRandomUnlockedAvatar();
            }
            
			Handicap = PlayerSettings.CurrentHandicap;
	
			// Defaults are written straight to PlayerSettings, so unlike the MultiplayerSettings
			// property setter no MultiplayerSettingsVersion is stamped.
			if (PlayerSettings.MultiplayerSettings == null) {
				PlayerSettings.MultiplayerSettings = new MultiplayerSettings(){
					DefaultModeType = ModeType.PuzzleRace, 
					BattleModeLastPlayed = ModeType.Elimination
				};
			}
	
			HistoryAckManager = new History.HistoryAckManager();
			IsMutingLocalMachine = true;
			MessageQueue = new History.MessageQueue();
            PlatformServicesType = platformServicesType;
			PlayerHistory = new History.PlayerHistory();
	
			// Each completed challenge then triggers a save and an achievement update; Dispose
			// removes this handler.
			this.Challenges.ChallengeCompleted += new EventHandler<ChallengeEventArgs>(OnChallengeCompleted);
	
	        UpdateName(name);

            // The dancing avatar copies CharacterIndex only here; the CharacterIndex setter does
            // not update it later.
            DancingAvatar = new DancingAvatar();
            DancingAvatar.IsEnabled = false;
            DancingAvatar.CharacterIndex = CharacterIndex;
            DancingAvatar.CanChangeAvatar = true;
            IsLoggedInOnPlatform = true;
		}
		
		/// <summary>
		/// Remote profile: with no repository, AttemptToSaveGame only runs its callback, and
		/// DeleteSavedGame and Dispose persist nothing. Challenges is a NullChallengeMaker with no
		/// handler attached, and PlayerSettings keeps fresh defaults, so MultiplayerSettings is not
		/// defaulted here.
		/// </summary>
		public NetworkProfile(PlayerId playerId, string name, IStatTracker stats, EntitlementManager entitlementManager) {
            this.entitlementManager = entitlementManager;

			IsLocal = false;
			playerRepository = null;
			PlayerSettings = new PlayerSettings();
			Stats = stats ?? new StatTracker(this);
			Challenges = new NullChallengeMaker(new NullProfile(playerId), playerId.PlayerType);
			HistoryAckManager = new History.HistoryAckManager();
			MessageQueue = new History.MessageQueue();
			PlatformServicesType = Models.PlatformServices.PlatformServicesType.Other;
			PlayerHistory = new History.PlayerHistory();
			SetPlayerId(playerId, PlayerId.Empty);
			UpdateName(name);			
			IsLoggedInOnPlatform = true;
		}

        public bool IsLocal {
			get;
			private set;
		}

		public bool IsMutingLocalMachine { get; set; }

		public string Name { get; protected set; }

		public uint GuestId { get; set; }

		public IChallengeMaker Challenges { get; private set; }
		public IPlayerSettings PlayerSettings { get; set; }
		public IStatTracker Stats { get; set; }

		/// <summary>
		/// Reads 0 while no index is stored. The setter stamps the version only on change: stored
		/// null, set 3 stores 3 and stamps; setting 3 again does nothing.
		/// </summary>
		public int CharacterIndex {
			get { return PlayerSettings.CharacterIndex.GetValueOrDefault(); }

			set {
				if (PlayerSettings.CharacterIndex.GetValueOrDefault() != value) {
					PlayerSettings.CharacterIndex = value;
					PlayerSettings.CharacterIndexVersion = Constants.Now();
				}
			}
		}

		/// <summary>
		/// Unlike CharacterIndex and Handicap, this setter stamps its version on every assignment,
		/// even when the value is the same.
		/// </summary>
		public PlayerType[] DefaultPlayerTypes {
			get { return PlayerSettings.DefaultPlayerTypes; }

			set {
				PlayerSettings.DefaultPlayerTypes = value;
				PlayerSettings.DefaultPlayerTypesVersion = Constants.Now();
			}
		}

		public int Handicap {
			get { return PlayerSettings.CurrentHandicap; }

			set {
				if (PlayerSettings.CurrentHandicap != value) {
					PlayerSettings.CurrentHandicap = value;
					PlayerSettings.CurrentHandicapVersion = Constants.Now();
				}
			}
		}
		public int FirstPlayedRoundId { get; set; }

		public uint LastTick { get; set; }
		public int SelectedWorld {
			get { return PlayerSettings.CurrentSelectedWorld.GetValueOrDefault(); }

			set {
				Trace.Log(TraceLevel.Info, TraceComponent.Overworld, "Changing SelectedWorld {0} => {1}", PlayerSettings.CurrentSelectedWorld, value);
				PlayerSettings.CurrentSelectedWorld = value;
				PlayerSettings.CurrentSelectedWorldVersion = Constants.Now();
			}
		}

		public int SelectedLevelId {
			get { return PlayerSettings.CurrentSelectedLevelId.GetValueOrDefault(); }

			set {
				PlayerSettings.CurrentSelectedLevelId = value;
				PlayerSettings.CurrentSelectedLevelIdVersion = Constants.Now();
			}
		}
		public UnlockableSettings UnlockableSettings {
			get { return PlayerSettings.UnlockableSettings; }
		}

		/// <summary>
		/// Like the other LimitSettings properties below, assigning always stamps the Version, even
		/// when the same object is assigned again.
		/// </summary>
		public LimitSettings TugOfWarSettings {
			get { return PlayerSettings.TugOfWarSettings; }

			set {
				PlayerSettings.TugOfWarSettings = value;
				PlayerSettings.TugOfWarSettingsVersion = Constants.Now();
			}
		}

		public LimitSettings PuzzleRaceSettings {
			get { return PlayerSettings.PuzzleRaceSettings; }

			set {
				PlayerSettings.PuzzleRaceSettings = value;
                PlayerSettings.PuzzleRaceSettingsVersion = Constants.Now();
			}
		}

		public LimitSettings EliminationSettings {
			get { return PlayerSettings.EliminationSettings; }

			set {
				PlayerSettings.EliminationSettings = value;
                PlayerSettings.EliminationSettingsVersion = Constants.Now();
			}
		}

		public LimitSettings FreeplaySettings {
			get { return PlayerSettings.FreeplaySettings; }

			set {
				PlayerSettings.FreeplaySettings = value;
				PlayerSettings.FreeplaySettingsVersion = Constants.Now();
			}
		}

		public LimitSettings InfinipuzzleSettings {
			get { return PlayerSettings.InfinipuzzleSettings; }

			set {
				PlayerSettings.InfinipuzzleSettings = value;
				PlayerSettings.InfinipuzzleSettingsVersion = Constants.Now();
			}
		}

		public LimitSettings PracticePuzzleSettings {
			get { return PlayerSettings.PracticePuzzleSettings; }

			set {
				PlayerSettings.PracticePuzzleSettings = value;
				PlayerSettings.PracticePuzzleSettingsVersion = Constants.Now();
			}
		}

		/// <summary>
		/// These flags, and the volume and mute properties further down, write through without
		/// stamping any Version field.
		/// </summary>
		public bool HasMoved {
			get { return PlayerSettings.HasMoved; }

			set {
				PlayerSettings.HasMoved = value;
			}
		}

		public bool HasFired {
			get { return PlayerSettings.HasFired; }

			set {
				PlayerSettings.HasFired = value;
			}
		}

		public bool HasSnapped {
			get { return PlayerSettings.HasSnapped; }

			set {
				PlayerSettings.HasSnapped = value;
			}
		}

		public bool HasRaisedMarathonGlass {
			get { return PlayerSettings.HasRaisedMarathonGlass; }

			set {
				PlayerSettings.HasRaisedMarathonGlass = value;
			}
		}

		public bool HasShownMatchExactlyThreeNote {
			get { return PlayerSettings.HasShownMatchExactlyThreeNote; }

			set {
				PlayerSettings.HasShownMatchExactlyThreeNote = value;
			}
		}
		
		public MultiplayerSettings MultiplayerSettings {
			get { return PlayerSettings.MultiplayerSettings; }

			set {
				PlayerSettings.MultiplayerSettings = value;
				PlayerSettings.MultiplayerSettingsVersion = Constants.Now();
			}
		}

		public PlayerId PlayerId { get; private set; }
		public MultiplayerProfileState MultiplayerProfileState { get; set; }
		public bool InMenu { get; set; }
		public bool IsReady { get; set; }
		public int Slot { get; set; }
		public uint IntroductionTick { get; set; }
		public int LastRank { get; set; }
		public uint LocalStateHistoryTick { get; set; }
		public ulong MachineId { get; set; }
		public PlayerId MachineParentId { get; set; }
		public IHistoryAckManager HistoryAckManager { get; private set; }
		public IPicture Picture { get; set; }
        public PlatformServicesType PlatformServicesType { get; private set; }
		public IPlayerHistory PlayerHistory { get; private set; }
		public MessageQueue MessageQueue { get; private set; }
		public IVoiceChannel VoiceChannel { get; set; }
		public DancingAvatar DancingAvatar { get; private set; }

		/// <summary>
		/// Entitlement is looked up for the current PlayerId on every read, so it follows later
		/// SetPlayerId calls.
		/// </summary>
		public EntitlementManager EntitlementManager { get { return this.entitlementManager; } }

		public Entitlement Entitlement { get { return entitlementManager.GetEntitlementFor(this.PlayerId); } }

        public bool IsLoggedInOnPlatform { get; set; }

		/// <summary>
		/// Talking decays to Quiet only when read: set Talking at 0 ms, a read at 250 ms returns
		/// Talking, a read at 350 ms returns Quiet and also sets NetworkVoiceState to Quiet.
		/// </summary>
		public VoiceState VoiceState {
			get {
				if (voiceState == VoiceState.Talking) {
					DateTime now = DateTime.Now;
					if ((now - lastTalkTime).TotalMilliseconds > 300) {
						voiceState = VoiceState.Quiet;
						NetworkVoiceState = VoiceState.Quiet;
					}
				}

				return voiceState;
			}

			set {
				voiceState = value;
				// Setting Talking again refreshes lastTalkTime and keeps the state alive; setting
				// any other state leaves NetworkVoiceState unchanged.
				if (value == VoiceState.Talking)
					lastTalkTime = DateTime.Now;
			}
		}

		public VoiceState NetworkVoiceState { get; set; }
		public byte[] AdditionalData { get; set; }

		public int SoundVolume {
			get { return PlayerSettings.SoundVolume; }
			set { PlayerSettings.SoundVolume = value; }
		}
		
		public int MusicVolume {
			get { return PlayerSettings.MusicVolume; }
			set { PlayerSettings.MusicVolume = value; }
		}
		
		public int VoiceVolume {
			get { return PlayerSettings.VoiceVolume; }
			set { PlayerSettings.VoiceVolume = value; }
		}
		
		public bool ShouldMute {
			get { return PlayerSettings.ShouldMute; }
			set { PlayerSettings.ShouldMute = value; }
		}

		public bool ShouldAnimateBlocks {
			get { return PlayerSettings.ShouldAnimateBlocks; }

			set {
				PlayerSettings.ShouldAnimateBlocks = value;
                PlayerSettings.ShouldAnimateBlocksVersion = Constants.Now();
			}
		}

		public bool ShouldVibrate {
			get { return PlayerSettings.ShouldVibrate; }

			set {
				PlayerSettings.ShouldVibrate = value;
				PlayerSettings.ShouldVibrateVersion = Constants.Now();
			}
		}

		public bool ShouldHoldToPause {
			get { return PlayerSettings.ShouldHoldToPause; }

			set {
				PlayerSettings.ShouldHoldToPause = value;
				PlayerSettings.ShouldHoldToPauseVersion = Constants.Now();
			}
		}

		public bool ShowSimulationsOnLeft {
			get { return PlayerSettings.ShowSimulationsOnLeft; }

			set {
				PlayerSettings.ShowSimulationsOnLeft = value;
				PlayerSettings.ShowSimulationsOnLeftVersion = Constants.Now();
			}
		}

		/// <summary>
		/// True for Network player types, or for any profile with AdditionalData attached, even an
		/// empty array.
		/// </summary>
		public bool HasNetworkProfile {
			get { return this.PlayerId.PlayerType == PlayerType.Network || AdditionalData != null; }
		}

		public CultureInfo CultureInfo {
			get { return PlayerSettings.CultureInfo; }

			set {
				// CultureInfo does not overload !=, so this compares references, and a different
				// instance of the same culture still counts as a change. A change turns off
				// UseSystemCulture and raises CultureChanged with null event args; no Version is
				// stamped.
				if (PlayerSettings.CultureInfo != value) {
					PlayerSettings.CultureInfo = value;
					PlayerSettings.UseSystemCulture = false;

					if (CultureChanged != null)
						CultureChanged(this, null);
				}
			}
		}

		public ColorMode ColorMode {
			get { return PlayerSettings.ColorMode; }

			set {
				PlayerSettings.ColorMode = value;
				PlayerSettings.ColorModeVersion = Constants.Now();
			}
		}

		public int NumberOfAvailableSkips {
			get { return PlayerSettings.NumberOfAvailableSkips; }
		}

        public void SetPlatformServicesType(PlatformServicesType platformServicesType)
        {
            this.PlatformServicesType = platformServicesType;
        }

		/// <summary>
		/// These Mark methods act on SelectedLevelId, so it must be set to the intended level
		/// before calling them.
		/// </summary>
		public void MarkCurrentLevelAsStarted() {
			PlayerSettings.MarkLevelAsStarted(SelectedLevelId);
			AttemptToSaveGame(null, false);
		}

		public void MarkCurrentLevelAsSkipped() {
			PlayerSettings.MarkLevelAsSkipped(SelectedLevelId, true);
			AttemptToSaveGame(null, false);
		}

		public void MarkCurrentLevelAsSeen() {
			PlayerSettings.MarkLevelAsSeen(SelectedLevelId);
			AttemptToSaveGame(null, false);
		}

		/// <summary>
		/// Eligibility is read from the selected level's status before completion is recorded. Type
		/// qualifies when it is Classic (not attempted) or lies in [SPBase, Win): not cleared yet.
		/// </summary>
		public void MarkCurrentLevelAsCompleted(int levelId, int elapsedTime) {
			LevelStatus status = GetCurrentLevelStatus();
			bool isEligibleLevel = status.Type == LevelStatusType.Classic || (status.Type >= LevelStatusType.SPBase && status.Type < LevelStatusType.Win);

			// Completion is recorded for the levelId argument, while eligibility above and the
			// skip check below read the status of SelectedLevelId.
			PlayerSettings.MarkLevelAsCompleted(levelId, elapsedTime);

			if (isEligibleLevel) {
				PlayerSettings.UnlockableSettings.UnlockSettingsForLevelCompletion(levelId);
			}

			// A level completed after being skipped has its skip flag cleared.
			if (GetCurrentLevelStatus().IsSkipped) {
				PlayerSettings.MarkLevelAsSkipped(levelId, false);
			}

			AttemptToSaveGame(null, false);
		}

		public void MarkCurrentLevelAsAttempted(int elapsedTIme) {
			PlayerSettings.MarkLevelAsAttempted(SelectedLevelId, elapsedTIme);
			AttemptToSaveGame(null, false);
		}

		/// <summary>
		/// Saves when a repository exists and either LastTick has moved since the last save or a
		/// callback is given, so a caller waiting on a callback always gets a save. Example:
		/// LastTick 100, last save at 100, no callback means nothing happens. forceSave plays no
		/// part in this decision and is only passed on to the repository.
		/// </summary>
		public void AttemptToSaveGame(Action onSaveCompleted, bool forceSave) {
			if (playerRepository != null && (LastTick != tickForLastSave || onSaveCompleted != null)) {
		        SaveProfile(onSaveCompleted, forceSave);
				// Recorded once Save returns, whether or not the repository has finished by then.
				tickForLastSave = LastTick;
            } else if (onSaveCompleted != null) {
		        onSaveCompleted();   
			}
		}

		public void DeleteSavedGame() {
			if (playerRepository != null)
				playerRepository.Delete(this, PlayerId);
		}

		public LevelStatus GetLevelStatus(int levelId) {
			return PlayerSettings.GetLevelStatus(levelId);
		}

		public LevelStatus GetCurrentLevelStatus() {
			return PlayerSettings.GetLevelStatus(SelectedLevelId);
		}

		public void Dispose() {
			Trace.Log(TraceLevel.Info, TraceComponent.Profile, "Disposing network profile");
			// Only local profiles unhook and save; this save is forced and ignores the tick check.
			if (playerRepository != null) {
				Challenges.ChallengeCompleted -= OnChallengeCompleted;
				SaveProfile(null, true);
			}
		}
		
		public void UpdateName(string name) {
			if (name != Name) {
				Trace.Log(TraceLevel.Info, TraceComponent.Profile, "Updated {0} name from {1} to {2}", PlayerId.ToString(), Name, name);
				Name = name;
			}
		}
		
		public void SetPlayerId(PlayerId playerId, PlayerId machineParentId) {
			// Decided from the previous id before it is replaced. Machine ids are recomputed only
			// when that id was Empty or fake, or an explicit parent is given. Replacing one real
			// id with another using an Empty parent keeps the old MachineParentId and MachineId.
			bool forceUpdate = PlayerId == PlayerId.Empty || PlayerId.IsFake || machineParentId != PlayerId.Empty;
			PlayerId = playerId;

			if (forceUpdate) {
				// Parent precedence: explicit parent, else the id's own parent, else the id
				// itself; MachineId is that parent's NetworkId.
				MachineParentId = machineParentId != PlayerId.Empty ? machineParentId : (playerId.HasParent ? playerId.ParentPlayer : playerId);
				MachineId = MachineParentId.NetworkId;
			}
		}

		void SaveProfile(Action onSaveCompleted, bool forceSave) {
			playerRepository.Save(this, PlayerId, onSaveCompleted, forceSave);
		}

		void OnChallengeCompleted(object sender, ChallengeEventArgs e) {
			AttemptToSaveGame(null, false);
			// The total challenge count is reported as progress toward the 25-challenge
			// achievement after the save request.
			AchievementTracker.Instance.UpdateAchievementProgress(this, AchievementId.Complete25Challenges, Challenges.TotalChallengeCount);
		}
	}
}
