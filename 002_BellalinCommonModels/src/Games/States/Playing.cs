/*
 * Runs a match while the game is in its playing state. Enter starts a countdown or the first round
 * and subscribes to the platform overlay's background event, and Exit undoes both. OnUpdate runs
 * once per frame: it advances the hold-to-pause and drop-out timers, updates the match, then picks
 * at most one navigation outcome (a player leaving, the session returning to the lobby, a lost
 * session or a controller disconnect) before checking the arcade trial limit. OnInput feeds the
 * timers, pauses, and lets idle controllers join mid-match. Each pair of parallel timer and
 * controller lists must stay index-aligned, so every add or remove touches both lists.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Games.States
{
	public class Playing : GameStateBase
	{
		private readonly IVersus versus;

		private readonly IMatch match;

		private readonly IPlatformServices platformServices;

		private readonly ISettings settings;

		/// <summary>
		/// Remaining drop-out time for each entry in controllersWaitingToLeave, at the same index,
		/// counted down by elapsedTime in OnUpdate.
		/// </summary>
		private readonly List<float> waitingToLeaveTime;

		private readonly List<IController> controllersWaitingToLeave;

		/// <summary>
		/// Remaining hold time for each entry in controllersWaitingToPause, at the same index; when
		/// one reaches zero, that controller pauses the game.
		/// </summary>
		private readonly List<float> waitingToPause;

		private readonly List<IController> controllersWaitingToPause;

		/// <summary>
		/// Polled in OnUpdate only when none of the earlier navigation branches fired that frame.
		/// </summary>
		private readonly ControllerDisconnectWatcher controllerDisconnectWatcher;

		private readonly ISoundPlayer soundPlayer;

		private readonly EntitlementManager entitlementManager;

		/// <summary>
		/// Set once in the constructor (Story for story modes, otherwise None) and used only when
		/// TransitionOverride is null.
		/// </summary>
		private TransitionType transitionType;

		/// <summary>
		/// True only between Enter and Exit; PauseState reads it to enable or disable the touch
		/// pause button.
		/// </summary>
		private bool canPause;

		/// <summary>
		/// Armed in OnUpdate when the session returns to the lobby. UpdateAfterTransition counts it
		/// down and hides the simulations when it reaches zero.
		/// </summary>
		private float hideTimer;

		/// <summary>
		/// Static, so it is shared by every Playing instance; Exit clears it so it does not carry
		/// over to the next match.
		/// </summary>
		public static TransitionType? TransitionOverride
		{
			get;
			set;
		}

		/// <summary>
		/// Infinite puzzle story and boss battle modes get their own tracks; all other modes fall
		/// back to the base music.
		/// </summary>
		public override Music? Music
		{
			get
			{
				if (settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
				{
					return Sounds.Music.Infinipuzzle;
				}
				if (settings.MatchModeSettings.ModeType == ModeType.PuzzleBossBattle)
				{
					return Sounds.Music.BossBattle;
				}
				return base.Music;
			}
		}

		public override TransitionType TransitionType
		{
			get
			{
				return TransitionOverride ?? transitionType;
			}
		}

		public override Games.ForegroundType? ForegroundType
		{
			get
			{
				return versus.CurrentForeground;
			}
		}

		/// <summary>
		/// Decided from the configured mode type alone, unlike IsStoryMode below, which asks the
		/// live match and is false while versus or its match is null.
		/// </summary>
		public override bool IsStory
		{
			get
			{
				switch (settings.MatchModeSettings.ModeType)
				{
				case ModeType.StandardStoryPuzzle:
				case ModeType.PracticePuzzle:
				case ModeType.PuzzleBossBattle:
				case ModeType.InfinitePuzzleStory:
					return true;
				default:
					return false;
				}
			}
		}

		public bool IsStoryMode
		{
			get
			{
				return versus != null && versus.Match != null && versus.Match.IsStoryMode;
			}
		}

		/// <summary>
		/// True as soon as any player's local controller reports Touch or Tablet input; null
		/// players and players without a local controller are skipped.
		/// </summary>
		public override bool IsTouch
		{
			get
			{
				if (versus == null)
				{
					return false;
				}
				if (versus.Match == null)
				{
					return false;
				}
				for (int i = 0; i < versus.Match.Players.Count; i++)
				{
					IPlayer player = versus.Match.Players[i];
					if (player != null)
					{
						if (player.LocalController != null)
						{
							if (player.LocalController.PlatformInputType == PlatformType.Touch || player.LocalController.PlatformInputType == PlatformType.Tablet)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
		}

		public IEnumerable<ISimulation> Simulations
		{
			get
			{
				return match.Simulations;
			}
		}

		/// <summary>
		/// Counts a player as human only by PlayerType.Local; no other property is checked.
		/// </summary>
		public bool HasHumanPlayers
		{
			get
			{
				foreach (IPlayer player in match.Players)
				{
					if (player.PlayerType == PlayerType.Local)
					{
						return true;
					}
				}
				return false;
			}
		}

		public ISettings Settings
		{
			get
			{
				return settings;
			}
		}

		/// <summary>
		/// Created in the constructor with PauseGame as its action; its state lambda re-reads
		/// PauseState on each query.
		/// </summary>
		public ControllerCommand PauseCommand
		{
			get;
			set;
		}

		public bool CanResetPuzzle
		{
			get;
			set;
		}

		/// <summary>
		/// The button is Hidden unless touch input is in use and the expo setting shows it; when
		/// shown, it is Disabled outside Enter and Exit.
		/// </summary>
		private CommandState PauseState
		{
			get
			{
				if (IsTouch && Settings.ExpoSettings.ShowMenuButtonWhenUsingTouch)
				{
					if (!canPause)
					{
						return CommandState.Disabled;
					}
					return CommandState.Enabled;
				}
				return CommandState.Hidden;
			}
		}

		public Playing(IVersus versus, IMatch match, IPlatformServices platformServices, ISettings settings, ISoundPlayer soundPlayer, EntitlementManager entitlementManager) : base(Games.GameStateType.Playing)
		{
			this.versus = versus;
			this.match = match;
			this.platformServices = platformServices;
			this.settings = settings;
			this.soundPlayer = soundPlayer;
			controllersWaitingToLeave = new List<IController>();
			controllerDisconnectWatcher = new ControllerDisconnectWatcher(Games.GameStateType.Playing, versus, soundPlayer, settings);
			waitingToLeaveTime = new List<float>();
			controllersWaitingToPause = new List<IController>();
			waitingToPause = new List<float>();
			// IsStoryMode here is the mode-type extension, so the transition is fixed from
			// settings at construction time.
			transitionType = settings.MatchModeSettings.ModeType.IsStoryMode() ? TransitionType.Story : TransitionType.None;
			PauseCommand = new ControllerCommand(StringId.Pause, new Action<IController>(PauseGame), (IController controller) => PauseState);
			this.entitlementManager = entitlementManager;
		}

		public override void Enter(IGameState previousGameState)
		{
			base.Enter(previousGameState);
			Versus.IsPlaying = true;
			Versus.HideAvatars();
			canPause = true;
			CanResetPuzzle = true;
			// Skipped once the match has started, so coming back to this state does not restart
			// the match.
			if (!match.HasStarted)
			{
				if (settings.MatchModeSettings.ShowCountdown)
				{
					match.StartCountDown();
				}
				else if (!settings.MatchModeSettings.ShowCountdownForChallenges)
				{
					match.StartRound();
				}
				else
				{
					// Only player 0's active challenges are scanned. A countdown is shown if any
					// uncompleted challenge belongs to the bucket for the current mode. Story and
					// practice puzzles also require that the challenge's story level is the
					// selected level. For example, Marathon with an unfinished MarathonBucket
					// challenge starts a countdown.
					bool showCountdown = false;
					Challenge[] activeChallenges = match.Players[0].Challenges.ActiveChallenges;
					for (int i = 0; i < activeChallenges.Length; i++)
					{
						Challenge challenge = activeChallenges[i];
						if (challenge != null && !challenge.HasBeenCompleted)
						{
							switch (settings.MatchModeSettings.ModeType)
							{
							case ModeType.Heartbeat:
							{
								if (challenge.ChallengeBucketId == ChallengeBucketId.HeartbeatBucket)
								{
									showCountdown = true;
								}
								break;
							}
							case ModeType.InfinitePuzzle:
							{
								if (challenge.ChallengeBucketId == ChallengeBucketId.InfinipuzzleBucket)
								{
									showCountdown = true;
								}
								break;
							}
							case ModeType.Marathon:
							{
								if (challenge.ChallengeBucketId == ChallengeBucketId.MarathonBucket)
								{
									showCountdown = true;
								}
								break;
							}
							case ModeType.StandardStoryPuzzle:
							{
								if (challenge.ChallengeBucketId == ChallengeBucketId.MinimumMovementsBucket && challenge.Enhancer.StoryLevelId == settings.PuzzleSettings.SelectedLevelId)
								{
									showCountdown = true;
								}
								break;
							}
							case ModeType.PracticePuzzle:
							{
								if (challenge.ChallengeBucketId == ChallengeBucketId.PracticePuzzlesBucket && challenge.Enhancer.StoryLevelId == settings.PuzzleSettings.SelectedLevelId)
								{
									showCountdown = true;
								}
								break;
							}
							}
							// The break inside the switch only leaves the switch, so this second
							// check is needed to stop the loop at the first match.
							if (showCountdown)
							{
								break;
							}
						}
					}
					if (showCountdown)
					{
						match.StartCountDown();
					}
					else
					{
						match.StartRound();
					}
				}
			}
			// Exit removes this handler, so the subscription lasts only while this state is
			// active.
			if (platformServices != null && platformServices.PlatformOverlay != null)
			{
				platformServices.PlatformOverlay.OnIsGameInBackgroundChanged += new EventHandler(OnIsGameInBackgroundChanged);
			}
		}

		public override void Exit(IGameState nextGameState)
		{
			base.Exit(nextGameState);
			TransitionOverride = null;
			Versus.IsPlaying = false;
			canPause = false;
			CanResetPuzzle = false;
			if (platformServices != null && platformServices.PlatformOverlay != null)
			{
				// Removing a new delegate works because delegates compare equal when their target
				// and method match.
				platformServices.PlatformOverlay.OnIsGameInBackgroundChanged -= new EventHandler(OnIsGameInBackgroundChanged);
			}
		}

		/// <summary>
		/// The match gets UpdateWhenPaused time every frame. The hide runs once: after hideTimer
		/// drops to zero or below, it is never decremented again. For example, 2.2 with 0.5-second
		/// frames hides on the fifth frame, when the timer reaches -0.3.
		/// </summary>
		public override void UpdateAfterTransition(ref float elapsedTime)
		{
			versus.Match.UpdateWhenPaused(elapsedTime);
			if (hideTimer > 0f)
			{
				hideTimer -= elapsedTime;
				if (hideTimer <= 0f)
				{
					foreach (ISimulation simulation in versus.Match.Simulations)
					{
						if (simulation.IsHidden)
						{
							continue;
						}
						simulation.Hide();
					}
				}
			}
		}

		public override void OnUpdate(ref float elapsedTime)
		{
			IController controller = null;
			bool playerDroppedOut = false;
			bool tooFewPlayersLeft = false;
			// Every pending hold is decremented. The first one to expire pauses for its controller
			// and clears all pending holds, so a single frame yields at most one pause.
			for (int pauseIndex = 0; pauseIndex < waitingToPause.Count; pauseIndex++)
			{
				waitingToPause[pauseIndex] -= elapsedTime;
				if (waitingToPause[pauseIndex] <= 0f)
				{
					PauseGame(controllersWaitingToPause[pauseIndex]);
					waitingToPause.Clear();
					controllersWaitingToPause.Clear();
					break;
				}
			}
			match.Update(elapsedTime);
			// Expired entries are removed from both lists together, and i is stepped back so the
			// following entry is not skipped.
			for (int i = 0; i < controllersWaitingToLeave.Count; i++)
			{
				IController item = controllersWaitingToLeave[i];
				waitingToLeaveTime[i] -= elapsedTime;
				if (waitingToLeaveTime[i] <= 0f)
				{
					playerDroppedOut = true;
					controllersWaitingToLeave.RemoveAt(i);
					waitingToLeaveTime.RemoveAt(i);
					i--;
					// With more than one local player, the leaver is dropped, and the loop stops
					// only if TryDropPlayer reports too few players left. With one or none, the
					// player is not dropped here; their controller is recorded as the last one
					// leaving.
					int localPlayerCount = 0;
					for (int j = 0; j < match.Players.Count; j++)
					{
						if (match.Players[j].PlayerType == PlayerType.Local)
						{
							localPlayerCount++;
						}
					}
					if (localPlayerCount > 1)
					{
						IController controller1 = TryDropPlayer(item);
						if (controller1 == null)
						{
							continue;
						}
						tooFewPlayersLeft = true;
						controller = controller1;
						break;
					}
					else
					{
						Trace.Log(TraceLevel.Info, TraceComponent.Versus, "Exiting Playing due to last player drop out");
						controller = item;
						break;
					}
				}
				else
				{
					// Still counting down, so the remaining time is copied onto the player's
					// simulation through UpdateDropOutTime.
					UpdateDropOutTime(item, waitingToLeaveTime[i]);
				}
			}
			// This else-if chain runs at most one navigation branch per frame, and a leaving
			// controller takes priority.
			if (controller != null)
			{
				if (settings.ExpoSettings.QuitPlayingWhenHostDropsOut)
				{
					// The session ends only when the last player left an online session:
					// DisconnectInGame replaces this state. Otherwise, for example when too few
					// players remain, ConfiguringMultiplayerSession is pushed.
					bool sessionEnding = !tooFewPlayersLeft && settings.MatchPlayerSettings.OnlineSession;
					GameStateChangeRequest gameStateChangeRequest = new GameStateChangeRequest(sessionEnding ? Games.GameStateType.DisconnectInGame : Games.GameStateType.ConfiguringMultiplayerSession, sessionEnding ? GameStateChangeType.Replace : GameStateChangeType.Push, controller);
					GameStateChangeRequest gameStateChangeRequest1 = gameStateChangeRequest;
					// If a notification state can be shown first, the intended request is stored
					// as pending and the notification replaces this state instead.
					if (NotificationStateManager.CanShowState(GameStateType, versus, out Games.GameStateType gameStateType))
					{
						NotificationStateManager.PendingState = gameStateChangeRequest;
						gameStateChangeRequest1 = new GameStateChangeRequest(gameStateType, GameStateChangeType.Replace, controller);
					}
					NavigateUsing(gameStateChangeRequest1, versus);
				}
				else
				{
					// With the quit setting off, the player is dropped but the match carries on.
					TryDropPlayer(controller);
				}
			}
			else if (playerDroppedOut && settings.MatchPlayerSettings.OnlineSession)
			{
				// Counts players whose type is Local but whose profile's player id type is
				// Network; when there are none, the match is cleared and the game navigates back.
				int networkPlayerCount = 0;
				for (int k = 0; k < versus.Match.Players.Count; k++)
				{
					IPlayer player = versus.Match.Players[k];
					if (player.PlayerType == PlayerType.Local && player.Profile.PlayerId.PlayerType == PlayerType.Network)
					{
						networkPlayerCount++;
					}
				}
				if (networkPlayerCount == 0)
				{
					versus.ClearMatch();
					NavigateBack();
				}
			}
			else if (versus.SessionManager.CurrentSession.InLobby)
			{
				// The session being back in the lobby ends the match, so the flow heads to
				// Configuring, possibly after a notification state.
				bool showStatsPostGame = versus.SessionManager.CurrentSession.ShowStatsPostGame;
				Configuring.ShowChallenges = showStatsPostGame;
				ChallengeUnlockedMenu.TrackCompletedChallenges(versus);
				GameStateChangeRequest gameStateChangeRequest2 = new GameStateChangeRequest(Games.GameStateType.Configuring, GameStateChangeType.Replace);
				GameStateChangeRequest gameStateChangeRequest3 = gameStateChangeRequest2;
				if (NotificationStateManager.CanShowState(GameStateType, versus, out Games.GameStateType gameStateType1))
				{
					NotificationStateManager.PendingState = gameStateChangeRequest2;
					gameStateChangeRequest3 = new GameStateChangeRequest(gameStateType1, GameStateChangeType.Replace);
				}
				// Chooses the navigation delay and the hide timer. Puzzle story modes without a
				// mismatch get 2.8 and no hide. Heartbeat, Marathon and InfinitePuzzle get 2.8 and
				// a hide after 2 when the last row is occupied or a mismatch was made. A normal
				// finish gets 3 and 2.2, and an early finish gets 2 and 1.2. The checks read only
				// the first simulation.
				float single = 0f;
				if ((settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle || settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle || settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory) && !versus.Match.Simulations[0].HasMadeMismatch)
				{
					single = 2.8f;
				}
				else if ((settings.MatchModeSettings.ModeType == ModeType.Heartbeat || settings.MatchModeSettings.ModeType == ModeType.Marathon || settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle) && (versus.Match.Simulations[0].IsLastRowOccupied || versus.Match.Simulations[0].HasMadeMismatch))
				{
					single = 2.8f;
					hideTimer = 2f;
				}
				else if (!versus.SessionManager.CurrentSession.FinishedEarly)
				{
					single = 3f;
					hideTimer = 2.2f;
				}
				else
				{
					single = 2f;
					hideTimer = 1.2f;
				}
				NavigateUsing(gameStateChangeRequest3, versus, single);
			}
			else if (!versus.SessionManager.CurrentSession.IsSessionConnected)
			{
				// The alert goes to the first local human player's controller, or to null if there
				// is none; no alert is shown for ErrorForcedOutOfSessionToJoinInvite.
				IController controller2 = null;
				for (int l = 0; l < versus.Match.Players.Count; l++)
				{
					if (versus.Match.Players[l].IsHuman && versus.Match.Players[l].PlayerType == PlayerType.Local)
					{
						controller2 = versus.Match.Players[l].LocalController;
						break;
					}
				}
				SessionState sessionState = versus.SessionManager.CurrentSession.SessionState;
				if (sessionState != SessionState.ErrorForcedOutOfSessionToJoinInvite)
				{
					IGameState gameState = versus.CreateAlertMenuForSessionState(sessionState, controller2);
					NavigateTo(gameState, GameStateChangeType.Alert);
				}
			}
			else
			{
				// The watcher returns an alert state when a controller disconnect needs one, and
				// null otherwise.
				IGameState gameState1 = controllerDisconnectWatcher.CheckForDisconnects();
				if (gameState1 != null)
				{
					NavigateTo(gameState1, GameStateChangeType.Alert);
				}
			}
			// Runs regardless of the branch above. A trial-only first player reaching 60 of
			// simulation play time pauses the match, records challenges and is sent to a
			// TrialExpired state.
			if (settings.MatchModeSettings.ModeType.IsArcade() && !IsComplete)
			{
				IPlayer profileEntitlement = versus.Match.Players[0];
				ISimulation item1 = versus.Match.Simulations[0];
				if (profileEntitlement.Profile.Entitlement.CanPlayArcade == FeatureAvailability.TrialOnly && item1.ElapsedPlayTime >= 60f)
				{
					versus.Match.TogglePaused(true);
					bool showStatsPostGame1 = versus.SessionManager.CurrentSession.ShowStatsPostGame;
					Configuring.ShowChallenges = showStatsPostGame1;
					ChallengeUnlockedMenu.TrackCompletedChallenges(versus);
					// True when the profile can upgrade for arcade but not for story. That case
					// gets the upgrade heading and button, two upsell items and a Pop request.
					// Otherwise the player sees the time-is-up text, four upsell items and a
					// Pausing replace request.
					bool flag3 = (!profileEntitlement.Profile.Entitlement.CanUpgradeForArcade ? false : !profileEntitlement.Profile.Entitlement.CanUpgradeForStory);
					StringId headingId = (!flag3 ? StringId.TrialArcadeTimeIsUp : StringId.StarterPackerUpgradeTitle);
					StringId stringId = (!flag3 ? StringId.TrialArcadeDismiss : StringId.TrialArcadeUpgrade);
					if (!flag3)
					{
						IconId[] upsellArcade = new IconId[] { IconId.UpsellArcade, IconId.UpsellStory, IconId.UpsellModifiers, IconId.UpsellExtras };
						StringId[] trialArcadeBlurb = new StringId[] { StringId.TrialArcadeBlurb, StringId.TrialStoryBlurb, StringId.TrialModifiersBlurb, StringId.TrialExtrasBlurb };
						TrialExpired trialExpired = new TrialExpired(soundPlayer, versus, profileEntitlement.Profile, profileEntitlement.LocalController, (Entitlement e) => e.CanPlayArcade == FeatureAvailability.Unlocked, new GameStateChangeRequest?(new GameStateChangeRequest(Games.GameStateType.Pausing, GameStateChangeType.Replace)), new GameStateChangeRequest?(new GameStateChangeRequest(Games.GameStateType.Configuring, GameStateChangeType.ReplaceNonOverlay)), entitlementManager, StringId.TrialArcadeTimeIsUp, stringId, StringId.TrialArcadeDismiss, headingId, StringId.StarterPackerUpgradeBullet1, StringId.StarterPackerUpgradeBullet2, StringId.StarterPackerUpgradeBullet3, StringId.Null, upsellArcade, trialArcadeBlurb, true, TrialExpired.UpsellReason.ArcadeTimeOut);
						NavigateTo(trialExpired, GameStateChangeType.Push);
					}
					else
					{
						IconId[] upsellArcade1 = new IconId[] { IconId.UpsellArcade, IconId.UpsellExtras };
						StringId[] trialArcadeBlurb1 = new StringId[] { StringId.TrialArcadeBlurb, StringId.TrialExtrasBlurb };
						TrialExpired trialExpired1 = new TrialExpired(soundPlayer, versus, profileEntitlement.Profile, profileEntitlement.LocalController, (Entitlement e) => e.CanPlayArcade == FeatureAvailability.Unlocked, new GameStateChangeRequest?(new GameStateChangeRequest(Games.GameStateType.None, GameStateChangeType.Pop)), new GameStateChangeRequest?(new GameStateChangeRequest(Games.GameStateType.Configuring, GameStateChangeType.ReplaceNonOverlay)), entitlementManager, StringId.TrialArcadeTimeIsUp, stringId, StringId.TrialArcadeDismiss, headingId, StringId.StarterPackerUpgradeBullet3, StringId.StarterPackerUpgradeBullet2Xbox, StringId.StarterPackerUpgradeBullet3Xbox, StringId.Null, upsellArcade1, trialArcadeBlurb1, false, TrialExpired.UpsellReason.ArcadeTimeOut);
						NavigateTo(trialExpired1, GameStateChangeType.Push);
					}
				}
			}
			// Each local player with a profile is reported to the platform services every frame
			// while an online match is in the Playing state.
			if (settings.MatchPlayerSettings.OnlineSession && versus != null && versus.Match != null && versus.Match.MatchState == MatchState.Playing && versus.Match.Players != null)
			{
				foreach (IPlayer player1 in versus.Match.Players)
				{
					if (player1 == null || player1.Profile == null || player1.PlayerType != PlayerType.Local)
					{
						continue;
					}
					platformServices.OnActiveOnlineGameplayFrame(player1.Profile);
				}
			}
			// The caller's elapsedTime is zeroed through the ref parameter after this state has
			// used it.
			elapsedTime = 0f;
		}

		/// <summary>
		/// Every path returns false.
		/// </summary>
		public override bool OnInput(IController controller, ActionType inputType)
		{
			if (IsComplete)
			{
				return false;
			}
			// Input from a linked controller is treated as coming from the controller it links to,
			// so list lookups and player matching use one identity.
			if (controller.LinkedController != null)
			{
				controller = controller.LinkedController;
			}
			bool pauseNow = false;
			if (settings.ExpoSettings.AllowJumpToTitleWithCheatCode && inputType == ActionType.JumpToTitle)
			{
				versus.ClearMatch();
				NavigateBack(Games.GameStateType.Title);
				return false;
			}
			// Cancels a pending drop-out for this controller in both lists and resets the time
			// shown on its simulation to 0.
			if (inputType.Matches(ActionType.StopDropout) && controllersWaitingToLeave.Contains(controller))
			{
				for (int i = 0; i < controllersWaitingToLeave.Count; i++)
				{
					if (controllersWaitingToLeave[i] == controller)
					{
						controllersWaitingToLeave.RemoveAt(i);
						waitingToLeaveTime.RemoveAt(i);
						break;
					}
				}
				UpdateDropOutTime(controller, 0f);
			}
			IPlayer player = null;
			for (int j = 0; j < match.Players.Count; j++)
			{
				IPlayer item = match.Players[j];
				if (item.PlayerType == PlayerType.Local && item.LocalController.Equals(controller))
				{
					player = item;
					break;
				}
			}
			if (player != null)
			{
				// Drop-out is allowed only with more than one simulation. Repeated presses do not
				// restart the timer; they only refresh the displayed remaining time.
				if (inputType.Matches(Bellalin.Common.Models.Input.ActionType.StartDropout) && match.Simulations.Count > 1)
				{
					if (!controllersWaitingToLeave.Contains(controller))
					{
						StartDropOut(controller);
					}
					float single = 0f;
					for (int k = 0; k < controllersWaitingToLeave.Count; k++)
					{
						if (controllersWaitingToLeave[k] == controller)
						{
							single = waitingToLeaveTime[k];
							break;
						}
					}
					UpdateDropOutTime(controller, single);
				}
				if (inputType.Matches(Bellalin.Common.Models.Input.ActionType.Pause))
				{
					// Hold-to-pause profiles queue a 2-unit timer that OnUpdate counts down.
					// StopLongPause removes this controller's first queued entry, cancelling the
					// hold.
					if (!player.Profile.ShouldHoldToPause)
					{
						pauseNow = true;
					}
					else
					{
						waitingToPause.Add(2f);
						controllersWaitingToPause.Add(controller);
					}
				}
				else if (inputType.Matches(Bellalin.Common.Models.Input.ActionType.StopLongPause))
				{
					for (int l = 0; l < waitingToPause.Count; l++)
					{
						if (controllersWaitingToPause[l].Equals(controller))
						{
							waitingToPause.RemoveAt(l);
							controllersWaitingToPause.RemoveAt(l);
							break;
						}
					}
				}
				else if (inputType.Matches(Bellalin.Common.Models.Input.ActionType.CloseMenu) && versus.SessionManager.CurrentSession.IsLocalPlayerHost && versus.SessionManager.CurrentSession.IsLocal && !versus.Match.HasStarted && versus.Match.MatchState == MatchState.CountingDown && settings.MatchModeSettings.ModeType.IsMultiplayer())
				{
					// Closing the menu during the countdown of a local multiplayer match that this
					// machine hosts goes back to session setup. Story modes replace this state;
					// other modes push.
					GameStateChangeType gameStateChangeType = (settings.MatchModeSettings.ModeType.IsStoryMode() ? GameStateChangeType.Replace : GameStateChangeType.Push);
					GameStateType gameStateType = (settings.MatchModeSettings.ModeType.IsStoryMode() ? GameStateType.ConfiguringStoryVersusSession : GameStateType.ConfiguringMultiplayerSession);
					GameStateChangeRequest gameStateChangeRequest = new GameStateChangeRequest(gameStateType, gameStateChangeType);
					GameStateChangeRequest gameStateChangeRequest1 = gameStateChangeRequest;
					if (NotificationStateManager.CanShowState(GameStateType, versus, out Games.GameStateType gameStateType1))
					{
						NotificationStateManager.PendingState = gameStateChangeRequest;
						gameStateChangeRequest1 = new GameStateChangeRequest(gameStateType1, GameStateChangeType.Replace);
					}
					NavigateUsing(gameStateChangeRequest1, versus);
					return false;
				}
			}
			else if (NullController.Instance.Equals(controller) && inputType.Matches(Bellalin.Common.Models.Input.ActionType.Pause))
			{
				// NullController.Instance matches no player, but a Pause action from it still
				// pauses immediately.
				pauseNow = true;
			}
			// Any other input, except the stop actions, from a controller not used by a human
			// session player is treated as a request to join the match in progress.
			if (pauseNow)
			{
				PauseGame(controller);
			}
			else if (!inputType.Matches(Bellalin.Common.Models.Input.ActionType.StopDropout) && !inputType.Matches(Bellalin.Common.Models.Input.ActionType.StopLongPause))
			{
				bool controllerIsPlaying = false;
				for (int m = 0; m < versus.SessionManager.CurrentSession.Players.Count; m++)
				{
					IPlayer item1 = versus.SessionManager.CurrentSession.Players[m];
					if (item1.LocalController.Equals(controller) && item1.PlayerType.IsHuman())
					{
						controllerIsPlaying = true;
						break;
					}
				}
				if (!controllerIsPlaying)
				{
					TestForJoinInProgress(controller);
				}
			}
			return false;
		}

		/// <summary>
		/// Pausing is blocked when multiplayer pausing is disallowed and MaxPlayers is not 1.
		/// During a countdown, only games with more than one player slot can pause; for example,
		/// MaxPlayers 1 while CountingDown does nothing.
		/// </summary>
		private void PauseGame(IController controller)
		{
			if (!settings.ExpoSettings.AllowMultiplayerPausing && settings.MatchPlayerSettings.MaxPlayers != 1)
			{
				return;
			}
			if (match.MatchState != MatchState.CountingDown || settings.MatchPlayerSettings.MaxPlayers > 1)
			{
				IGameState gameState = versus.CreateGameState(Games.GameStateType.Pausing, controller);
				NavigateTo(gameState, GameStateChangeType.Push);
			}
		}

		/// <summary>
		/// Applies the same countdown rule as PauseGame, but ignores AllowMultiplayerPausing. The
		/// pause is attributed to NullController.Instance because no player caused it.
		/// </summary>
		private void OnIsGameInBackgroundChanged(object e, EventArgs args)
		{
			if (platformServices.PlatformOverlay.IsGameInBackground && !IsComplete && (match.MatchState != MatchState.CountingDown || settings.MatchPlayerSettings.MaxPlayers > 1))
			{
				IGameState gameState = versus.CreateGameState(Games.GameStateType.Pausing, NullController.Instance);
				NavigateTo(gameState, GameStateChangeType.Push);
			}
		}

		/// <summary>
		/// Appends to both lists together, keeping their indices aligned; the countdown starts from
		/// ShipSettings.DropOutTime.
		/// </summary>
		private void StartDropOut(IController controller)
		{
			controllersWaitingToLeave.Add(controller);
			waitingToLeaveTime.Add(settings.ShipSettings.DropOutTime);
		}

		/// <summary>
		/// The join sound plays only when the session accepts the controller as a new local player.
		/// </summary>
		private void TestForJoinInProgress(IController controller)
		{
			if (versus.SessionManager.CurrentSession != null && versus.SessionManager.CurrentSession.AddLocalPlayer(controller))
			{
				soundPlayer.Play(SoundEffect.PlayerJoin);
			}
		}

		/// <summary>
		/// Depending on the expo setting, the leaving player is either kept as a robot or reverted.
		/// </summary>
		private void DropLocalPlayer(IPlayer player)
		{
			soundPlayer.Play(SoundEffect.PlayerLeave);
			if (settings.ExpoSettings.MakePlayerRobotWhenDroppingOut)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Versus, "Making Player Robot");
				player.MakeRobot();
			}
			else
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Versus, "Removing Playing Player");
				player.RevertToNone(false);
			}
		}

		/// <summary>
		/// Returns null unless the match's simulation for this controller belongs to a local player
		/// who uses this same controller.
		/// </summary>
		private ISimulation GetSimulationFor(IController controller)
		{
			ISimulation simulationFor = match.GetSimulationFor(controller);
			if (simulationFor == null || (!simulationFor.Player.LocalController.Equals(controller) || simulationFor.Player.PlayerType != PlayerType.Local))
			{
				simulationFor = null;
			}
			return simulationFor;
		}

		private void UpdateDropOutTime(IController controller, float dropOutTime)
		{
			ISimulation simulationFor = GetSimulationFor(controller);
			if (simulationFor != null)
			{
				simulationFor.DropOutTime = dropOutTime;
			}
		}

		/// <summary>
		/// Counts human or robot slots before dropping. Turning the player into a robot keeps the
		/// count, and removing them lowers it by one. For example, 2 occupied slots, no robot and
		/// MinPlayers 2 leaves 1, so the controller is returned to signal too few players; 3 slots
		/// would return null. Null is also returned when the controller has no simulation.
		/// </summary>
		private IController TryDropPlayer(IController controller)
		{
			ISimulation simulationFor = GetSimulationFor(controller);
			if (simulationFor != null)
			{
				int occupiedSlots = 0;
				for (int i = 0; i < match.Simulations.Count; i++)
				{
					if (match.Simulations[i].UsingSlot && match.Simulations[i].Player.PlayerType.IsHumanOrRobot())
					{
						occupiedSlots++;
					}
				}
				simulationFor.DropOutTime = 0f;
				DropLocalPlayer(simulationFor.Player);
				if ((settings.ExpoSettings.MakePlayerRobotWhenDroppingOut ? occupiedSlots : occupiedSlots - 1) < settings.MatchPlayerSettings.MinPlayers)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Versus, "Exiting Playing since there are not enough players left");
					return controller;
				}
			}
			return null;
		}
	}
}
