/*
 * Holds one player's slot on the post-match lobby screen: their pedestal result, medals, stats and
 * particles, plus a small state machine for which panel they show (options, stats or avatar
 * selection). Display properties build names and name arguments from the player, profile and
 * settings. Update advances particles and challenge progress each frame and, when the expo idle
 * setting is on, turns a human who stays idle on the options or stats panel into a robot.
 * MoveToAvatarSelect and ExitAvatarSelect must be called in pairs, because the exit restores the
 * state saved on entry.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using OpenState = Bellalin.Common.Models.Players.OpenState;

namespace Bellalin.Common.Models.Lobby
{
	public class SimulationToConfigure : IPlayerHost, ILobbySlot
    {
        /// <summary>
        /// A snapshot of the match mode settings taken at construction. LobbyStats reads this
        /// snapshot, so later mode changes made through settings don't change which stats are
        /// listed.
        /// </summary>
        private readonly MatchModeSettings initialMatchModeSettings;
	    private ISettings settings;

		/// <summary>
		/// The state to restore when avatar selection ends.
		/// </summary>
		private ConfiguringState previousState;
		/// <summary>
		/// Seconds since the player last acted. Only Update counts it, and only under the expo idle
		/// rule.
		/// </summary>
		private float idleTime;

        /// <summary>
        /// Writes a new GamePerformance onto the player itself, so the pedestal result is stored on
        /// the IPlayer and not only in this slot. The idle timer starts at zero.
        /// </summary>
        public SimulationToConfigure( IPlayer player, ConfiguringState startingState, PedestalType pedestalType, bool isSoloWinner, bool isInLastPlace, IMedal[] medals, int numberOfPlayers, ISettings settings, AvatarSelector avatarSelector, float medalMultiplier )
		{
		    this.settings = settings;
            initialMatchModeSettings = settings.MatchModeSettings;
		    CurrentConfiguringState = startingState;
            this.Player = player;
            this.Player.GamePerformance = new GamePerformance(pedestalType, isSoloWinner, isInLastPlace);
            this.Medals = medals;
            this.Stats = player.Stats;
            this.NumberOfPlayers = numberOfPlayers;
	        this.Particles = new BoardParticleContainer();
	        this.CanChangeAvatar = true;
            this.AvatarSelector = avatarSelector;
			MarkPlayerActive();
	        MedalMultiplier = medalMultiplier;
        }

		public bool IsSelected
		{
			get;
            set;
		}

		public IPlayerProfile Profile
		{
			get { return this.Player.Profile; }
		}

		public bool CanSwap { get { return true;} }
	    /// <summary>
	    /// Only local human players can move between panels, and only while they are on the options
	    /// or stats panel, not during avatar selection.
	    /// </summary>
	    public bool CanChangeSelection
	    {
	        get
	        {
	            return Player.IsHuman && Player.PlayerType == PlayerType.Local &&
	                   (CurrentConfiguringState == ConfiguringState.ShowingOptions ||
	                    CurrentConfiguringState == ConfiguringState.ShowingStats);
	        }
	    }

		public ConfiguringState CurrentConfiguringState { get; private set; }

        public IMedal[] Medals { get; private set; }

        public IStatTracker Stats { get; private set; }

        public IPlayer Player { get; private set; }

	    public int NumberOfPlayers { get; private set; }

		public float TimeToShake { get; set; }

	    public IBoardParticleContainer Particles { get; private set; }

		public int HandicapLocks
		{
			get;
			set;
		}

		public float HelpXOffset
		{
			get
			{
				// Not supported
				return 0;
			}
		}

		public bool IsSinglePlayer { get { return !settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer; } }

		public PlatformType PlatformType { get { return Player.LocalController.PlatformInputType; } }

        public PlatformServicesType PlatformServicesType { get { return Player.Profile.PlatformServicesType; } }

		public PlayerType PlayerTypeForDisplay { get { return Player.PlayerTypeForDisplay; } }

		public OpenState OpenState { get { return Player.OpenState; } }

		public bool IsStoryMode { get { return settings.MatchModeSettings.ModeType.IsStoryMode(); } }

		public bool IsInfinipuzzle { get { return settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle; } }

		public StatType[] LobbyStats { get { return initialMatchModeSettings.LobbyStats; } }

		public ISettings Settings
		{
			get
			{
				return this.settings;
			}
		}

		public int Slot { get { return Player.Slot; } }

	    public bool CanChangeAvatar { get; set; }

		public int CharacterIndex { get { return Player.CharacterIndex; } }

		/// <summary>
		/// Arguments for the formatted name that PlayerName chooses. There are none for the
		/// party-mode entitlement. A named profile gives the name alone, or the name plus the guest
		/// id when the id is non-zero. An unnamed human outside story mode gives the name. Every
		/// other case gives none.
		/// </summary>
		public object[] PlayerNameArgs
		{
			get
			{
				if (Player.PlayerTypeForDisplay.IsHuman())
				{
					if (Profile.Entitlement.Name == StringId.PartyModeSku)
					{
						return new object[0];
					}

					if (!string.IsNullOrEmpty(Player.Profile.Name))
					{
						uint guestId = Player.Profile.GuestId;
						return guestId <= 0 ? new[] { (object)Player.Name } : new[] { (object)Player.Name, guestId };
					}

					if (!IsStoryMode)
					{
						return new object[] { Player.Name };
					}
				}

				return new object[0];
			}
		}

        public StringId Title { get; private set; }

        public StringId Subtitle { get; private set; }

		public bool IsTitleDirty { get; set; }

		public bool ShowUpArrow { get; private set; }

		public bool ShowDownArrow { get; private set; }

		public bool ShouldHide { get; set; }
		
		public bool TreatLocalAsClosed { get { return !settings.GameServiceSettings.LocalMultiplayerAvailable; } }
		/// <summary>
		/// For party mode, or for a non-human in story mode, this is the avatar's name. A named
		/// profile gives PlayerName, or GuestName when it has a guest id but no network profile. An
		/// unnamed human gets the selected story world's character in story mode, otherwise the
		/// avatar. Other non-humans are described by their open state, and an unknown state throws.
		/// </summary>
		public StringId PlayerName
		{
			get
			{
				StringId result;
				if (Player.PlayerTypeForDisplay.IsHuman())
				{
					if (Profile.Entitlement.Name == StringId.PartyModeSku)
					{
						AvatarType avatarType = (AvatarType)this.Player.CharacterIndex;
						result = avatarType.ToStringId();
					}
					else
					{
						if (!string.IsNullOrEmpty(Player.Profile.Name) )
						{
							result = StringId.PlayerName;
							uint guestId = Player.Profile.GuestId;
							if (guestId > 0 && !Profile.HasNetworkProfile)
							{
								result = StringId.GuestName;
							}
						}
						else
						{
							result = IsStoryMode && settings.PuzzleSettings.SelectedWorld != null ? settings.PuzzleSettings.SelectedWorld.Player.ToStringId() : ((AvatarType)Player.CharacterIndex).ToStringId();
						}
					}
				}
				else  if (IsStoryMode)
				{
					AvatarType avatarType = (AvatarType)this.Player.CharacterIndex;
					result = avatarType.ToStringId();
				}
				else 
				{
					switch (Player.OpenState)
					{
						case OpenState.OpenFriends:
							result = StringId.OpenFriendsName;
							break;

						case OpenState.OpenLocal:
							result = settings.GameServiceSettings.LocalMultiplayerAvailable ? StringId.OpenLocalName : StringId.LocalMultiplayerDisabled;
							break;

						case OpenState.OpenPublic:
							result = StringId.OpenPublicName;
							break;

						default:
							throw new System.ArgumentOutOfRangeException("OpenState");
					}
				}

				return result;
			}
		}

        public AvatarSelector AvatarSelector { get; private set; }

	    public float MedalMultiplier { get; private set; }

	    public bool SupportsLeaderboard => Profile.Entitlement.CanViewLeaderboards == FeatureAvailability.Unlocked;

	    public LobbySlotType SlotType => LobbySlotType.Simulation;

	    public IController Controller => Player.LocalController;

        public IChallengeMaker ChallengeMaker => Player.Challenges;

	    /// <summary>
	    /// Progress is shown only for a profile with a network profile whose player's avatar is not
	    /// GrayBlob.
	    /// </summary>
	    public bool ShowProgress => Player.Profile.HasNetworkProfile && Player.AvatarType != AvatarType.GrayBlob;

        public void MoveToStats()
		{
			CurrentConfiguringState = ConfiguringState.ShowingStats;
		}

        /// <summary>
        /// Returns to the options panel from any state.
        /// </summary>
        public void RevertToNone()
        {
			CurrentConfiguringState = ConfiguringState.ShowingOptions;
		}

        /// <summary>
        /// Saves the current state, resets the idle clock, and hides this player's first matching
        /// dancing avatar in the static list on Games.Versus.
        /// </summary>
        public void MoveToAvatarSelect()
        {
			this.previousState = CurrentConfiguringState;
		    this.CurrentConfiguringState = ConfiguringState.ShowingAvatarSelection;
			this.MarkPlayerActive();

			// Hide this player's dancing avatar
			var su = this.Player;
			var dancingAvatars = Games.Versus.DancingAvatars;
			for (var i = 0; i < dancingAvatars.Count; ++i)
			{
				if (dancingAvatars[i].Player == su)
				{
					dancingAvatars[i].ShouldHide = true;
					break;
				}
			}
        }

	    /// <summary>
	    /// Restores the state saved on entry and stores ShowingAvatarSelection as the previous
	    /// state. A second exit without a new entry would therefore land back in avatar selection,
	    /// and that case is logged as an error first.
	    /// </summary>
	    public void ExitAvatarSelect()
		{
			if (this.previousState == ConfiguringState.ShowingAvatarSelection )
			{
				Trace.Log( TraceLevel.Error, TraceComponent.Configuring, "Going from avatar selection to avatar selection" );
			}

		    this.CurrentConfiguringState = previousState;
			this.previousState = ConfiguringState.ShowingAvatarSelection;
			MarkPlayerActive();
		}

	    public void MarkPlayerActive()
		{
			this.idleTime = 0;
		}

		/// <summary>
		/// The idle clock runs only when the expo setting is on, the player is on the options or
		/// stats panel outside story mode, and the player is a human who isn't Ready. When it
		/// reaches 30 seconds, the player is put back on options, turned into a robot, and the
		/// clock is reset. For example, at 0.016 seconds per frame that takes 1875 frames.
		/// </summary>
		public void Update( float elapsedTime )
		{
            Particles.Update(elapsedTime);
		    Player.Challenges.Progress.Update(elapsedTime);

		    if( settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong )
		    {
		        const float MaxIdleTimeBeforeMakingRobot = 30.0f;
		        bool isInBottomScreen = CurrentConfiguringState == ConfiguringState.ShowingStats ||
		                                CurrentConfiguringState == ConfiguringState.ShowingOptions;
                if (isInBottomScreen && !IsStoryMode && Player.IsHuman && Player.PlayerState != PlayerState.Ready && idleTime < MaxIdleTimeBeforeMakingRobot)
                {
                    idleTime += elapsedTime;
                    if( idleTime >= MaxIdleTimeBeforeMakingRobot )
                    {
                        CurrentConfiguringState = ConfiguringState.ShowingOptions;
                        Player.MakeRobot();
                        MarkPlayerActive();
                    }
                }
            }
        }

		/// <summary>
		/// Never consumes input; it always returns false.
		/// </summary>
		public bool OnInput(ActionType input)
		{
			return false;
		}
    }
}
