/*
 * Runs the game's top-level screen flow as three layers: a main state, an optional overlay over
 * it, and an optional alert above both. A stack of (main, overlay) snapshots records where to
 * return. States ask for changes by raising StateChanged, StatePopped and OverlayClosed. The
 * handlers work out the new trio and pass it to UpdateStates, the only method that assigns the
 * current states, moves event subscriptions and calls Exit and Enter. Update drives input, the
 * states, sessions, presence and the attract timer each frame. Platform popups become AlertMenu
 * states, and they are queued while an alert is showing, while the game is in the background, or
 * until two updates have run.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
using Music = Bellalin.Common.Models.Sounds.Music;

namespace Bellalin.Common.Models.Games
{
	public sealed class Game
	{
		private readonly IInputManager input;
		private readonly IVersus versus;
		private readonly ISessionManager sessionManager;
		private readonly ISettings settings;
		/// <summary>
		/// Each entry is a snapshot taken before a push or an alert. One is the main state and Two
		/// is the overlay, or null when there was none. OnStatePopped and PopOverlays restore from
		/// it.
		/// </summary>
		private readonly Stack<Tuple<IGameState, IGameState>> states;
		private readonly PresenceManager presenceManager;

		private IGameState currentMainState;
		private IGameState currentOverlayState;
		/// <summary>
		/// The topmost visible state: the alert, else the overlay, else the main state. Only this
		/// state is subscribed to the change events and gets Exit and Enter.
		/// </summary>
		private IGameState currentActualState;
		/// <summary>
		/// Holds a pop target that was requested while closing an alert with more alerts queued
		/// behind it, so the target can be applied once the last queued alert closes.
		/// </summary>
		private GameStateType backoutOfAlertState = GameStateType.None;

		private float timeUntilAttract;
		/// <summary>
		/// Set by UpdateStates and cleared at the start of Update. While it is set, OnInputDetected
		/// swallows input, so a press that caused a transition does not also reach the new state in
		/// the same frame.
		/// </summary>
		private bool gameStateChangedThisFrame;

		private IPlayerProfileManager profileManager;
		private IPlayerProfile activeProfile;
		private AvatarType[] avatars;

		private IPlatformServices platformServices;
		private ISoundPlayer soundPlayer;
		/// <summary>
		/// Popups waiting to be shown, oldest first.
		/// </summary>
		List<GenericPopupEventArgs> queuedAlerts;
		/// <summary>
		/// Args of the alert currently on screen, used to match a cancellation from the platform
		/// against it.
		/// </summary>
		GenericPopupEventArgs currentAlertArgs;

		/// <summary>
		/// Counts up to two and then stops. Popups raised before the second update are only queued,
		/// and the oldest one is shown on that update.
		/// </summary>
		int numberOfUpdates;
		/// <summary>
		/// Guards UpdateStates against being entered again while it is running.
		/// </summary>
		private bool updatingState;

		public Game(IPlayerProfileManager profileManager, IGameState root, IGameState startingState, IGameState startingAlertState, IInputManager input, IVersus versus,
			ISettings settings, ISessionManager sessionManager, IScoreboardService scoreboardService, PresenceManager presenceManager, IPlatformServices platformServices, ISoundPlayer soundPlayer)
		{
			this.profileManager = profileManager;
			this.profileManager.ProfilesChanged += OnProfilesChanged;

			this.input = input;

			this.sessionManager = sessionManager;
			this.sessionManager.PendingSessionAvailable += OnPendingSessionAvailable;

			this.versus = versus;
			Versus.DancingAvatars.Clear();

			this.settings = settings;
			Settings = settings;
			this.input.InputDetected += OnInputDetected;

			states = new Stack<Tuple<IGameState, IGameState>>();
			this.presenceManager = presenceManager;
			avatars = new AvatarType[] { AvatarType.Goblin, AvatarType.LichKing, AvatarType.JungleKing, AvatarType.SausageKing, AvatarType.QueenBee, AvatarType.QueenOfTheNile, 
				AvatarType.SeaQueen, AvatarType.SnowQueen, AvatarType.DancingQueen, AvatarType.HomecomingKing, AvatarType.QueenOfHearts, AvatarType.TheKing};

			CurrentAvatar = avatars[RandomHelper.RandomBetweenInt(0, avatars.Length)];
			// Rerolls CurrentAvatar until it differs from the primary profile's character.
			SetNonHostAvatarForMenu();

			ScoreboardService = scoreboardService;


			activeProfile = this.profileManager.PrimaryProfile;
			this.soundPlayer = soundPlayer;
			SoundPlayer = soundPlayer;

			queuedAlerts = new List<GenericPopupEventArgs>();
			currentAlertArgs = null;

			this.platformServices = platformServices;

			// The root goes on the stack under the starting state so that a pop returns to it.
			// When the starting state is the root, nothing is pushed.
			if (startingState != root && root != null)
				states.Push(new Tuple<IGameState, IGameState>(root, null));
			// With a starting alert, the state beneath it (the starting state, or the root if
			// there is none) is pushed as well. This mirrors how an alert normally saves the
			// current pair before it shows.
			if (startingAlertState != null)
			{
				var startState = startingState != null ? startingState : root;
				states.Push(new Tuple<IGameState, IGameState>(startState, null));
			}
			// The overlay is null, so the starting state becomes the main state. The topmost of
			// the given states is subscribed and entered.
			UpdateStates(startingState, null, startingAlertState);
		}

		/// <summary>
		/// These are static, so code without a Game reference can reach them. Each constructor call
		/// overwrites Settings and SoundPlayer.
		/// </summary>
		public static ISoundPlayer SoundPlayer { get; private set; }
		public static IScoreboardService ScoreboardService { get; set; }
		public static ISettings Settings { get; set; }
		public static bool PreloadUnlockPending { get; set; }
		public static TrialExpired.UpsellReason LastUpsellReason { get; set; }

		public IGameState CurrentState
		{
			// Leaves out the alert: returns the overlay if there is one, otherwise the main state.
			get { return currentOverlayState ?? currentMainState; }
		}

		public IGameState CurrentMainState
		{
			get { return currentMainState; }
		}

		public IGameState CurrentOverlayState
		{
			get { return currentOverlayState; }
		}

		public IGameState CurrentAlertState { get; private set; }

		public AvatarType CurrentAvatar { get; private set; }

		public int ActiveTransitionCount { get; set; }
        
		public bool ShowProfileWhenNameIsEmpty
		{
			get { return settings.GameServiceSettings.ShowProfileWhenEmpty && !profileManager.PartyMode; }
		}

		public BackgroundType ActiveProfilesBackground
		{
			get
			{
				return activeProfile == null
					? BackgroundType.Default
					: ((AvatarType)activeProfile.CharacterIndex).GetBackgroundForAvatar();
			}
		}

		public BackgroundType CurrentBackground
		{
			// Falls back in order: the main state's own background, then the match's, then the
			// menu avatar's. currentMainState is read without a null check, so a main state must
			// exist.
			get { return currentMainState.BackgroundType ?? versus.CurrentBackground ?? CurrentAvatar.GetBackgroundForAvatar(); }
		}

		public Music? CurrentMusic
		{
			get { return currentMainState.Music; }
		}

		public Music? CurrentAmbience
		{
			get { return CurrentBackground.ToAmbience(); }
		}

		public bool BringAvatarToForeground
		{
			get { return CurrentState.BringAvatarToForeground; }
		}

		/// <summary>
		/// Returns the index of the first simulation whose local controller is the host, or -1 when
		/// there is no match. If no controller is the host, the result equals the number of
		/// simulations. For example, with three simulations and the host in the second, the result
		/// is 1.
		/// </summary>
		public int HostSlot
		{
			get
			{
				if (versus == null || versus.Match == null)
					return -1;
				var hostSlot = 0;
				foreach (var simulation in versus.Match.Simulations)
				{
					if(simulation.Player.LocalController.IsHost)
						break;
					++hostSlot;
				}
				return hostSlot;
			}
		}

		public ForegroundType CurrentForeground
		{
			get
			{
				// A state with no foreground type of its own uses the match's foreground.
				var foreground = CurrentState.ForegroundType;
				if (foreground == null)
					return versus.CurrentForeground;
				return foreground.GetValueOrDefault();
			}
		}

		public float ForegroundXOffset
		{
			get 
			{
				if (versus != null)
					return versus.XOffset;

				return 0;
			}
		}

		public float BackgroundXOffset
		{
			get
			{
				// The background is shifted only in portrait mode, and only on these menu screens,
				// by an amount chosen per background.
				if (!settings.GameServiceSettings.IsInPortraitMode)
					return 0;
				
				switch (CurrentMainState.GameStateType)
				{
					case GameStateType.Challenges:
					case GameStateType.SelectMode:
					case GameStateType.SelectMultiplayerMode:
					case GameStateType.Title:
						return GetBackgroundOffset();
					default:
						return 0;
				}
			}
		}

		public TransitionType CurrentTransition
		{
			get { return CurrentState.TransitionType; }
		}

		public int CurrentBackgroundSpeed
		{
			get { return versus.CurrentBackgroundSpeed; }
		}

		public IPlayerProfileManager ProfileManager
		{
			get { return profileManager; }
		}

		/// <summary>
		/// Subscribes to platform popup events and drains popups the platform raised before the
		/// game existed. The handlers are added again on every call.
		/// </summary>
		public void ProcessAlerts()
		{
			if (platformServices != null)
			{
				platformServices.GenericPopupEvent += OnGenericPopupRequired;
				platformServices.GenericPopupCancelledEvent += OnGenericPopupCancelled;

				// in case the platform has alerts pending before game init
				currentAlertArgs = null;
				if (platformServices.PendingPopupEvents.Count > 0)
				{
					// Before the second update OnGenericPopupRequired only queues, so the first
					// pending popup lands in queuedAlerts ahead of the rest, which are then
					// appended in order.
					OnGenericPopupRequired(this, platformServices.PendingPopupEvents[0]);
					currentAlertArgs = platformServices.PendingPopupEvents[0];
					for (int i = 1; i < platformServices.PendingPopupEvents.Count; ++i)
					{
						queuedAlerts.Add(platformServices.PendingPopupEvents[i]);
					}
					// Cleared so the same pending popups are not taken in twice.
					platformServices.PendingPopupEvents.Clear();
				}

				if (platformServices.PlatformOverlay != null)
					platformServices.PlatformOverlay.OnIsGameInBackgroundChanged += IsGameInBackgroundChanged;

				platformServices.OnProcessAlerts();
			}
		}

		public void Update(float elapsedTime)
		{
			// Cleared before input is tested, so input this frame reaches the states unless a
			// transition has already happened in this frame.
			gameStateChangedThisFrame = false;

			input.TestForInput(elapsedTime);

			var amIACompleteOverlay = false;
			// While an alert is up, only the alert runs its Update, and the main state below it
			// gets UpdateWhenBelowOverlay.
			if (CurrentAlertState != null)
			{
				float timeLeft = elapsedTime;
				CurrentAlertState.Update(ref timeLeft);
				amIACompleteOverlay = true;
			}
			else
			{
				// always update at least once, but only update again if the state changed AND time is left in the pool.
				float timeLeft = elapsedTime;
				IGameState previousState;
				do
				{
					previousState = CurrentState;
					// timeLeft is passed by ref, so a state that switches mid-frame can leave
					// unused time for the state it switched to.
					CurrentState.Update(ref timeLeft);
					SetPresenceBasedOnCurrentState();
				} while (CurrentState != previousState && timeLeft > 0);
				amIACompleteOverlay = CurrentState.IsOverlay;
			}

			// The main state keeps ticking underneath an alert or an overlay.
			if (amIACompleteOverlay && CurrentMainState != null)
			{
				CurrentMainState.UpdateWhenBelowOverlay(elapsedTime);
			}

			sessionManager.Update(elapsedTime);
			presenceManager.Update(elapsedTime);

			// The countdown runs only on states that allow attract mode. Input and every state
			// entry reset it, so it measures idle time on the current screen.
			if (CurrentState.AttractModeType != AttractModeType.None && settings.GameServiceSettings.AttractScreenAvailable)
			{
				timeUntilAttract -= elapsedTime;
				if (timeUntilAttract < 0)
				{
					ResetTimeUntilAttract();
					StartAttractMode();
				}
			}

			SetNonHostAvatarForMenu();


			// On exactly the second update, the oldest queued popup is shown. Later popups wait
			// until alerts close.
			if (numberOfUpdates < 2)
			{
				++numberOfUpdates;
				if (numberOfUpdates == 2 && queuedAlerts.Count > 0)
				{
					currentAlertArgs = queuedAlerts[0];
					queuedAlerts.RemoveAt(0);
					// The pair is saved only when no alert is up, so alerts that follow one
					// another share one return entry.
					if (CurrentAlertState == null)
					{
						states.Push(new Tuple<IGameState, IGameState>(currentMainState, currentOverlayState));
					}

					var alert = GetAlertMenuFromEventArgs(currentAlertArgs);
					UpdateStates(currentMainState, currentOverlayState, alert);
				}
			}
		}

		/// <summary>
		/// Publishes presence for each network profile whose GuestId is 0, using the match mode,
		/// the primary stat, the session state and the current screen. It runs after every state
		/// update in the loop. Without a session it reports Connecting, Public and zero open slots.
		/// </summary>
		private void SetPresenceBasedOnCurrentState()
		{
			if (GameStateBase.ChangingCulture)
				return;

			foreach (var profile in profileManager.Profiles)
			{
				if (profile.PlayerId.PlayerType == PlayerType.Network && profile.GuestId == 0)
				{
					versus.PresenceFactory.SetPresenceForPlayer(
						profile.PlayerId,
						settings.MatchModeSettings.ModeType, 
						settings.MatchModeSettings.PrimaryStat.HasValue 
						? profile.Stats.Get(settings.MatchModeSettings.PrimaryStat.Value) 
						: 0,
						versus.SessionManager.CurrentSession == null 
						? SessionState.Connecting 
						: versus.SessionManager.CurrentSession.SessionState, 
						CurrentState.GameStateType, 
						settings.PuzzleSettings.SelectedLevelId, 
						PracticePuzzleDifficultySelectionMenu.DifficultyIndex + 1,
						versus.SessionManager.CurrentSession == null ? SessionPrivacy.Public : versus.SessionManager.CurrentSession.SessionPrivacy,
						versus.SessionManager.CurrentSession == null ? 0 : versus.SessionManager.CurrentSession.NumberOfOpenSlots);
				}
			}
		}

		/// <summary>
		/// Handles a change requested by the topmost state. It builds the new main, overlay and
		/// alert from copies of the current ones and applies them through UpdateStates. A request
		/// for the state that is already current is ignored.
		/// </summary>
		void OnStateChanged(object sender, GameStateChangedEventArgs e)
		{
			if (CurrentState != e.NextState)
			{
				var previousMainState = currentMainState;
				var previousOverlayState = currentOverlayState;
				var previousAlertState = CurrentAlertState;
				if (GameStateChangeType.Push == e.ChangeType)
				{
					// A push saves the current pair so that a later pop returns here.
					states.Push(new Tuple<IGameState, IGameState>(currentMainState, currentOverlayState));
					if (e.NextState.IsOverlay)
					{
						// If the main state is itself an overlay with nothing over it, a new
						// overlay replaces it as main instead of stacking. Otherwise the new
						// overlay takes the overlay slot.
						if (previousOverlayState == null && previousMainState.IsOverlay)
						{
							previousMainState = e.NextState;
						}
						else
						{
							previousOverlayState = e.NextState;
						}
					}
					else
					{
						// A non-overlay push clears the overlay and becomes the main state.
						previousOverlayState = null;
						previousMainState = e.NextState;
					}
				}
				else if (e.ChangeType == GameStateChangeType.Alert)
				{
					// Only the first alert saves the pair. A second alert replaces the first
					// without adding another stack entry.
					if (CurrentAlertState == null)
					{
						states.Push(new Tuple<IGameState, IGameState>(currentMainState, currentOverlayState));
					}
					previousAlertState = e.NextState;
				}
				else
				{
					// Every other change type replaces the current state. It also dismisses any
					// alert, and the replaced state is not saved on the stack.
					previousAlertState = null;
					// Discards the stack entries that belong to overlays, down to and including
					// the nearest entry without one.
					if (GameStateChangeType.ReplaceNonOverlay == e.ChangeType)
						PopOverlays();
					// An overlay replacing an overlay keeps the main state. Anything else becomes
					// the main state and drops the overlay.
					if (previousOverlayState != null && e.NextState.IsOverlay)
					{
						previousOverlayState = e.NextState;
					}
					else
					{
						previousMainState = e.NextState;
						previousOverlayState = null;
					}
				}

				UpdateStates(previousMainState, previousOverlayState, previousAlertState);
			}
		}

		/// <summary>
		/// Returns to an earlier snapshot. A TargetState of None pops one entry. Otherwise entries
		/// are unwound until one matches the target or the stack empties. Closing an alert with
		/// others queued shows the next alert instead of popping.
		/// </summary>
		void OnStatePopped(object sender, GameStatePoppedEventArgs e)
		{
			var targetState = e.TargetState;

			if (CurrentAlertState != null)
			{
				currentAlertArgs = null;
				if (queuedAlerts.Count > 0)
				{
					// Saves the requested target so it is applied after the queued alerts have
					// closed.
					if (targetState != GameStateType.None)
					{
						backoutOfAlertState = targetState;
					}
					currentAlertArgs = queuedAlerts[0];
					queuedAlerts.RemoveAt(0);

					var alert = GetAlertMenuFromEventArgs(currentAlertArgs);
					UpdateStates(currentMainState, currentOverlayState, alert);
					return;
				}

				if (targetState == GameStateType.None && backoutOfAlertState != GameStateType.None)
				{
					targetState = backoutOfAlertState;
					backoutOfAlertState = GameStateType.None;
				}

			}

			if (states.Count > 0)
			{
				var previousState = states.Pop();
				// An entry matches when its overlay has the target type, or when it has no overlay
				// and its main state has the target type. For example, with stack
				// [Title],[Menu],[Options] and target Title, the code pops Options, then Menu,
				// then Title, and Title matches. The bottom entry is used even if it does not
				// match.
				while (targetState != GameStateType.None && states.Count > 0
					   && (previousState.Two != null || previousState.One.GameStateType != targetState)
					   && (previousState.Two == null || previousState.Two.GameStateType != targetState))
				{
					var nextPreviousState = states.Peek();
					// Skipped states get ExitWhenBelowOverlay, unless the entry beneath still
					// holds the same state.
					if (previousState.One != nextPreviousState.One)
						previousState.One.ExitWhenBelowOverlay();
					if (previousState.Two != null && previousState.Two != nextPreviousState.Two)
						previousState.Two.ExitWhenBelowOverlay();
					previousState = states.Pop();
				}

				UpdateStates(previousState.One, previousState.Two, null);
			}
			else
			{
				Trace.Log(TraceLevel.Warning, TraceComponent.Game, "Attempting to pop states, but no states to pop");
			}
		}

		/// <summary>
		/// Drops back to the nearest saved entry without an overlay. Nothing happens when no
		/// overlay is showing or the stack is empty.
		/// </summary>
		void OnCloseOverlay(object sender, System.EventArgs e)
		{
			Tuple<IGameState, IGameState> previousState = PopOverlays(); // This assumes the next one is the Main State.
			if (previousState != null)
			{
				UpdateStates(previousState.One, previousState.Two, null);
			}
		}

		void OnInputDetected(object sender, InputEventArgs e)
		{
			if (gameStateChangedThisFrame)
			{
				e.IsHandled = true;
				return;
			}
			ResetTimeUntilAttract();
			// An alert takes all input, so the states beneath it get none.
			if (CurrentAlertState != null)
				e.IsHandled = CurrentAlertState.OnInput(e.Controller, e.InputType);
			else
				e.IsHandled = CurrentState.OnInput(e.Controller, e.InputType);
		}

		/// <summary>
		/// A new pending session sends the flow back to Engagement if the user changed, otherwise
		/// to Title. It does nothing if the game is already on the target screen, or on Engagement
		/// in the Title case. The current state is marked complete before the pop.
		/// </summary>
		void OnPendingSessionAvailable(object sender, SessionAvailableEventArgs e)
		{
			versus.SetPartyMode(false);
			if (e.UserChanged)
			{
				if (currentActualState.GameStateType != GameStateType.Engagement)
				{
					var state = new GameStatePoppedEventArgs(GameStateType.Engagement);
					currentActualState.IsComplete = true;
					OnStatePopped(this, state);
				}
			}
			else
			{
				if (currentActualState.GameStateType != GameStateType.Title && currentActualState.GameStateType != GameStateType.Engagement)
				{
					var state = new GameStatePoppedEventArgs(GameStateType.Title);
					currentActualState.IsComplete = true;
					OnStatePopped(this, state);
				}
			}
		}

		void OnProfilesChanged(object sender, System.EventArgs e)
		{
			var primaryProfile = profileManager.PrimaryProfile;
			// When users can switch and the game is past Engagement, a change of primary profile
			// sends the game back to Engagement. When there is no active profile yet, the new one
			// is simply adopted. In all other cases the primary profile is adopted without
			// navigating.
			if (currentActualState.GameStateType != GameStateType.Engagement && settings.GameServiceSettings.UsersCanSwitch && !settings.ExpoSettings.EnableFakeProfile)
			{
				versus.SetPartyMode(false);
				if (activeProfile == null)
				{
					activeProfile = primaryProfile;
				}
				else if (primaryProfile == null || primaryProfile.PlayerId != activeProfile.PlayerId)
				{
					activeProfile = profileManager.PrimaryProfile;
					var state = new GameStatePoppedEventArgs(GameStateType.Engagement);
					OnStatePopped(this, state);
				}
			}
			else activeProfile = primaryProfile;
		}

		/// <summary>
		/// Pops entries until it has popped one with no overlay, and returns that entry. Returns
		/// null when no overlay is showing or the stack is empty. For example, with stack
		/// [Menu,null],[Menu,Pause], it pops [Menu,Pause], then [Menu,null], and returns the
		/// latter.
		/// </summary>
		Tuple<IGameState, IGameState> PopOverlays()
		{
			Tuple<IGameState, IGameState> previousState = null;
			if (states.Count > 0 && CurrentOverlayState != null)
			{
				previousState = states.Pop();
				var earliestState = previousState;
				while (earliestState.Two != null)
				{
					previousState = states.Pop(); // Get's the overlay state which also contains the main.
					earliestState = previousState;
				}
			}

			return previousState;
		}

		void ResetTimeUntilAttract()
		{
			timeUntilAttract = settings.AttractSettings.StartTime;
		}

		/// <summary>
		/// Sends the flow through the same handlers that states use. Under the expo setting,
		/// Freeplay starts a local match with bots and Title pops back to the title screen.
		/// Otherwise only Freeplay acts, by pushing an Attracting state.
		/// </summary>
		void StartAttractMode()
		{
			System.EventArgs args = null;
			GameStateChangeType? changeType = null;

			if (settings.ExpoSettings.StartPuzzleRaceGameModeFromTitleScreenWithAllBots)
			{
				switch (CurrentState.AttractModeType)
				{
					case AttractModeType.None:
						changeType = null;
						break;
					case AttractModeType.Freeplay:

						settings.MatchModeSettings = settings.MatchModesAvailable[6]; // puzzle race
						settings.LocalPlayerSettings.ShouldRevertToRobot = true;

						versus.SessionManager.CreateLocalSession(NullController.Instance);
						versus.CreateMatch();

						var state = versus.CreateGameState(GameStateType.Playing, NullController.Instance);

						args = new GameStateChangedEventArgs(state, GameStateChangeType.Push);
						changeType = GameStateChangeType.Push;
						break;
					case AttractModeType.Title:
						changeType = GameStateChangeType.Pop;
						args = new GameStatePoppedEventArgs(GameStateType.Title);
						break;
				}
			}
			else
			{
				switch (CurrentState.AttractModeType)
				{
					case AttractModeType.None:
						changeType = null;
						break;
					case AttractModeType.Freeplay:
						args = new GameStateChangedEventArgs(new Attracting(versus, settings), GameStateChangeType.Push);
						changeType = GameStateChangeType.Push;
						break;
					case AttractModeType.Title:
						changeType = null;
						break;
				}
			}
			if (changeType != null)
			{
				switch (changeType.GetValueOrDefault())
				{
					case GameStateChangeType.Pop:
						OnStatePopped(this, args as GameStatePoppedEventArgs);
						break;
					case GameStateChangeType.Push:
						OnStateChanged(this, args as GameStateChangedEventArgs);
						break;
					default:
						throw new System.ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Only when the topmost state changes does this move the event subscriptions, call Exit on
		/// the old state and then Enter on the new one, and restart the attract countdown.
		/// OverlayClosed is wired only to a topmost state that is not the main state.
		/// </summary>
		void UpdateStates(IGameState mainGameState, IGameState overlayGameState, IGameState alertGameState)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Game, "Updating States. Main: {0}. Overlay: {1}. Alert: {2}",
				mainGameState == null ? "Null" : mainGameState.GameStateType.ToString(),
				overlayGameState == null ? "Null" : overlayGameState.GameStateType.ToString(),
				alertGameState == null ? "Null" : alertGameState.GameStateType.ToString());

			// A nested call is logged but still goes ahead.
			if (updatingState)
				Trace.Log(TraceLevel.Error, TraceComponent.Game, "Updating states recursively is not supported");
			updatingState = true;

			gameStateChangedThisFrame = true;
			var previousAlertState = CurrentAlertState;
			var previousOverlayState = currentOverlayState;
			var previousMainState = currentMainState;
			var previousActualState = currentActualState;

			CurrentAlertState = alertGameState;
			currentOverlayState = overlayGameState;
			currentMainState = mainGameState;
			currentActualState = CurrentAlertState ?? CurrentState;

			if (previousActualState != currentActualState)
			{
				if (previousActualState != null)
				{
					previousActualState.StateChanged -= OnStateChanged;
					previousActualState.StatePopped -= OnStatePopped;
					if (previousActualState != previousMainState)
					{
						previousActualState.OverlayClosed -= OnCloseOverlay;
					}
					previousActualState.Exit(currentActualState);
				}

				if (currentActualState != null)
				{
					currentActualState.StateChanged += OnStateChanged;
					currentActualState.StatePopped += OnStatePopped;
					if (currentActualState != currentMainState)
					{
						currentActualState.OverlayClosed += OnCloseOverlay;
					}
					currentActualState.Enter(previousActualState);
					ResetTimeUntilAttract();
				}
			}

			updatingState = false;
		}

		/// <summary>
		/// Gives the horizontal background shift used in portrait mode. Unlisted backgrounds get 0.
		/// </summary>
		float GetBackgroundOffset()
		{
			var offset = 0f;
			switch (CurrentBackground)
			{
				case BackgroundType.GoblinKing:
					offset = -5.5f;
					break;
				case BackgroundType.LichKing:
					offset = 0.0f;
					break;
				case BackgroundType.JungleKing:
					offset = 0.0f;
					break;
				case BackgroundType.SausageKing:
					offset = 4.33f;
					break;
				case BackgroundType.QueenBee:
					offset = 5.5f;
					break;
				case BackgroundType.QueenOfTheNile:
					offset = -2.5f;
					break;
				case BackgroundType.SeaQueen:
					offset = -4.5f;
					break;
				case BackgroundType.SnowQueen:
					offset = -1.5f;
					break;
				case BackgroundType.DancingQueen:
					offset = -1.75f;
					break;
				case BackgroundType.HomecomingKing:
					offset = 5.5f;
					break;
				case BackgroundType.QueenOfHearts:
					offset = -1.0f;
					break;
				case BackgroundType.TheKing:
					offset = 0f;
					break;
				default:
					offset = 0f;
					break;
			}

			return offset;
		}

		void SetNonHostAvatarForMenu()
		{
			// make sure that we don't match the user
			var userCharacterIndex = (AvatarType)(profileManager.PrimaryProfile != null ? profileManager.PrimaryProfile.CharacterIndex : 0);
			// With no primary profile, the avatar with index 0 is the one avoided. This runs on
			// every update, so a profile change is picked up on the next frame.
			while (CurrentAvatar == userCharacterIndex)
			{
				CurrentAvatar = avatars[RandomHelper.RandomBetweenInt(0, avatars.Length)];
			}
		}

		void OnGenericPopupCancelled(object sender, GenericPopupCancelledEventArgs e)
		{
			// remove the canceled alert from the queue
			for (int i = queuedAlerts.Count - 1; i >= 0; --i)
			{
				if (queuedAlerts[i].UserId == e.UserId && queuedAlerts[i].GenericPopupType == e.GenericPopupType)
				{
					queuedAlerts.RemoveAt(i);
				}
			}

			// if it's current, close it out.
			if (CurrentAlertState != null && null != currentAlertArgs
				&& currentAlertArgs.UserId == e.UserId
				&& currentAlertArgs.GenericPopupType == e.GenericPopupType)
			{
				// A pop with None closes the alert, and the next queued alert is then shown if
				// there is one.
				this.OnStatePopped(sender, new GameStatePoppedEventArgs(GameStateType.None));
			}
		}

		void OnGenericPopupRequired(object sender, GenericPopupEventArgs e)
		{
			// Popups that arrive before the second update are queued without checking for
			// duplicates.
			if (numberOfUpdates < 2)
			{
				queuedAlerts.Add(e);
			}
			else
			{
				if ((CurrentAlertState != null)
					|| ((platformServices.PlatformOverlay != null)
						&& platformServices.PlatformOverlay.IsGameInBackground))
				{
					// if an alert is already showing or the game is in the background, add to the queue.
					var alert = (AlertMenu)CurrentAlertState;
					// A popup whose title and message equal those of the alert on screen, or of
					// one already queued, is dropped.
					if (alert != null && alert.Title == e.Title)
					{
						var alertMessage = alert.Message;

						if (alertMessage.Equals(e.Message))
							return;
					}

					var foundDuplicate = false;
					foreach (GenericPopupEventArgs e2 in queuedAlerts)
					{
						if (e2.Title == e.Title)
						{
							if (e2.Message.Equals(e.Message))
							{
								foundDuplicate = true;
								break;
							}
						}
					}
					if (!foundDuplicate)
					{
						queuedAlerts.Add(e);
					}
				}
				else
				{
					// With no alert up and the game in the foreground, the popup is shown at once
					// through the Alert change path.
					currentAlertArgs = e;
					var state = GetAlertMenuFromEventArgs(e);
					var args = new GameStateChangedEventArgs(state, GameStateChangeType.Alert);
					OnStateChanged(this, args);
				}
			}

		}

		void IsGameInBackgroundChanged(object sender, System.EventArgs e)
		{
			// When the game returns to the foreground, the next queued alert is shown.
			if (!platformServices.PlatformOverlay.IsGameInBackground)
				TryShowNextAlert();
		}

		void TryShowNextAlert()
		{
			// Shows the oldest queued popup only when no alert is up. Because no alert is up, the
			// current pair is always saved first.
			if (CurrentAlertState == null && queuedAlerts.Count > 0)
			{
				currentAlertArgs = queuedAlerts[0];
				queuedAlerts.RemoveAt(0);
				states.Push(new Tuple<IGameState, IGameState>(currentMainState, currentOverlayState));

				var alert = GetAlertMenuFromEventArgs(currentAlertArgs);
				UpdateStates(currentMainState, currentOverlayState, alert);
			}
		}

		/// <summary>
		/// Alerts are built with NullController, using the popup's title and message.
		/// </summary>
		AlertMenu GetAlertMenuFromEventArgs(GenericPopupEventArgs e)
		{
			return new AlertMenu(NullController.Instance, soundPlayer, versus,
						platformServices.PlatformOverlay,settings.GameServiceSettings.PlatformServicesType, e.Title, e.Message);
		}
	}
}
