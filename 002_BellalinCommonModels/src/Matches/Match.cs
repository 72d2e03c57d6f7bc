/*
 * Runs one multiplayer or single-player match. Each IPlayer is paired with an ISimulation board,
 * and Update drives all of those boards frame by frame: it scales ticks by game speed, adds
 * heartbeat rows, hands out attackers and ends rounds on a time or win limit. Board events
 * (patterns, bonuses, emptied or defeated boards) and player input events flow back into the
 * match. The match turns them into session calls such as EnqueueMatchAction, OnPlayerCheckpoint
 * and LocalRoundEnded. The session's MatchAction and RoundChange events return through
 * OnMatchAction and OnRoundChange. Those two apply attacks, compare network game state, record
 * round and match statistics, and choose between the next round and the game-over screen. Timed
 * transitions such as countdown, restarting and clearing run as states queued in a StateManager
 * that Update advances.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches.States;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Matches
{
	/// <summary>
	/// Keeps players and simulations as parallel lists, so index i in one always names the partner
	/// at index i in the other. Most lookups, such as GetSimulationForPlayer, the GameSpeed loops
	/// and RemovePlayersWaitingToBeRemoved, depend on that pairing. AddPlayer appends to both
	/// lists, and the only replacement happens in place. The MatchState property moves from
	/// Configuring through CountingDown, Playing, RoundStopping, RoundOver and RoundTransition or
	/// GameOverScreen, and to Destroying on Shutdown.
	/// </summary>
	public sealed class Match : IMatch
	{
		/// <summary>
		/// Number of board positions that CalculatePositionFor lays out. CreateSimulationFor passes
		/// this as the player total, so every layout is centred as if four boards were present,
		/// whatever the real player count.
		/// </summary>
		private const int MaxSlots = 4;
		/// <summary>
		/// Participants in join order; entries are never removed here. A player that leaves stays
		/// in the list, and its simulation is swapped for a fresh one at the same index.
		/// </summary>
		private readonly List<IPlayer> players;
		private readonly ISession session;
		private readonly ISimulationFactory simulationFactory;
		/// <summary>
		/// Boards paired by index with players. The public Simulations property hands out this same
		/// list, so outside code sees later in-place replacements.
		/// </summary>
		private readonly List<ISimulation> simulations;
		private readonly StateManager<IState> stateManager;
		private readonly ISettings settings;
		private readonly ICountingDownFactory countingDownFactory;
		/// <summary>
		/// Simulations created since a caller last consumed GetNewSimulationsAdded. Together with
		/// resetNewSimulations, the list is emptied lazily on the next call or the next
		/// CreateSimulationFor, not when it is returned.
		/// </summary>
		private readonly List<ISimulation> newSimulations;
		private readonly ISimulationTargeter simulationTargeter;
		private readonly IRecordingRepository recordingRepository;
		private readonly IEventTracker eventTracker;
		private readonly ISoundPlayer soundPlayer;
		/// <summary>
		/// Static, so every Match instance shares this one list. StopRound and OnRoundChange each
		/// clear it and refill it with the simulations that CanConsiderForRankings before reading
		/// it; nothing relies on its contents between calls.
		/// </summary>
		private static readonly List<ISimulation> PlayingSimulationsCache = new List<ISimulation>();

		/// <summary>
		/// Seconds left before the next heartbeat row. Update counts it down only while some
		/// simulation has fired since its last reset and restores it to heartbeatTime otherwise.
		/// OnSimulationPatternBroken adds 0.2 seconds to it.
		/// </summary>
		private float timeToNextHeartbeatRow;
		/// <summary>
		/// Current interval between heartbeat rows. It starts at HeartbeatInitialTime, divided by a
		/// challenge speed-up when one player is present. After each row it shrinks by
		/// HeartbeatAccelerationTime, but never below that value.
		/// </summary>
		private float heartbeatTime;
		/// <summary>
		/// Stops SetupRound from running twice for one round. SetupGameOverScreen and
		/// RestartSimulationsForNextRound clear it so that the next countdown sets up again.
		/// </summary>
		private bool hasSetupForRound;
		/// <summary>
		/// Stops StartRound from running twice for one round; it is cleared together with
		/// hasSetupForRound.
		/// </summary>
		private bool hasStartedRound;
		/// <summary>
		/// Gates statistics, Clearing states and scorekeeper calls in OnRoundChange, so a round
		/// change before any StartRound records nothing. Only SetupGameOverScreen clears it.
		/// </summary>
		private bool hasStartedAnyRounds;
		/// <summary>
		/// Taken from session.HasGameStarted at construction. It makes the countdown start the
		/// round at once and lets StartRound decide per simulation whether to wait. The end of the
		/// first StartRound clears it.
		/// </summary>
		private bool isJoinInProgress;
		/// <summary>
		/// Cleared at the start of every Update and set at the end of UpdateWhenPaused. While it is
		/// set, OnPlayerActionTaken ignores input from Local players.
		/// </summary>
		private bool isLocalInputDisabled;
		private bool isPaused;
		/// <summary>
		/// Whether Update processes heartbeat rows at all. StartRound sets it from the computed
		/// interval and TogglePaused recalculates it on each pause change.
		/// </summary>
		private bool runHeartbeat;
		/// <summary>
		/// Seconds elapsed in the current round, seeded from RoundSettings.ElapsedTime by
		/// StartRound. The MatchTime property turns it into a countdown when the round has a time
		/// limit.
		/// </summary>
		private float matchTime;
		/// <summary>
		/// Set after newSimulations has been handed out, so the next GetNewSimulationsAdded or
		/// CreateSimulationFor empties the list before adding to it.
		/// </summary>
		private bool resetNewSimulations;
		/// <summary>
		/// Simulation currently shown as the leader. TestForNewWinner replaces it only when another
		/// board's PrimaryStat is strictly higher. SetupGameOverScreen uses it to split multiplayer
		/// wins from losses.
		/// </summary>
		private ISimulation winnerSimulation;
		/// <summary>
		/// Points the next board to empty will earn in PausePreviousAndMovingNext mode. StartRound
		/// resets it to 4 and each award lowers it by one, so boards emptied in turn earn 4, 3, 2
		/// and 1.
		/// </summary>
		private int pointsForEmptyBoard;
		/// <summary>
		/// A value here replaces the configured TimeType. StartRound sets it to null so the
		/// settings apply during play; countdown and game over force None.
		/// </summary>
		private TimeType? timeTypeOverride;
		/// <summary>
		/// Reused between GameState checks; SerializeOutGameState receives it by ref to write the
		/// local game state.
		/// </summary>
		private byte[] gameStateBuffer;
		/// <summary>
		/// Created only for the TugOfWar row-addition style, and the same instance is assigned to
		/// every board. For every other style it stays null, and boards get null.
		/// </summary>
		private TugOfWarPuzzleManager tugOfWarPuzzleManager;
		/// <summary>
		/// Fractional tick accumulator. Update adds GameSpeed every frame and runs one simulation
		/// tick for each whole unit collected.
		/// </summary>
		private float deltaGameSpeed;
		private ScoreKeeper scorekeeper;

		public Match(ISession session,
			ISettings settings,
			ISimulationFactory simulationFactory,
			ICountingDownFactory countingDownFactory,
			ScoreKeeper scoreboard,
			ISoundPlayer soundPlayer,
			IRecordingRepository recordingRepository,
			IEventTracker eventTracker)
		{
			this.session = session;
			// Subscribes to the session at once, so round changes and match actions can arrive
			// before any player is added; Shutdown unsubscribes both handlers.
			this.session.MatchAction += OnMatchAction;
			this.session.RoundChange += OnRoundChange;
			this.settings = settings;
			this.simulationFactory = simulationFactory;
			this.countingDownFactory = countingDownFactory;
			players = new List<IPlayer>();
			simulations = new List<ISimulation>();
			stateManager = new StateManager<IState>();
			MatchState = MatchState.Configuring;
			scorekeeper = scoreboard;
			timeTypeOverride = TimeType.None;
			this.soundPlayer = soundPlayer;
			// The winner display starts on the avatar the session last showed, so it carries over
			// from a previous match.
			Winner = new Winner(soundPlayer);
			Winner.MarkLastWinner(session.ActiveAvatar);
			simulationTargeter = session.SimulationTargeter;
			IsActive = true;
			// A session whose game is already running means this match is being joined mid-game,
			// which changes how the countdown and StartRound treat existing boards.
			isJoinInProgress = session.HasGameStarted;
			newSimulations = new List<ISimulation>();
			this.recordingRepository = recordingRepository;
			this.eventTracker = eventTracker;

			if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
			{
				tugOfWarPuzzleManager = new TugOfWarPuzzleManager();
			}
		}

		public List<ISimulation> Simulations
		{
			get { return simulations; }
		}

		public List<IPlayer> Players
		{
			get { return players; }
		}

		public ConfigurationModifierSettings ConfigurationModifierSettings
		{
			get { return settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings; }
		}

		public StringId ModeName
		{
			get { return settings.MatchModeSettings.ModeName; }
		}

		public bool HasStarted { get; private set; }

		public bool IsActive { get; private set; }

		public bool IsSuddenDeath { get; private set; }

		public bool IsStoryMode
		{
			get { return settings.MatchModeSettings.ModeType.IsStoryMode(); }
		}

		/// <summary>
		/// Returns the only board's active display stat when exactly one simulation exists, and
		/// otherwise the mode's DisplayStat. UpdateRubberBandScores reads its Value, so it must not
		/// be null there.
		/// </summary>
		public StatType? StatToShow
		{
			get
			{
				if (simulations.Count == 1)
				{
					return simulations[0].ActiveDisplayStat;
				}
				return settings.MatchModeSettings.DisplayStat;
			}
		}

		public MatchState MatchState { get; private set; }

		/// <summary>
		/// After game over, matchTime has been reset to 0, so the value is 0. With a time limit it
		/// returns time remaining: for example, a limit of 120 with 30 seconds elapsed gives 90.
		/// Without a limit it returns elapsed time.
		/// </summary>
		public float MatchTime
		{
			get
			{
				if (MatchState == MatchState.GameOverScreen)
				{
					return matchTime;
				}
				float timeForRound = settings.MatchModeSettings.MatchLimitSetting.TimeForRound;
				if (timeForRound != 0f)
				{
					return timeForRound - matchTime;
				}
				return matchTime;
			}
		}

		/// <summary>
		/// Any non-null override wins, so TimeType reports None from construction, countdown and
		/// game over until StartRound clears the override.
		/// </summary>
		public TimeType TimeType
		{
			get
			{
				if (timeTypeOverride.HasValue)
				{
					return timeTypeOverride.Value;
				}
				return settings.MatchModeSettings.MatchLimitSetting.TimeType;
			}
		}

		public IWinner Winner { get; private set; }

		public bool RainbowIsActive
		{
			get
			{
				foreach (ISimulation simulation in simulations)
				{
					if (simulation.RainbowIsActive)
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Update uses this as ticks per frame. A value of 1 is normal speed. Once any board's
		/// final shot has fired, speed drops to 0.425, so about three ticks run every seven frames.
		/// When every actively playing board belongs to a robot during Playing, RobotsOnlySpeedUp
		/// applies. Both loops run to players.Count and index simulations with the same i.
		/// </summary>
		public float GameSpeed
		{
			get
			{
				bool allRobots = MatchState == MatchState.Playing;
				bool oneShotFired = false;
				// A NumberOfLives of -1 disables the robots-only speed-up entirely; only the
				// final-shot slowdown can apply in that case.
				if (settings.MatchModeSettings.NumberOfLives == -1)
				{
					allRobots = false;
					for (int i = 0; i < players.Count; i++)
					{
						if (simulations[i].FinalShotFired)
						{
							oneShotFired = true;
						}
					}
				}
				else
				{
					for (int i = 0; i < players.Count; i++)
					{
						// A single human who is still actively playing cancels the speed-up.
						// Robots, and humans whose boards are no longer active, do not.
						if (!players[i].IsRobot && simulations[i].IsActivelyPlaying)
						{
							allRobots = false;
						}
						if (simulations[i].FinalShotFired)
						{
							oneShotFired = true;
						}
					}
				}

				// The slowdown takes priority over the robots-only speed-up when both would apply.
				if (oneShotFired)
				{
					return 0.425f;
				}
				return allRobots
					? settings.MatchSettings.RobotsOnlySpeedUp
					: 1f;
			}
		}

		/// <summary>
		/// In multiplayer this is the avatar of the current winner display. Alone, it is the first
		/// board's character, or null when no board exists yet.
		/// </summary>
		public AvatarType? ActiveAvatar
		{
			get
			{
				if (IsMultiplayer)
				{
					return Winner.AvatarType;
				}
				if (simulations.Count == 0)
				{
					return null;
				}
				return CharacterIndexToAvatar(simulations[0].CharacterIndex);
			}
		}

		public bool IsMultiplayer
		{
			get { return players.Count > 1; }
		}

		/// <summary>
		/// The countdown state currently queued or running. It becomes null when the countdown
		/// finishes, when a round change cancels it, or on Shutdown.
		/// </summary>
		public CountingDown CountingDown { get; private set; }

		public bool ShowSimulationsOnLeft
		{
			get { return session.Host.Profile.ShowSimulationsOnLeft; }
		}

		/// <summary>
		/// Counts players whose PlayerType is human or robot, leaving out other player types.
		/// StartRound compares it with MinPlayers, and it also decides dancing and victor marking.
		/// </summary>
		private int ActivePlayerCount
		{
			get
			{
				int activeCount = 0;
				for (int i = 0; i < players.Count; i++)
				{
					if (players[i].PlayerType.IsHumanOrRobot())
					{
						activeCount++;
					}
				}
				return activeCount;
			}
		}

		/// <summary>
		/// Formats bytes as C# array initializer text such as "new byte[] { 1, 2, }", keeping the
		/// trailing comma. OnMatchAction uses it to log both game states when they differ.
		/// </summary>
		public static string BytesToString(byte[] bytes)
		{
			var sb = new StringBuilder();
			sb.Append("new byte[] { ");
			for (int i = 0; i < bytes.Length; i++)
			{
				sb.Append(bytes[i] + ", ");
			}
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Ends the match. A lone player still in the Ready state is charged a match loss with no
		/// winner, and every player gets the match start date. Player and session events are
		/// unsubscribed. The state becomes Destroying before RemovePlayersWaitingToBeRemoved, so
		/// that call only checks whether any board is still active. Removable boards are then shut
		/// down without leave animation.
		/// </summary>
		public void Shutdown()
		{
			if (players.Count == 1 && players[0].PlayerState == PlayerState.Ready)
			{
				RecordMatchConsecutiveStats(players[0]);
				RecordMatchLoss(null, players[0]);
			}

			int today = Constants.Today();
			for (int i = 0; i < players.Count; i++)
			{
				IPlayer player = players[i];
				// TrySetMin keeps the earliest date, so a date already stored stays in place.
				player.Stats.TrySetMin(settings.MatchModeSettings.MatchStatSettings.DateStarted, today);
				player.ActionTaken -= OnPlayerActionTaken;
				player.ProfileChanged -= OnPlayerProfileChanged;
			}

			Trace.Log(TraceLevel.Info, TraceComponent.Match, "Match Shutdown");

			session.MatchAction -= OnMatchAction;
			session.RoundChange -= OnRoundChange;
			// Must come before RemovePlayersWaitingToBeRemoved. In Destroying it stops replacing
			// boards and instead clears IsActive once no simulation is active.
			MatchState = MatchState.Destroying;
			stateManager.Clear();
			RemovePlayersWaitingToBeRemoved();
			CountingDown = null;

			foreach (ISimulation simulation in simulations)
			{
				if (simulation.CanRemove)
				{
					// The animateLeave false path leaves player events alone, because the loop
					// above already detached them. The TestForRoundOver call inside returns early,
					// because the state is no longer Playing.
					RemovePlayer(simulation.Player, false);
				}
			}
		}

		/// <summary>
		/// Returns the shared list of boards created since the previous call. The list is emptied
		/// lazily on the next call, or when the next simulation is created, so callers must finish
		/// enumerating before either happens.
		/// </summary>
		public IEnumerable<ISimulation> GetNewSimulationsAdded()
		{
			if (resetNewSimulations)
			{
				resetNewSimulations = false;
				newSimulations.Clear();
			}
			resetNewSimulations = true;
			return newSimulations;
		}

		/// <summary>
		/// Finds the player whose LocalController equals the controller and returns that player's
		/// board. An unknown controller falls back to the first player. With no players at all,
		/// players[0] throws.
		/// </summary>
		public ISimulation GetSimulationFor(IController controller)
		{
			IPlayer player = null;
			for (int i = 0; i < players.Count; i++)
			{
				if (players[i].LocalController.Equals(controller))
				{
					player = players[i];
					break;
				}
			}
			if (player == null)
			{
				player = players[0];
			}
			return GetSimulationForPlayer(player);
		}

		/// <summary>
		/// Adds the player before creating its board. CreateSimulationFor's portrait numbering then
		/// already counts this player, and the two lists stay paired because both are appended.
		/// </summary>
		public void AddPlayer(IPlayer player, int slot, float? animateEnter)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Match, "Adding player {0}/{1}/\"{2}\"", player.PlayerType, player.LocalController, player.Name);

			players.Add(player);
			player.ActionTaken += OnPlayerActionTaken;
			player.ProfileChanged += OnPlayerProfileChanged;

			ISimulation simulation = CreateSimulationFor(player, slot, animateEnter);
			simulations.Add(simulation);
		}

		/// <summary>
		/// Calling this again while already counting down does nothing, so a second countdown state
		/// is never queued. The factory is told whether the match is a join in progress.
		/// </summary>
		public void StartCountDown()
		{
			if (MatchState == MatchState.CountingDown)
			{
				return;
			}
			MatchState = MatchState.CountingDown;
			CountingDown = countingDownFactory.Create(this, isJoinInProgress);
			stateManager.Enqueue(CountingDown);
		}

		/// <summary>
		/// Sets up the round, once, only if the session has left the lobby. When joining mid-game
		/// the round starts at the countdown's beginning rather than its end. In the lobby, nothing
		/// except the state change and time-type reset happens.
		/// </summary>
		public void OnCountDownStarted()
		{
			bool session_IsStillInGame =!session.InLobby;
			if (!hasSetupForRound)
			{
				if (session_IsStillInGame)
				{
					SetupRound();
				}
			}
			timeTypeOverride = TimeType.None;
			MatchState = MatchState.CountingDown;
			if (session_IsStillInGame)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Match, "OnCountDownStarted");
				foreach (ISimulation simulation in Simulations)
				{
					simulation.OnCountDownStarted();
				}

				if (isJoinInProgress && !hasStartedRound)
				{
					StartRound();
				}
			}
			else
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Match, "OnCountDownStarted, but no longer in game");
			}
		}

		/// <summary>
		/// Starts the round if it has not started and the session is not in the lobby. CountingDown
		/// is released in every case, including the lobby case.
		/// </summary>
		public void OnCountDownFinished()
		{
			if (!session.InLobby)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Match, "OnCountDownFinished");

				if (!hasStartedRound)
				{
					StartRound();
				}
			}
			else
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Match, "OnCountDownFinished, but no longer in game");
			}

			CountingDown = null;
		}

		/// <summary>
		/// Starts play for the current round. It throws if fewer human or robot players than
		/// MinPlayers are present. It sets up the round first if needed, seeds timers from settings
		/// and computes the heartbeat interval, then starts or holds each board. Late joiners wait
		/// for the next round when the mode asks for it. The winner display is cleared last.
		/// </summary>
		public void StartRound()
		{
			// Fall time goes back to 0.1 at each round start; heartbeat rows later overwrite it
			// with the current interval.
			settings.BlockSettings.FallTime = 0.1f;

			if (ActivePlayerCount < settings.MatchPlayerSettings.MinPlayers)
			{
				throw new InvalidOperationException("Cannot start match with fewer than two players");
			}

			if (!hasSetupForRound)
			{
				SetupRound();
			}

			// Rubber-band scores are computed here only before the session's game has started.
			// Later rounds compute them in OnRoundChange before moving on.
			if (!session.HasGameStarted)
			{
				UpdateRubberBandScores(false);
			}

			Trace.Log(TraceLevel.Info, TraceComponent.Match, "Starting round. Mode: {0}. Modifiers on: {1}", settings.MatchModeSettings.ModeType, ConfigurationModifierSettings.HasAnyModifierEnabled());

			session.LocalRoundStarted();

			HasStarted = true;
			hasStartedRound = true;
			hasStartedAnyRounds = true;
			// Seeding from RoundSettings.ElapsedTime lets a round resume with time already counted
			// rather than from zero.
			matchTime = settings.RoundSettings.ElapsedTime;

			// Null lets TimeType report the configured value for the duration of play.
			timeTypeOverride = null;

			pointsForEmptyBoard = 4;
			hasAddedFirstRow = false;
			Pausing.ShouldRestartStoryPuzzle = false;
			MatchState = MatchState.Playing;

			RemovePlayersWaitingToBeRemoved();

			simulationTargeter.OnRoundStarted();

			heartbeatTime = settings.MatchModeSettings.HeartbeatInitialTime;
			// Only a lone player's challenge speed-up applies. For example, an initial interval of
			// 6 seconds with a speed-up value of 2 becomes 3. A value of 0 or less leaves the
			// interval unchanged.
			if (heartbeatTime > 0f && players.Count == 1)
			{
				int blockFallInSpeedUp = players[0].Challenges.GetGameplayEnhancerValue(ChallengeGameplayEnhancerType.BlockFallInSpeedup, settings.MatchModeSettings.ModeType, players[0].Profile.SelectedLevelId, false, settings.MatchModeSettings.MatchLimitSetting.IsRubberBandingEnabled, ConfigurationModifierSettings, players[0], players);
				if (blockFallInSpeedUp > 0)
				{
					heartbeatTime /= blockFallInSpeedUp;
				}
			}
			timeToNextHeartbeatRow = heartbeatTime;
			// A heartbeat interval within 0.0005 seconds of zero means the mode adds no timed
			// rows.
			runHeartbeat = Math.Abs(heartbeatTime) > 0.0005f;

			scorekeeper.StartRound(players, settings.MatchModeSettings.BestHighscoreStat, settings.MatchModeSettings.HighscoreStat);
			foreach (ISimulation simulation in Simulations)
			{
				bool shouldRestartSimulation = true;
				// On a mid-game join, boards are not restarted by default. A board waits for the
				// next round if its player has no first played round yet, or one later than the
				// current round, and the mode uses WaitToJoin. Otherwise it restarts unless it is
				// still waiting for data.
				if (isJoinInProgress)
				{
					shouldRestartSimulation = false;
					if (simulation.Player != null && simulation.Player.Profile != null)
					{
						bool waitForNextRound = (simulation.Player.Profile.FirstPlayedRoundId == 0 ||
								simulation.Player.Profile.FirstPlayedRoundId > session.CurrentRound) &&
								settings.MatchModeSettings.WaitToJoin;
						if (waitForNextRound)
						{
							simulation.WaitForNextRound();
						}
						else
						{
							shouldRestartSimulation = simulation.SimulationState != SimulationState.WaitingForData;
						}

						// Local players without hosting entitlement use up one allowance of
						// multiplayer games. The value is clamped at 0 before the byte cast, so 0
						// stays 0 instead of wrapping to 255.
						if (simulation.Player.PlayerType == PlayerType.Local && simulation.Player.Profile.Entitlement.CanHostMultiplayer == 0)
						{
							byte multiplayerGamesRemaining = (byte)Math.Max(0, simulation.Player.Profile.PlayerSettings.MultiplayerGamesRemaining - 1);
							simulation.Player.Profile.PlayerSettings.MultiplayerGamesRemaining = multiplayerGamesRemaining;
						}
					}
				}

				if (shouldRestartSimulation)
				{
					if (simulation.Player.PlayerType != PlayerType.Empty)
					{
						simulation.Start(players);
					}

					// Counts a rubber-banded round only in multiplayer. On a mid-game join only
					// Local players count it, so network copies of remote players are not credited
					// here.
					if (IsMultiplayer && simulation.IsRubberBanding)
					{
						if (!isJoinInProgress || simulation.Player.PlayerType == PlayerType.Local)
						{
							simulation.Player.Stats.Increment(StatType.RoundsPlayedWithRubberBandingAddedInSession);
						}
					}
				}
			}
			// Cleared after the loop, because the loop reads it for every board; later rounds
			// start boards normally.
			isJoinInProgress = false;

			if (Winner != null && Winner.IsVisible)
			{
				Trace.Log(TraceLevel.Warning, TraceComponent.Match, "Clearing winner");
				Winner.Clear();
			}
		}

		/// <summary>
		/// Moves to the game-over screen. It resets round flags, elapsed time and the time type,
		/// and sets every board to its game-over state. Multiplayer victory or loss counts are
		/// credited only if a round had started, and winnerSimulation receives the victory.
		/// </summary>
		public void SetupGameOverScreen()
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Match, "Setting up game over screen");

			MatchState = MatchState.GameOverScreen;
			// Captured before the flags are cleared, because the loop below needs to know whether
			// the finished round actually ran.
			bool hadStartedRound = hasStartedRound;
			hasSetupForRound = false;
			hasStartedRound = false;
			hasStartedAnyRounds = false;
			matchTime = 0f;
			timeTypeOverride = TimeType.None;

			foreach (ISimulation simulation in Simulations)
			{
				simulation.SimulationState = SimulationState.GameOverScreen;
				simulation.Player.Stats.Reset(StatType.ScoreGreaterThanLowestScore);

				if (IsMultiplayer)
				{
					if (hadStartedRound)
					{
						if (simulation != winnerSimulation)
						{
							simulation.Player.Stats.Increment(StatType.MultiplayerLosses);
						}
						else
						{
							simulation.Player.Stats.Increment(StatType.MultiplayerVictories);
						}
					}
				}
			}
		}

		/// <summary>
		/// Prepares a round. It notifies the session and marks the round as set up at once, then
		/// optionally resets the puzzle format and winner display. Per-player round stats are reset
		/// before any board's Setup runs. The shared tug-of-war puzzles are reset before boards
		/// draw from them. On a mid-game join, network boards wait for data when the mode requires
		/// it.
		/// </summary>
		public void SetupRound()
		{
			session.LocalRoundSetup();
			hasSetupForRound = true;

			if(settings.MatchModeSettings.ResetPuzzleFormatAtRoundSetup)
			{
				settings.PuzzleSettings.PuzzleFormat = settings.MatchModeSettings.PuzzleFormat;
			}

			if (settings.MatchModeSettings.ClearWinnerOnRoundSetup)
			{
				Winner.Clear();
				winnerSimulation = null;
			}

			foreach (ISimulation simulation in Simulations)
			{
				if (simulation.Player != null)
				{
					simulation.Player.Stats.ResetRoundStats();
				}
			}

			// Reset before the boards' Setup calls, because every board holds this same manager.
			if (tugOfWarPuzzleManager != null)
			{
				tugOfWarPuzzleManager.Reset(settings.PuzzleSettings);
			}

			foreach (ISimulation simulation in Simulations)
			{
				if (simulation.CanSetup)
				{
					simulation.Setup();
				}
			}

			if (isJoinInProgress)
			{
				foreach (ISimulation simulation in Simulations)
				{
					if (simulation.Player != null && simulation.Player.Profile != null)
					{
						bool waitForNextHasData = settings.MatchModeSettings.WaitForHasData && simulation.Player.PlayerType == PlayerType.Network;
						if (waitForNextHasData)
						{
							simulation.WaitForHasData();
						}
					}
				}
			}
		}

		/// <summary>
		/// Called with true when a round is being abandoned. StopRound with forceLoss then ends it
		/// with no winner. MatchState is read again afterwards, because StopRound has just changed
		/// it. Every board then gets a new board, repeating the same one when repeatRound is true,
		/// unless the match is on the game-over screen.
		/// </summary>
		public void TransitionToNextRound(bool repeatRound)
		{
			if (MatchState == MatchState.Playing)
			{
				StopRound(true, false);
			}
			if (MatchState != MatchState.GameOverScreen)
			{
				foreach (ISimulation simulation in Simulations)
				{
					simulation.NewBoard(repeatRound);
				}

				MatchState = MatchState.RoundTransition;
			}
		}

		/// <summary>
		/// The parameter shares the field's name; this.isPaused is the field. A pause request
		/// succeeds only while Playing or CountingDown and only when no network player is present.
		/// A refused request acts as an unpause. Boards are paused and hidden only when the
		/// effective value changes.
		/// </summary>
		public void TogglePaused(bool isPaused)
		{
			isPaused = isPaused && (MatchState == MatchState.Playing || MatchState == MatchState.CountingDown);
			bool containsNetwork = false;
			for (int i = 0; i < Players.Count; i++)
			{
				if (Players[i].PlayerType == PlayerType.Network)
				{
					containsNetwork = true;
					break;
				}
			}
			isPaused = isPaused && !containsNetwork;
			if (this.isPaused != isPaused)
			{
				this.isPaused = isPaused;
				// Heartbeat resumes on unpause only when the mode has a non-zero initial heartbeat
				// time; the 0.0005 threshold used in StartRound is not applied here.
				runHeartbeat = !isPaused && !(settings.MatchModeSettings.HeartbeatInitialTime == 0f);

				foreach (ISimulation simulation in Simulations)
				{
					simulation.TogglePaused(isPaused);
					simulation.MarkAsHidden(isPaused);
				}
			}
		}

		/// <summary>
		/// Runs one frame. It always unpauses first and re-enables local input, then advances whole
		/// simulation ticks from the speed accumulator. During Playing it advances time, ends the
		/// round on the time limit or on any board winning, and drops heartbeat rows. Last, when
		/// the targeter type calls for it, it assigns attackers. Each tick receives the full
		/// elapsedTime, so speed changes the number of ticks per frame, not their length.
		/// </summary>
		public void Update(float elapsedTime)
		{
			TogglePaused(false);

			isLocalInputDisabled = false;
			Winner.Update(elapsedTime);

			// In RoundOver the boards still animate through UpdateWhenPaused, while the tick loop
			// below skips their normal update.
			if (MatchState == MatchState.RoundOver)
			{
				foreach (ISimulation simulation in simulations)
				{
					simulation.UpdateWhenPaused(elapsedTime);
				}
			}

			deltaGameSpeed += GameSpeed;

			// Example: at GameSpeed 0.425, the accumulator reads 0.425, then 0.85, then 1.275.
			// Only that third frame runs a tick, leaving 0.275. The state queue and the removal
			// check also run once per tick, so they skip frames with no whole tick.
			for (int i = (int)Math.Floor(deltaGameSpeed); i > 0; --i)
			{
				--deltaGameSpeed;

				if (MatchState != MatchState.RoundOver)
				{
					for (int j = 0; j < simulations.Count; j++)
					{
						ISimulation simulation = simulations[j];
						simulation.Update(elapsedTime * 1f, players);
					}
					// A board update can move the match to Destroying, in which case player
					// updates are skipped for the rest of this tick.
					if (MatchState != MatchState.Destroying)
					{
						for (int j = 0; j < players.Count; j++)
						{
							IPlayer player = players[j];
							player.Update(elapsedTime);
						}

						HandleSimultaniousSimulationStalemate();
					}
				}

				stateManager.Update(elapsedTime);

				RemovePlayersWaitingToBeRemoved();
			}

			if (MatchState == MatchState.Playing)
			{
				matchTime += elapsedTime;
				simulationTargeter.Update(elapsedTime);

				// A time limit of 0 means none. When the limit is reached, matchTime is clamped to
				// the limit so MatchTime reports exactly zero remaining, and the round stops with
				// gameTimeEnded set.
				float matchLimitInSeconds = settings.MatchModeSettings.MatchLimitSetting.TimeForRound;
				if (matchLimitInSeconds != 0 && matchTime >= matchLimitInSeconds)
				{
					matchTime = matchLimitInSeconds;
					StopRound(false, true);
				}
				else if (settings.MatchModeSettings.MatchLimitSetting.OptionName == StringId.MatchLimit)
				{
					// This check runs only for the MatchLimit option and only when no time limit
					// ended the round first. The first board found with HasWonGame stops the
					// round.
					foreach (ISimulation simulation in simulations)
					{
						if (simulation.HasWonGame)
						{
							StopRound(false, true);
							break;
						}
					}
				}
			}

			// Heartbeat rows drop only once some board has fired successfully since its last
			// reset; until then the countdown is held at the full interval.
			if (runHeartbeat && MatchState == MatchState.Playing)
			{
				bool heartbeatRequired = false;
				for (int i = 0; i < simulations.Count; i++)
				{
					if (simulations[i].HasSuccessfullyFiredSinceLastReset)
					{
						heartbeatRequired = true;
						break;
					}
				}
				if (!heartbeatRequired)
				{
					timeToNextHeartbeatRow = heartbeatTime;
					hasAddedFirstRow = false;
				}

				if (heartbeatRequired)
				{
					timeToNextHeartbeatRow -= elapsedTime;
					if (timeToNextHeartbeatRow <= 0)
					{
						// The overshoot carries into the next interval, which still uses the old
						// length; only the following one is shorter. Example: initial 5 and
						// acceleration 1 give rows at 5 and 10 seconds, then 14, 17, 19, 20, and
						// one per second from there.
						timeToNextHeartbeatRow += heartbeatTime;

						float minimumHeartbeatTime = settings.MatchModeSettings.HeartbeatAccelerationTime;
						heartbeatTime = Math.Max(minimumHeartbeatTime, heartbeatTime - minimumHeartbeatTime);

						// Fall time follows the heartbeat interval only while the first board is
						// not already adding rows.
						if (!simulations[0].Board.IsAddingRows)
						{
							settings.BlockSettings.FallTime = heartbeatTime;
						}

						// The first row since firing began plays a sound and shakes the first
						// board, but only in Heartbeat and the two infinite-puzzle modes.
						if (!hasAddedFirstRow)
						{
							hasAddedFirstRow = true;
							switch (settings.MatchModeSettings.ModeType)
							{
								case ModeType.Heartbeat:
								case ModeType.InfinitePuzzle:
								case ModeType.InfinitePuzzleStory:
									soundPlayer.Play(SoundEffect.BlocksStartFalling);
									simulations[0].Board.Wiggle(0.5f);
									break;
							}
						}

						// Only boards in the Playing state get a row. With
						// BurstOfSmallPuzzlesUntilLimit, AddNextPuzzleSegment receives true; with
						// the infinite variant it receives false.
						for (int i = 0; i < simulations.Count; i++)
						{
							ISimulation simulation = simulations[i];
							if (simulation.SimulationState == SimulationState.Playing)
							{
								if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.FallingBlocks)
								{
									simulation.AddRow();
								}
								else if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite
									|| settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit)
								{
									simulation.AddNextPuzzleSegment(settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit);
								}
								else
								{
									// Any other row-addition style, TugOfWar included, throws here
									// once a heartbeat row becomes due.
									throw new NotImplementedException("Match.Update does not implement row addition logic for " + settings.MatchModeSettings.NewRowAdditionStyle.ToString());
								}
							}
						}
					}
				}
			}

			// The two boards with the fewest blocks become targets. Boards that are not playing or
			// have an empty player get no attackers, and boards still adding rows are skipped when
			// counting. Ties keep the earlier board as lowest, because the comparisons are strict,
			// and an equal later board becomes second-lowest.
			if (settings.MatchModeSettings.SimulationTargeterType == SimulationTargeterType.NewPuzzleSegmentToLowestNumberOfBoards)
			{
				ISimulation lowestSimulation = null;
				int lowestNumberOfBlocks = int.MaxValue;
				ISimulation secondLowestSimulation = null;
				int secondLowestNumberOfBlocks = int.MaxValue;
				for (int i = 0; i < simulations.Count; i++)
				{
					ISimulation simulation = simulations[i];
					if (simulation.SimulationState != SimulationState.Playing || simulation.Player.PlayerType == PlayerType.Empty)
					{
						simulation.SetAttackers(new IPlayer[] { });
					}
					else if (!simulation.Board.IsAddingRows)
					{
						int blocks = simulation.NumberOfBlocks;
						if (blocks < lowestNumberOfBlocks)
						{
							secondLowestSimulation = lowestSimulation;
							secondLowestNumberOfBlocks = lowestNumberOfBlocks;
							lowestNumberOfBlocks = blocks;
							lowestSimulation = simulation;
						}
						else if (blocks < secondLowestNumberOfBlocks)
						{
							secondLowestSimulation = simulation;
							secondLowestNumberOfBlocks = blocks;
						}
					}
				}

				if (lowestSimulation != null)
				{
					var others = new List<IPlayer>();
					for (int i = 0; i < simulations.Count; i++)
					{
						if (simulations[i].Player.PlayerType != PlayerType.Empty && simulations[i] != lowestSimulation)
						{
							others.Add(simulations[i].Player);
						}
					}
					lowestSimulation.SetAttackers(others.ToArray());
				}

				// The second-lowest board can only be set once a lowest one exists, so
				// lowestSimulation is non-null here. Example: six columns give a threshold of 18.
				// If the lowest board holds 12 blocks, the second-lowest gets no attackers. At 20
				// blocks, the lowest board's player attacks it.
				if (secondLowestSimulation != null)
				{
					int numberOfBlocksInOneColumn = lowestSimulation.Board.NumberOfColumns * 3;
					if (lowestNumberOfBlocks <= numberOfBlocksInOneColumn)
					{
						secondLowestSimulation.SetAttackers(new IPlayer[] { });
					}
					else
					{
						secondLowestSimulation.SetAttackers(new IPlayer[] { lowestSimulation.Player });
					}
				}

				// Every other board has its attackers cleared, including boards that were skipped
				// above for adding rows. This happens only when both targets were found.
				if (lowestSimulation != null && secondLowestSimulation != null)
				{
					for (int i = 0; i < simulations.Count; i++)
					{
						if (simulations[i] != lowestSimulation && simulations[i] != secondLowestSimulation)
						{
							simulations[i].SetAttackers(new IPlayer[] { });
						}
					}
				}
			}
		}

		/// <summary>
		/// Asks to pause, then feeds boards their paused update. When the pause is refused, because
		/// of a network player or the wrong state, it runs a normal Update instead. Local input
		/// stays disabled after either path until the next Update.
		/// </summary>
		public void UpdateWhenPaused(float elapsedTime)
		{
			TogglePaused(true);
			if (isPaused)
			{
				foreach (ISimulation simulation in simulations)
				{
					simulation.UpdateWhenPaused(elapsedTime);
				}
			}
			else
			{
				Update(elapsedTime);
			}
			isLocalInputDisabled = true;
		}

		/// <summary>
		/// Takes a player's board out of play. The board is stopped with the PlayerDropped reason,
		/// every board event handler is detached, and the board is shut down, animated or not.
		/// Player events are detached only when animateLeave is true. The board stays in
		/// simulations, and the round-over test runs afterwards.
		/// </summary>
		private void RemovePlayer(IPlayer player, bool animateLeave)
		{
			Trace.Log(TraceLevel.Info, TraceComponent.Match, "Removing player {0}/{1}/\"{2}\"", player.PlayerType, player.LocalController, player.Name);

			if (animateLeave)
			{
				player.ActionTaken -= OnPlayerActionTaken;
				player.ProfileChanged -= OnPlayerProfileChanged;
			}

			ISimulation simulation = GetSimulationForPlayer(player);
			simulation.Stop(RestartReason.PlayerDropped);
			simulation.PatternComplete -= OnSimulationPatternComplete;
			simulation.PatternBroken -= OnSimulationPatternBroken;
			simulation.PuzzleBonus -= OnSimulationPuzzleBonus;
			simulation.PuzzleSegmentRemoved -= OnSimulationPuzzleSegmentRemoved;
			simulation.Defeated -= OnSimulationDefeated;
			simulation.Emptied -= OnSimulationEmptied;
			simulation.PrimaryStatChanged -= TestForNewWinner;
			simulation.Spawning -= OnSimulationSpawning;
			simulation.Shutdown(animateLeave);

			TestForRoundOver(false);
		}

		/// <summary>
		/// Every pattern handler requires at least one actively playing board and throws
		/// InvalidProgramException otherwise. With OnTripletCompleted targeting, it queues an
		/// AddRow action from the sender's player to the chosen target on the session.
		/// OnMatchAction then applies rows to the target board. No action is queued when the
		/// targeter finds no target.
		/// </summary>
		private void OnSimulationPatternComplete(object sender, EventArgs e)
		{
			bool isStillActive = false;
			for (int i = 0; i < simulations.Count; i++)
			{
				if (simulations[i].IsActivelyPlaying)
				{
					isStillActive = true;
					break;
				}
			}
			if (!isStillActive)
			{
				throw new InvalidProgramException("No active simulations");
			}

			if (simulationTargeter.TargetActivationType == TargetActivationType.OnTripletCompleted)
			{
				var sim = sender as ISimulation;
				ISimulation target = simulationTargeter.GetTargetForAttack(sim, simulations);
				if (target != null)
				{
					var matchAction = new MatchAction(MatchActionType.AddRow, 0u, null, null, sim.Player, target.Player, 0, 0);
					session.EnqueueMatchAction(matchAction);
				}
			}
		}

		/// <summary>
		/// Breaking a pattern delays the next heartbeat row by 0.2 seconds.
		/// </summary>
		private void OnSimulationPatternBroken(object sender, EventArgs e)
		{
			timeToNextHeartbeatRow += 0.2f;
		}

		/// <summary>
		/// Sends the session a checkpoint for the bonus board. It records whether the pattern began
		/// with a virtual block and the first two pattern blocks. Block types are stored as
		/// BlockType plus 1, so 0 means no block, and a pattern with more than two blocks is only
		/// logged. An event tracker, when present, also records an emptied board.
		/// </summary>
		private void OnSimulationPuzzleBonus(object sender, EventArgs e)
		{
			bool isStillActive = false;
			for (int i = 0; i < simulations.Count; i++)
			{
				if (simulations[i].IsActivelyPlaying)
				{
					isStillActive = true;
					break;
				}
			}
			if (!isStillActive)
			{
				throw new InvalidProgramException("No active simulations");
			}

			var simulation = sender as ISimulation;
			bool patternBeginWithVirtualBlock = simulation.DoesPatternBeginWithVirtualBlock;

			byte firstBlockType = 0;
			byte secondBlockType = 0;
			int i0 = 0;
			foreach (IBlock block in simulation.Pattern.Pattern)
			{
				switch (i0)
				{
					case 0:
						firstBlockType = (byte)(block.BlockType + 1);
						break;
					case 1:
						secondBlockType = (byte)(block.BlockType + 1);
						break;
					default:
						Trace.Log(TraceLevel.Error, TraceComponent.Profile, "More than two items in a non-completed pattern?");
						break;
				}
				i0++;
			}

			// OnMatchAction's BonusCheckpoint case reads these two block types and the flag back
			// out of AdditionalInfo1 and passes them to StartWithCheckpoint.
			session.OnPlayerCheckpoint(simulation.Player, patternBeginWithVirtualBlock, firstBlockType, secondBlockType);

			if (eventTracker != null)
			{
				eventTracker.BoardEmptied(simulation.Player.Profile.PlayerId, settings.MatchModeSettings.ModeType);
			}
		}

		/// <summary>
		/// With OnPuzzleSegmentRemoved targeting, it queues an AddPuzzleSegment action against the
		/// chosen target. It always sends a checkpoint with no blocks, even when there is no
		/// target. With other targeting it does nothing after the activity check.
		/// </summary>
		private void OnSimulationPuzzleSegmentRemoved(object sender, EventArgs e)
		{
			bool isStillActive = false;
			for (int i = 0; i < simulations.Count; i++)
			{
				if (simulations[i].IsActivelyPlaying)
				{
					isStillActive = true;
					break;
				}
			}
			if (!isStillActive)
			{
				throw new InvalidProgramException("No active simulations");
			}

			if (simulationTargeter.TargetActivationType == TargetActivationType.OnPuzzleSegmentRemoved)
			{
				var sim = sender as ISimulation;
				ISimulation target = simulationTargeter.GetTargetForAttack(sim, simulations);
				if (target != null)
				{
					var matchAction = new MatchAction(MatchActionType.AddPuzzleSegment, 0u, null, null, sim.Player, target.Player, 0, 0);
					session.EnqueueMatchAction(matchAction);
				}
				session.OnPlayerCheckpoint(sim.Player, false, 0, 0);
			}
		}

		/// <summary>
		/// Runs only in PausePreviousAndMovingNext mode and only for a board that was still
		/// playing; that board is frozen on its game-over state at once. The host awards points,
		/// and a non-host ends the round immediately. On the host, the round ends unless an offline
		/// tournament has a winner and at least two other players are tied for second, which starts
		/// sudden death instead.
		/// </summary>
		private void OnSimulationEmptied(object sender, EventArgs e)
		{
			if (settings.MatchModeSettings.ClearEffect == ClearEffect.PausePreviousAndMovingNext)
			{
				var simulation = sender as ISimulation;

				if (simulation.SimulationState == SimulationState.Playing)
				{
					simulation.SimulationState = SimulationState.GameOverScreen;

					if (session.IsLocalPlayerHost)
					{
						// The award counts down per board emptied: the first board gets 4 points
						// in both session and round, the next 3, and so on. OnRoundChange gives
						// the same award on non-host machines.
						for (int i = 0; i < pointsForEmptyBoard; i++)
						{
							simulation.Player.Stats.Increment(StatType.PointsInSession);
							simulation.Player.Stats.Increment(StatType.PointsInRound);
						}
						pointsForEmptyBoard--;

						// Online sessions and non-tournament play always end the round here.
						bool forceEndOfRound = settings.MatchPlayerSettings.OnlineSession || !settings.MatchPlayerSettings.TournamentMode;

						ISimulation winningSimulation = null;
						if (!forceEndOfRound)
						{
							// If several boards report HasWonGame, the last one in list order is
							// taken as winner.
							simulations.ForEach(sim =>
								{
									if (sim.Player != null && sim.HasWonGame)
									{
										winningSimulation = sim;
									}
								});
							if (winningSimulation == null)
							{
								forceEndOfRound = true;
							}
							else
							{
								// Tracks the highest score below the winner's. A repeat of that
								// score marks a tie for second, and a higher score resets the tie.
								// Example: points 10 (winner), 6, 6 and 2 give score 6 with a tie
								// and activeSims 4. The round continues as sudden death. The
								// result depends on list order.
								bool tieForSecond = false;
								int score = -1;
								int winningPoints = winningSimulation.Player.Stats.Get(StatType.PointsInSession);
								int activeSims = 0;
								simulations.ForEach(sim =>
								{
									if (sim.Player != null)
									{
										int points = sim.Player.Stats.Get(StatType.PointsInSession);
										if (points > 0)
										{
											activeSims++;
										}
										if (points == score)
										{
											tieForSecond = true;
										}
										else if (points > score && points != winningPoints)
										{
											score = points;
											tieForSecond = false;
										}
									}
								});
								// A tie with fewer than three boards holding points keeps the
								// round going but does not set IsSuddenDeath.
								forceEndOfRound = !tieForSecond;
								if (tieForSecond && activeSims >= 3)
								{
									IsSuddenDeath = true;
								}
							}
						}

						if (forceEndOfRound)
						{
							StopRound(false, false);
						}						
					}
					else
					{
						StopRound(false, false);
					}
				}
			}
		}

		/// <summary>
		/// In Freeplay, any defeat recalculates rubber-band scores, for local players only in an
		/// online session. A board that is really in the Defeated state triggers the round-over
		/// test. Story, practice and elimination modes pass false for stopTime.
		/// </summary>
		private void OnSimulationDefeated(object sender, EventArgs e)
		{
			var simulation = (ISimulation)sender;
			if (settings.MatchModeSettings.ModeType == ModeType.Freeplay)
			{
				UpdateRubberBandScores(settings.MatchPlayerSettings.OnlineSession);
			}

			if (simulation.SimulationState == SimulationState.Defeated)
			{
				bool stopTime = true;
				if (settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle ||
					settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory ||
					settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle ||
					settings.MatchModeSettings.ModeType == ModeType.Elimination)
				{
					stopTime = false;
				}
				TestForRoundOver(stopTime);
			}
		}

		/// <summary>
		/// Respawning outside Playing or RoundStopping throws NotSupportedException; otherwise the
		/// session is told the player is spawning.
		/// </summary>
		private void OnSimulationSpawning(object sender, SpawningEventArgs e)
		{
			if (MatchState != MatchState.Playing && MatchState != MatchState.RoundStopping)
			{
				throw new NotSupportedException("Should not respawn when not playing");
			}
			var sim = sender as ISimulation;
			session.OnPlayerSpawning(sim.Player, e.Start);
		}

		/// <summary>
		/// Ends the round once fewer boards than MinPlayers can still be ranked. Example: with
		/// MinPlayers 2 and three boards, the round stops when two are out. Outside Playing it
		/// returns at once, which makes repeated calls harmless.
		/// </summary>
		private void TestForRoundOver(bool stopTime)
		{
			if (MatchState != MatchState.Playing)
			{
				return;
			}
			int alivePlayers = 0;
			for (int i = 0; i < simulations.Count; i++)
			{
				if (simulations[i].CanConsiderForRankings)
				{
					alivePlayers++;
				}
			}
			if (alivePlayers >= settings.MatchPlayerSettings.MinPlayers)
			{
				return;
			}

			StopRound(false, stopTime);
		}

		/// <summary>
		/// Picks the round winner and reports it to the session. The guard and the switch to
		/// RoundStopping make it run once per round. The winner is the board with the fewest
		/// DeathsInRound when that is the victory stat, otherwise the highest value of the victory
		/// stat. Ties keep the earlier board. forceLoss or no rankable board reports no winner.
		/// Stats are recorded later, in OnRoundChange.
		/// </summary>
		private void StopRound(bool forceLoss, bool gameTimeEnded)
		{
			if (MatchState != MatchState.Playing)
			{
				return;
			}

			MatchState = MatchState.RoundStopping;
			IsSuddenDeath = false;

			PlayingSimulationsCache.Clear();
			for (int i = 0; i < simulations.Count; i++)
			{
				if (simulations[i].CanConsiderForRankings)
				{
					PlayingSimulationsCache.Add(simulations[i]);
				}
			}

			ISimulation winningSimulation = null;
			bool aSimulationIsActive = PlayingSimulationsCache.Count > 0;
			if (aSimulationIsActive)
			{
				StatType victoryStat = settings.MatchModeSettings.VictoryStat;
				if (forceLoss)
				{
					winningSimulation = null;
				}
				else if (victoryStat == StatType.DeathsInRound)
				{
					// The first candidate's player is read without a null check; only later
					// candidates skip a null player.
					ISimulation leastNumberOfDeaths = PlayingSimulationsCache[0];
					int leastNumberOfDeathsStat = PlayingSimulationsCache[0].Player.Stats.Get(victoryStat);
					for (int i = 1; i < PlayingSimulationsCache.Count; i++)
					{
						ISimulation sim = PlayingSimulationsCache[i];
						if (sim.Player != null && sim.Player.Stats.Get(victoryStat) < leastNumberOfDeathsStat)
						{
							leastNumberOfDeaths = sim;
							leastNumberOfDeathsStat = sim.Player.Stats.Get(victoryStat);
						}
					}

					winningSimulation = leastNumberOfDeaths;
				}
				else
				{
					ISimulation bestScore = PlayingSimulationsCache[0];
					int bestScoreStat = PlayingSimulationsCache[0].Player.Stats.Get(victoryStat);
					for (int i = 1; i < PlayingSimulationsCache.Count; i++)
					{
						ISimulation sim = PlayingSimulationsCache[i];
						if (sim.Player != null && sim.Player.Stats.Get(victoryStat) > bestScoreStat)
						{
							bestScore = sim;
							bestScoreStat = sim.Player.Stats.Get(victoryStat);
						}
					}
					winningSimulation = bestScore;
				}
			}

			IPlayer winningPlayer = winningSimulation?.Player;
			// The hand sent with the result comes from GetHandType and is random.
			session.LocalRoundEnded(winningPlayer, (byte)GetHandType(winningPlayer), gameTimeEnded);
		}

		/// <summary>
		/// Passes both stat types to one Increment call on the player's stats. It then raises the
		/// best-streak stat to the streak's current value, so the best never falls.
		/// </summary>
		private void IncrementTotal(IPlayer player, StatType baseTotal, StatType totalConsecutive, StatType totalConsecutiveBest)
		{
			player.Stats.Increment(totalConsecutive, baseTotal);
			player.Stats.TrySetMax(totalConsecutiveBest, player.Stats.Get(totalConsecutive));
		}

		/// <summary>
		/// Credits a round win by opponent category: the bot tier by type, or a human. A human
		/// loser whose experience is equal to or above the winner's counts as higher ranked.
		/// Nothing is recorded when either player is null.
		/// </summary>
		private void RecordRoundWinOverPlayer(IPlayer winner, IPlayer loser)
		{
			if (winner == null || loser == null)
			{
				return;
			}
			switch (loser.PlayerType)
			{
				case PlayerType.RobotBeginner:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverBeginnerBot, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverBeginnerBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverBeginnerBotConsecutiveBest);
					break;
				case PlayerType.RobotEasy:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverEasyBot, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverEasyBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverEasyBotConsecutiveBest);
					break;
				case PlayerType.RobotMedium:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverMediumBot, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverMediumBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverMediumBotConsecutiveBest);
					break;
				case PlayerType.RobotHard:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverHardBot, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverHardBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverHardBotConsecutiveBest);
					break;
				case PlayerType.RobotNightmare:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverNightmareBot, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverNightmareBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverNightmareBotConsecutiveBest);
					break;
			}

			if (loser.IsHuman)
			{
				if (loser.Challenges.Progress.Experience >= winner.Challenges.Progress.Experience)
				{
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverHigherRankedHuman, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverHigherRankedHumanConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBest);
				}
				else
				{
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverLowerRankedHuman, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverLowerRankedHumanConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBest);
				}
			}
		}

		/// <summary>
		/// Mirrors RecordRoundWinOverPlayer for the loser. It zeroes the loser's own winning streak
		/// against that opponent category and counts a loss to it. Equal experience counts as
		/// losing to a higher-ranked human.
		/// </summary>
		private void RecordRoundLossToPlayer(IPlayer winner, IPlayer loser)
		{
			if (winner == null || loser == null)
			{
				return;
			}
			switch (winner.PlayerType)
			{
				case PlayerType.RobotBeginner:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverBeginnerBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalRoundLossesToBeginnerBot);
					break;
				case PlayerType.RobotEasy:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverEasyBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalRoundLossesToEasyBot);
					break;
				case PlayerType.RobotMedium:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverMediumBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalRoundLossesToMediumBot);
					break;
				case PlayerType.RobotHard:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverHardBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalRoundLossesToHardBot);
					break;
				case PlayerType.RobotNightmare:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverNightmareBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalRoundLossesToNightmareBot);
					break;
			}

			if (winner.IsHuman)
			{
				if (winner.Challenges.Progress.Experience >= loser.Challenges.Progress.Experience)
				{
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverHigherRankedHumanConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalRoundLossesToHigherRankedHuman);
				}
				else
				{
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesOverLowerRankedHumanConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalRoundLossesToLowerRankedHuman);
				}
			}
		}

		/// <summary>
		/// Records the winner's round: a win over every other non-empty player, then the overall
		/// win total and streak. Mode-specific progress follows: story level difficulty and
		/// completion, practice puzzle counts, or infinite story completion.
		/// </summary>
		private void RecordRoundVictory(IPlayer winner)
		{
			foreach (IPlayer player in players)
			{
				if (player.PlayerState != PlayerState.Empty && !player.Equals(winner))
				{
					RecordRoundWinOverPlayer(winner, player);
				}
			}

			IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictories, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesConsecutiveBest);

			switch (settings.MatchModeSettings.ModeType)
			{
				case ModeType.StandardStoryPuzzle:
					{
						LevelStatus levelStatus = winner.Profile.GetLevelStatus(winner.Profile.SelectedLevelId);
						if (!levelStatus.IsCleared())
						{
							// The difficulty score folds attempts and time together. Example: 2
							// previous attempts and an elapsed-time stat of 350 give 2350. A first
							// attempt uses the time alone.
							int stat = levelStatus.IsAttempted()
								? ((levelStatus.NumberOfAttempts()) * 1000) + settings.RoundSettings.ElapsedTimeAsStat
								: settings.RoundSettings.ElapsedTimeAsStat;

							// Easiest and hardest world each store the level id only when this
							// score sets a new minimum or maximum. Already cleared levels are not
							// rescored.
							if (winner.Profile.Stats.TrySetMin(settings.MatchModeSettings.MatchStatSettings.EasiestWorldAttempts, stat))
							{
								winner.Profile.Stats.Set(settings.MatchModeSettings.MatchStatSettings.EasiestWorld, winner.Profile.SelectedLevelId);
							}

							if (winner.Profile.Stats.TrySetMax(settings.MatchModeSettings.MatchStatSettings.HardestWorldAttempts, stat))
							{
								winner.Profile.Stats.Set(settings.MatchModeSettings.MatchStatSettings.HardestWorld, winner.Profile.SelectedLevelId);
							}
						}
						winner.Profile.MarkCurrentLevelAsCompleted(winner.Profile.SelectedLevelId, settings.RoundSettings.ElapsedTimeAsStat);
						break;
					}
				case ModeType.PracticePuzzle:
					{
						// The stat is chosen from the selected world and the difficulty index
						// stored on the selection menu. The time passed to the tracker is the
						// elapsed-time stat divided by 10.
						StatType stat = StatTracker.WorldIndexToPracticePuzzleStat(winner.Profile.SelectedWorld, PracticePuzzleDifficultySelectionMenu.DifficultyIndex);
						winner.Stats.Increment(stat);

						if (eventTracker != null)
						{
							eventTracker.PracticePuzzleCompleted(winner.Profile.PlayerId, winner.Profile.SelectedLevelId, winner.Stats.Get(StatType.HorizontalMovementsInRound),
								PracticePuzzleDifficultySelectionMenu.DifficultyIndex, settings.RoundSettings.ElapsedTimeAsStat/10f);
						}
						break;
					}
				case ModeType.InfinitePuzzleStory:
					winner.Profile.MarkCurrentLevelAsCompleted(winner.Profile.SelectedLevelId, settings.RoundSettings.ElapsedTimeAsStat);
					break;
			}
		}

		/// <summary>
		/// Applies a round loss to a non-empty loser. It zeroes the round win streak, counts the
		/// loss, then records which category of opponent won. A null winner only skips the
		/// per-opponent part.
		/// </summary>
		private void RecordRoundLoss(IPlayer winner, IPlayer loser)
		{
			if (loser != null && loser.PlayerState != PlayerState.Empty)
			{
				loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalRoundVictoriesConsecutive, 0);
				loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalRoundLosses);
				RecordRoundLossToPlayer(winner, loser);
			}
		}

		/// <summary>
		/// Called once per beaten opponent, so in PuzzleRace the modifier win counts rise once for
		/// each opponent. The opponent-category stats follow the same rules as round wins.
		/// </summary>
		private void RecordMatchWinOverPlayer(IPlayer winner, IPlayer loser)
		{
			if (winner == null || loser == null)
			{
				return;
			}

			IncrementModifierStat(winner, ConfigurationModifier.None, StatType.TotalMatchWinsPuzzleRacePlaysUsingNoModifier, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.Wildcards, StatType.TotalMatchWinsPuzzleRacePlaysUsingWildcards, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.ShotBlockers, StatType.TotalMatchWinsPuzzleRacePlaysUsingShotBlockers, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.FloatingBlockers, StatType.TotalMatchWinsPuzzleRacePlaysUsingFloatingBlockers, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.DoubleShot, StatType.TotalMatchWinsPuzzleRacePlaysUsingDoubleShot, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.RepeatedColorLock, StatType.TotalMatchWinsPuzzleRacePlaysUsingRepeatedColorLock, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.Sprouts, StatType.TotalMatchWinsPuzzleRacePlaysUsingSprouts, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.StaggeredBlockLock, StatType.TotalMatchWinsPuzzleRacePlaysUsingStaggeredBlockLock, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.ColumnFlip, StatType.TotalMatchWinsPuzzleRacePlaysUsingColumnFlip, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.SecondShotPassThrough, StatType.TotalMatchWinsPuzzleRacePlaysUsingSecondShotPassThrough, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.NoRepeatedColumns3, StatType.TotalMatchWinsPuzzleRacePlaysUsingNoRepeatedColumns3, ModeType.PuzzleRace);
			IncrementModifierStat(winner, ConfigurationModifier.RowShift, StatType.TotalMatchWinsPuzzleRacePlaysUsingRowShift, ModeType.PuzzleRace);

			switch (loser.PlayerType)
			{
				case PlayerType.RobotBeginner:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverBeginnerBot, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverBeginnerBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverBeginnerBotConsecutiveBest);
					break;
				case PlayerType.RobotEasy:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverEasyBot, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverEasyBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverEasyBotConsecutiveBest);
					break;
				case PlayerType.RobotMedium:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverMediumBot, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverMediumBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverMediumBotConsecutiveBest);
					break;
				case PlayerType.RobotHard:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverHardBot, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverHardBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverHardBotConsecutiveBest);
					break;
				case PlayerType.RobotNightmare:
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverNightmareBot, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverNightmareBotConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverNightmareBotConsecutiveBest);
					break;
			}

			if (loser.IsHuman)
			{
				if (loser.Challenges.Progress.Experience >= winner.Challenges.Progress.Experience)
				{
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverHigherRankedHuman, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverHigherRankedHumanConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBest);
				}
				else
				{
					IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverLowerRankedHuman, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverLowerRankedHumanConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBest);
				}
			}
		}

		private void RecordMatchLossToPlayer(IPlayer winner, IPlayer loser)
		{
			if (winner == null || loser == null)
			{
				return;
			}
			switch (winner.PlayerType)
			{
				case PlayerType.RobotBeginner:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverBeginnerBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchLossesToBeginnerBot);
					break;
				case PlayerType.RobotEasy:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverEasyBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchLossesToEasyBot);
					break;
				case PlayerType.RobotMedium:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverMediumBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchLossesToMediumBot);
					break;
				case PlayerType.RobotHard:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverHardBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchLossesToHardBot);
					break;
				case PlayerType.RobotNightmare:
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverNightmareBotConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchLossesToNightmareBot);
					break;
			}

			if (winner.IsHuman)
			{
				if (winner.Challenges.Progress.Experience >= loser.Challenges.Progress.Experience)
				{
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverHigherRankedHumanConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchLossesToHigherRankedHuman);
				}
				else
				{
					loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverLowerRankedHumanConsecutive, 0);
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchLossesToLowerRankedHuman);
				}
			}
		}

		/// <summary>
		/// Counts a draw for the second argument against the first argument's category. Bot tiers
		/// go by type, and humans by experience, with equal experience counting as higher ranked.
		/// </summary>
		private void RecordMatchDrawWithPlayer(IPlayer otherPlayer, IPlayer loser)
		{
			if (otherPlayer == null || loser == null)
			{
				return;
			}
			switch (otherPlayer.PlayerType)
			{
				case PlayerType.RobotBeginner:
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchDrawsWithBeginnerBot);
					break;
				case PlayerType.RobotEasy:
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchDrawsWithEasyBot);
					break;
				case PlayerType.RobotMedium:
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchDrawsWithMediumBot);
					break;
				case PlayerType.RobotHard:
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchDrawsWithHardBot);
					break;
				case PlayerType.RobotNightmare:
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchDrawsWithNightmareBot);
					break;
			}

			if (otherPlayer.IsHuman)
			{
				if (otherPlayer.Challenges.Progress.Experience >= loser.Challenges.Progress.Experience)
				{
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchDrawsWithHigherRankedHuman);
				}
				else
				{
					loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchDrawsWithLowerRankedHuman);
				}
			}
		}

		/// <summary>
		/// Records the winner's match. It grants achievements, credits a win over every other
		/// non-empty player and updates the match win total and streak. PuzzleBossBattle also gets
		/// story progress. Each Local player gets a match-end tracker event. A null winner records
		/// nothing.
		/// </summary>
		private void RecordMatchVictory(IPlayer winner)
		{
			if (winner != null)
			{
				if (winner.IsHuman && (settings.MatchModeSettings.ModeType == ModeType.PuzzleRace ||
									settings.MatchModeSettings.ModeType == ModeType.PuzzleBossBattle) &&
									ConfigurationModifierSettings.HasAnyModifierEnabled())
				{
					AchievementTracker.Instance.CompleteAchievementDirect(winner.Profile, AchievementId.WinPuzzleRaceWithModifiers);
				}

				foreach (IPlayer player in players)
				{
					if (player.PlayerState != PlayerState.Empty && !player.Equals(winner))
					{
						RecordMatchWinOverPlayer(winner, player);
					}
				}

				// Only exactly three nightmare bots earn the stat and achievement. Network players
				// count as human opponents only with a network profile.
				int nightmareBotsInMatch = 0;
				int humanOpponents = 0;
				bool beatNetworkHuman = false;
				foreach (IPlayer player in players)
				{
					if (player.PlayerType == PlayerType.RobotNightmare)
					{
						nightmareBotsInMatch++;
					}
					else if (player.PlayerType == PlayerType.Network && player.Profile.HasNetworkProfile)
					{
						beatNetworkHuman = true;
						humanOpponents++;
					}
				}

				if (nightmareBotsInMatch == 3)
				{
					winner.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverThreeNightmareBots);
					switch (settings.MatchModeSettings.ModeType)
					{
						case ModeType.Freeplay:
						case ModeType.Elimination:
							AchievementTracker.Instance.CompleteAchievementDirect(winner.Profile, AchievementId.WinBattleAgainst3NightmareBots);
							break;
						case ModeType.TugOfWar:
							AchievementTracker.Instance.CompleteAchievementDirect(winner.Profile, AchievementId.WinTugOfWarAgainst3NightmareBots);
							break;
					}
				}
				if (beatNetworkHuman)
				{
					winner.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesOverNetworkHuman);
					switch (settings.MatchModeSettings.ModeType)
					{
						case ModeType.Heartbeat:
						case ModeType.InfinitePuzzle:
						case ModeType.InfinitePuzzleStory:
						case ModeType.Marathon:
						case ModeType.StandardStoryPuzzle:
						case ModeType.PracticePuzzle:
						case ModeType.PuzzleBossBattle:
							break;
						case ModeType.PuzzleRace:
							AchievementTracker.Instance.CompleteAchievementDirect(winner.Profile, AchievementId.WinOnlinePuzzleRace);
							break;
						case ModeType.TugOfWar:
							AchievementTracker.Instance.CompleteAchievementDirect(winner.Profile, AchievementId.WinOnlineTugOfWar);
							break;
						case ModeType.Freeplay:
						case ModeType.Elimination:
							AchievementTracker.Instance.CompleteAchievementDirect(winner.Profile, AchievementId.WinOnlineBattle);
							break;
					}
				}				

				IncrementTotal(winner, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictories, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesConsecutive, settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesConsecutiveBest);
				if (settings.MatchModeSettings.ModeType == ModeType.PuzzleBossBattle)
				{
					winner.Stats.TrySetMax(StatType.FurthestStoryLevelCompleted, winner.Profile.SelectedLevelId);
					SetStoryProgressEvent(winner.Profile);
					winner.Profile.MarkCurrentLevelAsCompleted(winner.Profile.SelectedLevelId, settings.RoundSettings.ElapsedTimeAsStat);
				}

				if (eventTracker != null)
				{
					// Builds a bitmask of enabled modifiers. Each non-None entry in ModifiersToUse
					// takes the next bit in order. Example: for the order None, A, B, C with only
					// B enabled, A is bit 0 and B is bit 1, giving 2.
					int modifiers = 0;
					int sizeModifier = 0;
					if (ConfigurationModifierSettings != null)
					{
						foreach (ConfigurationModifier type in ConfigurationModifierDescription.ModifiersToUse)
						{
							if (type != ConfigurationModifier.None)
							{
								if (ConfigurationModifierSettings.HasModifierEnabled(type))
								{
									modifiers += (1 << sizeModifier);
								}
								sizeModifier++;
							}
						}
					}

					// The event is sent once per Local player, with a flag telling whether that
					// player is the winner.
					foreach (IPlayer player in players)
					{
						if (player.PlayerType != PlayerType.Local)
						{
							continue;
						}

						eventTracker.MultiplayerMatchEnd(player.Profile.PlayerId, player.Equals(winner), settings.MatchModeSettings.ModeType, modifiers,
							humanOpponents, nightmareBotsInMatch);
					}
				}
			}
		}

		/// <summary>
		/// Applies a match loss to a non-empty loser. The loser is then compared on PrimaryStat
		/// with every other non-empty, non-winner player. Equal values record a draw. A player with
		/// a lower value is recorded as losing to this loser. PrimaryStat must have a value
		/// whenever such other players exist.
		/// </summary>
		private void RecordMatchLoss(IPlayer winner, IPlayer loser)
		{
			if (loser != null && loser.PlayerState != PlayerState.Empty)
			{
				loser.Stats.Set(settings.MatchModeSettings.MatchStatSettings.TotalMatchVictoriesConsecutive, 0);
				loser.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalMatchLosses);
				RecordMatchLossToPlayer(winner, loser);

				foreach (IPlayer player in players)
				{
					if (player.PlayerState != PlayerState.Empty && !player.Equals(winner) && !player.Equals(loser))
					{
						if (player.Stats.Get(settings.MatchModeSettings.PrimaryStat.Value) == loser.Stats.Get(settings.MatchModeSettings.PrimaryStat.Value))
						{
							RecordMatchDrawWithPlayer(player, loser);
						}
						else if (player.Stats.Get(settings.MatchModeSettings.PrimaryStat.Value) < loser.Stats.Get(settings.MatchModeSettings.PrimaryStat.Value))
						{
							RecordMatchLossToPlayer(loser, player);
						}
					}
				}
			}
		}

		private void SetStoryProgressEvent(IPlayerProfile profile)
		{
			if (eventTracker == null)
			{
				return;
			}

			// Percent complete is scaled to degrees: a stat of 500 gives 180. The level argument
			// is the furthest level divided by 100, plus 1 when the remainder is 29. For example,
			// 329 gives 4 and 315 gives 3.
			eventTracker.StoryPuzzleCompleted(profile.PlayerId, profile.SelectedLevelId, profile.Stats.Get(StatType.HorizontalMovementsInRound),
				settings.RoundSettings.ElapsedTimeAsStat/10f, profile.Stats.Get(StatType.ChallengesCompleted), profile.Challenges.TotalChallengeCount,
				(int) ((profile.Stats.Get(StatType.PercentStoryModeComplete)/1000f)*360f),
				(profile.Stats.Get(StatType.FurthestStoryLevelCompleted)/100)+((profile.Stats.Get(StatType.FurthestStoryLevelCompleted)%100) == 29 ? 1 : 0));
		}

		/// <summary>
		/// Handles PrimaryStatChanged. A board becomes the displayed winner only when none exists
		/// or its PrimaryStat is strictly higher than the current winner's, so ties keep the
		/// existing leader.
		/// </summary>
		private void TestForNewWinner(object sender, EventArgs e)
		{
			if (players.Count == 1)
			{
				//no winners if only one player
				return;
			}

			var sim = sender as ISimulation;
			if (sim == winnerSimulation)
			{
				//new data for the current winner
				return;
			}

			if (winnerSimulation == null || winnerSimulation.PrimaryStat < sim.PrimaryStat)
			{
				winnerSimulation = sim;
				Winner.MarkNewWinner(CharacterIndexToAvatar(sim.Player.CharacterIndex), true);
			}
		}

		/// <summary>
		/// Picks one of three hand poses with equal chance from the shared random generator.
		/// </summary>
		private HandType GetHandType(IPlayer winner)
		{
			int intHand = RandomHelper.SharedRandom.Next(3);
			switch (intHand)
			{
				case 0:
					return HandType.Peace;
				case 1:
					return HandType.PointFront;
				default:
					return HandType.Punch;
			}
		}

		/// <summary>
		/// Marks the round winner as victor and every other human or robot board as loser. It also
		/// updates session winning streaks and the gap to the leader.
		/// </summary>
		private void UpdateWinner(ISimulation winner, bool shouldDance)
		{
			// The tie check compares other boards against winnerSimulation, not against the winner
			// argument. Any tie suppresses the second victor flag.
			bool isTied = false;
			if (winnerSimulation != null)
			{
				for (int i = 0; i < simulations.Count; i++)
				{
					ISimulation sim = simulations[i];
					if (sim != winnerSimulation && winnerSimulation.PrimaryStat == sim.PrimaryStat)
					{
						isTied = true;
						break;
					}
				}
			}

			int bestScore = winner.PrimaryStat;
			for (int i = 0; i < simulations.Count; i++)
			{
				ISimulation sim = simulations[i];

				if (sim == winner)
				{
					sim.MarkAsVictor(shouldDance, !isTied && (ActivePlayerCount > 1));

					if (settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle || settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
					{
						SetStoryProgressEvent(winner.Player.Profile);
					}

					// A streak continues only when the last round won was the one just before.
					// Example: in round 5 with round 4 won, the streak grows by 1; otherwise it
					// restarts at 1.
					bool previousRoundWasWon = session.CurrentRound > 1
						&& sim.Player.Stats.Get(StatType.LastRoundWonInSession) == session.CurrentRound - 1;

					int currentStreak = (previousRoundWasWon ? sim.Player.Stats.Get(StatType.CurrentWinningStreakInSession) : 0) + 1;
					sim.Player.Stats.Set(StatType.CurrentWinningStreakInSession, currentStreak);
					sim.Player.Stats.TrySetMax(StatType.BestWinningStreakInSession, currentStreak);
					sim.Player.Stats.TrySetMin(StatType.FirstRoundWonInSession, session.CurrentRound);
					sim.Player.Stats.TrySetMax(StatType.LastRoundWonInSession, session.CurrentRound);
				}
				else if (sim.Player.PlayerTypeForDisplay.IsHumanOrRobot())
				{
					// The largest gap to the winner's score is kept. TrySetMin with 0 ends any
					// current streak.
					int delta = bestScore - sim.PrimaryStat;
					if (delta > 0)
					{
						sim.Player.Stats.TrySetMax(StatType.PointsBehindLeader, delta);
					}
					sim.Player.Stats.TrySetMin(StatType.CurrentWinningStreakInSession, 0);
					sim.MarkAsLoser();
				}
			}
		}

		/// <summary>
		/// Accepts indexes 0 through 12 and casts them directly to AvatarType; anything else throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private AvatarType CharacterIndexToAvatar(int slot)
		{
			if (slot >= 0 && slot < 13)
			{
				return (AvatarType)slot;
			}
			throw new ArgumentOutOfRangeException("slot", "Only 12 characters available.");
		}

		/// <summary>
		/// Uses the player's index in players to pick the paired board, and returns null for a
		/// player not in this match.
		/// </summary>
		private ISimulation GetSimulationForPlayer(IPlayer player)
		{
			int index = players.IndexOf(player);
			if (index < 0 || index > simulations.Count)
			{
				return null;
			}
			return simulations[index];
		}

		private void HandleSimultaniousSimulationStalemate()
		{
		}

		/// <summary>
		/// Builds and wires a board for a player. A consumed newSimulations list is emptied first.
		/// Human players reset puzzle difficulty. Portrait numbering counts non-host players. The
		/// board is positioned by slot and subscribed to every board event. Boards created during
		/// play wait for the next round.
		/// </summary>
		private ISimulation CreateSimulationFor(IPlayer player, int slot, float? animateEnter)
		{
			if (resetNewSimulations)
			{
				resetNewSimulations = false;
				newSimulations.Clear();
			}
			if (player.IsHuman)
			{
				settings.PuzzleSettings.ResetPuzzleDifficulty();
			}

			bool portraitMode = settings.GameServiceSettings.IsInPortraitMode;
			// Starts at -1 and counts every non-host player already in players. From AddPlayer the
			// new player is already in the list, so the first non-host player gets 0, the second
			// 1, and so on.
			int playerNumber = -1;
			if (portraitMode && !player.LocalController.IsHost)
			{
				for (int i = 0; i < players.Count; i++)
				{
					if (!players[i].LocalController.IsHost)
					{
						playerNumber++;
					}
				}
			}

			ISimulation simulation = simulationFactory.Create(player,
					CalculatePositionFor(slot, MaxSlots),
					animateEnter,
					isJoinInProgress && player.PlayerType == PlayerType.Network,
					slot,
					portraitMode && !player.LocalController.IsHost,
					playerNumber);
			newSimulations.Add(simulation);

			simulation.PatternComplete += OnSimulationPatternComplete;
			simulation.PatternBroken += OnSimulationPatternBroken;
			simulation.PuzzleBonus += OnSimulationPuzzleBonus;
			simulation.PuzzleSegmentRemoved += OnSimulationPuzzleSegmentRemoved;
			simulation.Defeated += OnSimulationDefeated;
			simulation.Emptied += OnSimulationEmptied;
			simulation.PrimaryStatChanged += TestForNewWinner;
			simulation.Spawning += OnSimulationSpawning;
			// Every board receives the same shared manager, or null outside tug-of-war.
			simulation.Board.BoardTugOfWarDetails.TugOfWarPuzzleManager = tugOfWarPuzzleManager;

			// A board added while a round is in progress sits out until the next round rather than
			// joining mid-round.
			if (MatchState == MatchState.Playing || MatchState == MatchState.CountingDown || MatchState == MatchState.RoundStopping)
			{
				simulation.WaitForNextRound();
			}

			return simulation;
		}

		/// <summary>
		/// Outside Destroying, it swaps each board marked WaitingToBeRemoved for a fresh board in
		/// the same slot and index, so players keeps its pairing. The player's events are attached
		/// again and the targeter is told about the swap. In Destroying, it only clears IsActive
		/// once no board is active.
		/// </summary>
		private void RemovePlayersWaitingToBeRemoved()
		{
			if (MatchState != MatchState.Destroying)
			{
				for (int i = 0; i < simulations.Count; i++)
				{
					if (simulations[i].SimulationState == SimulationState.WaitingToBeRemoved)
					{
						IPlayer player = players[i];
						Trace.Log(TraceLevel.Info, TraceComponent.Match, "Removing player waiting for removal {0}/{1}/\"{2}\"", player.PlayerType, player.LocalController, player.Name);

						// RemovePlayer with animation detaches these handlers, so they are
						// attached again for the replacement board.
						player.ActionTaken += OnPlayerActionTaken;
						player.ProfileChanged += OnPlayerProfileChanged;
						ISimulation oldSimulation = simulations[i];
						ISimulation simulation = CreateSimulationFor(player, i, 1f);
						simulations[i] = simulation;
						simulationTargeter.OnSimulationChange(oldSimulation, simulation);
					}
				}
			}
			else
			{
				bool stillHasActiveSimulation = false;
				for (int i = 0; i < simulations.Count; i++)
				{
					if (simulations[i].IsActive)
					{
						stillHasActiveSimulation = true;
						break;
					}
				}
				if (!stillHasActiveSimulation)
				{
					IsActive = false;
				}
			}
		}

		/// <summary>
		/// Applies one input event to the player's board. Input is dropped in RoundOver or when the
		/// board cannot take input. Local players are also ignored while input is disabled or the
		/// round is stopping. Moves work during countdown, but firing and puzzle reset only during
		/// play. TestingOnly events apply the actions but do not notify the session.
		/// </summary>
		private void OnPlayerActionTaken(object sender, ActionEventArgs e)
		{
			var player = sender as IPlayer;
			ISimulation simulation = GetSimulationForPlayer(player);

			if (MatchState == MatchState.RoundOver || !simulation.CanTakeInput ||
				(isLocalInputDisabled || MatchState == MatchState.RoundStopping) && player.PlayerType == PlayerType.Local)
			{
				return;
			}

			// The column before any action lets the handler later drop move flags that left the
			// ship in place.
			int SlotOriginalColumn = simulation.Ship.Column;
			if (!e.TestingOnly)
			{
				session.OnActionStarted(player);
			}

			if (MatchState == MatchState.Playing || MatchState == MatchState.CountingDown)
			{
				if (e.ActionType.Matches(ActionType.MoveShipLeft))
				{
					bool alreadyMovingLeft = simulation.MoveLeft(e.TestingOnly, players);
					if (alreadyMovingLeft)
					{
						e.ActionsHandled |= ActionType.MoveShipLeft;
					}
				}
				if (e.ActionType.Matches(ActionType.MoveShipRight))
				{
					bool alreadyMovingRight = simulation.MoveRight(e.TestingOnly, players);
					if (alreadyMovingRight)
					{
						e.ActionsHandled |= ActionType.MoveShipRight;
					}
				}
				// Snap results overwrite ActionsHandled instead of adding to it, so any move flags
				// set just above are lost.
				if (e.ActionType.Matches(ActionType.SnapLeft))
				{
					bool snapping = simulation.SlideLeft(e.TestingOnly, players);
					if (snapping)
					{
						e.ActionsHandled = ActionType.SnapLeft;
					}
				}
				if (e.ActionType.Matches(ActionType.SnapRight))
				{
					bool snapping = simulation.SlideRight(e.TestingOnly, players);
					if (snapping)
					{
						e.ActionsHandled = ActionType.SnapRight;
					}
				}
				if (e.ActionType.Matches(ActionType.Fire | ActionType.FireAndMiss | ActionType.FireAndWhiff) && MatchState == MatchState.Playing)
				{
					e.ActionsHandled |= simulation.FireWeapon(e.TestingOnly, e.ActionType.Matches(ActionType.FireAndMiss | ActionType.FireAndWhiff));
				}
				if (e.ActionType.Matches(ActionType.ResetPuzzle) && MatchState == MatchState.Playing)
				{
					bool reset = simulation.ResetPuzzle(e.TestingOnly);
					if (reset)
					{
						e.ActionsHandled |= ActionType.ResetPuzzle;
					}
				}

				// An input with no action but a positive tick tells the session to advance time
				// for that player.
				if (e.ActionType == ActionType.None && e.Tick > 0u && !e.TestingOnly)
				{
					session.AdvanceTick(e.Tick, player.Profile.PlayerId);
				}
			}

			int ActionsEndedColum = simulation.Ship.Column;
			// When the ship ended in the column it started in, only fire and reset flags stay set.
			if (ActionsEndedColum == SlotOriginalColumn && !e.TestingOnly)
			{
				e.ActionsHandled &= ActionType.Fire | ActionType.ResetPuzzle | ActionType.FireAndMiss | ActionType.FireAndWhiff;
			}
			if (!e.TestingOnly)
			{
				session.OnActionEnded(player, SlotOriginalColumn, ActionsEndedColum, e.ActionsHandled);
			}
			// A network player's input is reported as lost when the handled flags differ from the
			// requested action.
			if (player.PlayerType == PlayerType.Network && e.ActionsHandled != e.ActionType && !e.TestingOnly)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Network, "Network input was lost: player {0}, expected {1}, handled {2}", simulation.Slot, e.ActionType, e.ActionsHandled);
				Trace.Log(TraceLevel.Error, TraceComponent.Network, "Network input was lost");
			}
		}

		/// <summary>
		/// Resets the player's match and round stats. If the player owned the winning board, the
		/// board with the highest positive PrimaryStat takes over, or the winner is cleared; the
		/// display changes only if it showed that player's avatar. During play, empty or closed
		/// players are removed and others restart. During countdown, human boards run Setup again.
		/// </summary>
		private void OnPlayerProfileChanged(object sender, EventArgs e)
		{
			var player = sender as IPlayer;
			Trace.Log(TraceLevel.Info, TraceComponent.Match, "Player profile changed {0}/{1}/\"{2}\"", player.PlayerType, player.LocalController, player.Name);
			player.Stats.ResetMatchStats();
			player.Stats.ResetRoundStats();

			//Make sure to reset winner in case they left
			if (winnerSimulation != null && player == winnerSimulation.Player)
			{
				bool newWinner = Winner.AvatarType == winnerSimulation.Player.AvatarType;
				ISimulation maxPoints = null;
				// Starting at 0 means a board with zero or negative points never becomes the new
				// winner.
				int maxPointsForNonWinners = 0;
				for (int i = 0; i < simulations.Count; i++)
				{
					ISimulation sim = simulations[i];
					if (sim != winnerSimulation && sim.PrimaryStat > maxPointsForNonWinners)
					{
						maxPoints = sim;
						maxPointsForNonWinners = sim.PrimaryStat;
					}
				}

				if (maxPoints != null)
				{
					winnerSimulation = maxPoints;
					if (newWinner)
					{
						Winner.MarkNewWinner(CharacterIndexToAvatar(maxPoints.Player.CharacterIndex), false);
					}
				}
				else
				{
					winnerSimulation = null;
					if (newWinner)
					{
						Winner.Clear();
					}
				}
			}

			if (MatchState == MatchState.Playing)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Match, "Player changed during playing");
				if (player.PlayerType == PlayerType.Empty || player.PlayerType == PlayerType.Closed) //Leave/sim destroyed
				{
					RemovePlayer(player, true);
				}
				else
				{
					ISimulation simulation = GetSimulationForPlayer(player);

					if (player.IsHuman)
					{
						settings.PuzzleSettings.ResetPuzzleDifficulty();
						if (settings.MatchModeSettings.ModeType == ModeType.TugOfWar && player.PlayerType != PlayerType.Network)
						{
							// Tug-of-war humans, other than network ones, start with credit for
							// the puzzle floor plus every puzzle id beyond two. Example: floor 3
							// with five ids gives 6.
							int numToAdd = settings.PuzzleSettings.PuzzleFloor + Math.Max(0, settings.PuzzleSettings.AllPuzzleIds.Count - 2);
							player.Stats.Set(StatType.SegmentsClearedInRound, numToAdd);
							player.Stats.Set(StatType.RowsInRound, numToAdd);
						}
					}
					simulation.ResetScore();

					// The restarted board waits for the next round under the same rule StartRound
					// uses for late joiners.
					simulation.Restart(
						(simulation.Player.Profile.FirstPlayedRoundId == 0 ||
						simulation.Player.Profile.FirstPlayedRoundId > session.CurrentRound) &&
						settings.MatchModeSettings.WaitToJoin,
						player.PlayerType == PlayerType.Network,
						players);

					TestForRoundOver(false);
				}
			}
			else if (MatchState == MatchState.CountingDown)
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Match, "Player changed during countdown");
				if (player.IsHuman)
				{
					ISimulation simulation = GetSimulationForPlayer(player);
					simulation.Setup();
				}
			}
			else
			{
				Trace.Log(TraceLevel.Info, TraceComponent.Match, "Player changed during {0}", MatchState);
			}
		}

		/// <summary>
		/// Returns a board's horizontal offset, or 0 outside multiplayer. Example with 6 columns:
		/// width 8 per slot, centring offset (32 - 24) / 2 = 4, result 4 + index × 8 - 3 - 3, so
		/// slot 0 is at -2. With 7 columns, the integer half is 3 and the float half 3.5, giving
		/// index × 9 - 2.
		/// </summary>
		private float CalculatePositionFor(int index, int totalNumberOfPlayers)
		{
			if (!settings.MatchPlayerSettings.IsMultiplayer)
			{
				return 0f;
			}
			float offsetForUnplayableColumns = index;
			int numberOfColumns = settings.MatchModeSettings.NumberOfColumns;
			int singleColumnWidth = numberOfColumns + 2;
			float unplayableColumnsWidth = singleColumnWidth * MaxSlots;
			float playableColumnsWidth = singleColumnWidth * (totalNumberOfPlayers - 1);
			float centeringOffset = (unplayableColumnsWidth - playableColumnsWidth) / 2;
			return centeringOffset + (offsetForUnplayableColumns * singleColumnWidth) - (numberOfColumns / 2) - (numberOfColumns / 2f);
		}

		/// <summary>
		/// Applies a session match action to the target player's board, and ignores actions for
		/// players not in this match. Unknown action types throw ArgumentOutOfRangeException.
		/// </summary>
		private void OnMatchAction(object sender, MatchActionEventArgs e)
		{
			ISimulation simulation = GetSimulationForPlayer(e.MatchAction.TargetPlayer);
			if (simulation == null)
			{
				return;
			}
			switch (e.MatchAction.MatchActionType)
			{
				// A puzzle segment always counts toward the target's rows, but it reaches the
				// board only while that board is playing.
				case MatchActionType.AddPuzzleSegment:
					e.MatchAction.TargetPlayer.Stats.Increment(StatType.RowsInRound);
					if (simulation.SimulationState == SimulationState.Playing)
					{
						simulation.Board.AddNextTugOfWarSegment(simulation);
					}
					break;
				// Rows go straight onto a playing board and are held as pending on a respawning
				// board. In any other state they are dropped without counting.
				case MatchActionType.AddRow:
					if (simulation.SimulationState == SimulationState.Playing)
					{
						e.MatchAction.TargetPlayer.Stats.Increment(StatType.RowsInRound);
						simulation.AddRow();
					}
					else if (simulation.SimulationState == SimulationState.Respawning)
					{
						e.MatchAction.TargetPlayer.Stats.Increment(StatType.RowsInRound);
						simulation.AddPendingRow();
					}
					break;
				case MatchActionType.BonusCheckpoint:
					if (simulation.SimulationState == SimulationState.Playing)
					{
						return;
					}
					// Unpacks AdditionalInfo1: the low byte is the first block type, the next byte
					// the second, and the third byte equals 1 when the pattern began empty.
					// Example: 0x010302 gives types 2 and 3 and true. A board that is already
					// playing ignores it.
					int bitMask = e.MatchAction.AdditionalInfo1;
					byte blockType1 = (byte)(bitMask & 0xFF);
					bitMask = bitMask >> 8;
					byte blockType2 = (byte)(bitMask & 0xFF);
					bitMask = bitMask >> 8;
					bool didBeginWithEmpty = (bitMask & 0xFF) == 1;
					simulation.StartWithCheckpoint(didBeginWithEmpty, blockType1, blockType2);
					break;
				// Compares the network game state with the local one for the same player, only
				// during play. It does this only once per loss of sync: a profile already marked
				// out of sync is skipped. Lengths are compared first, then bytes until the first
				// mismatch. Any difference is reported to the session with its details.
				case MatchActionType.GameState:
					if (MatchState != MatchState.Playing)
					{
						return;
					}
					IPlayer player = e.MatchAction.TargetPlayer;
					var networkPlayer = player.Profile as INetworkProfile;

					if (networkPlayer != null &&
						!networkPlayer.PlayerHistory.IsOutOfSync)
					{
						bool outOfSync = false;
						bool gameStateIsOfDifferentLength = false;
						byte outOfSyncIndex = 0;
						byte outOfSync_LocalValue = 0;
						byte outOfSync_NetworkValue = 0;

						player.SerializeOutGameState(ref gameStateBuffer);
						int networkLength = e.MatchAction.GameState.Length;
						int localLength = (gameStateBuffer == null) ? 0 : gameStateBuffer.Length;

						if (networkLength != localLength)
						{
							Trace.Log(TraceLevel.Warning, TraceComponent.Network,
									 "Out of sync. Game state lengths do not match: {0} user={1} network length: {2} local length: {3} network bytes: {4} local bytes: {5}",
									 settings.MatchModeSettings.ModeType.ToString(), player.Profile.PlayerId.ToString(), networkLength, localLength,
									 BytesToString(e.MatchAction.GameState), BytesToString(gameStateBuffer));
							Trace.Log(TraceLevel.Error, TraceComponent.Network, "Out of sync. Game state lengths do not match");
							outOfSync = true;
							gameStateIsOfDifferentLength = true;
							// The byte casts keep only the low 8 bits, so a length of 300 is
							// reported as 44; indexes above 255 wrap the same way.
							outOfSync_LocalValue = (byte)localLength;
							outOfSync_NetworkValue = (byte)networkLength;
						}
						else
						{
							for (int i = 0; i < networkLength; i++)
							{
								outOfSync_LocalValue = gameStateBuffer[i];
								outOfSync_NetworkValue = e.MatchAction.GameState[i];
								if (outOfSync_LocalValue != outOfSync_NetworkValue)
								{
									Trace.Log(TraceLevel.Warning, TraceComponent.Network,
											 "Out of sync. Game state values do not match: {0} user={1} at {2}: network: {3} local: {4} network bytes: {5} local bytes: {6}",
											 settings.MatchModeSettings.ModeType.ToString(), player.Profile.PlayerId.ToString(), i,
											 outOfSync_NetworkValue, outOfSync_LocalValue,
											 BytesToString(e.MatchAction.GameState), BytesToString(gameStateBuffer));
									Trace.Log(TraceLevel.Error, TraceComponent.Network, "Out of sync. Game state values do not match.");
									outOfSync = true;
									outOfSyncIndex = (byte)i;
									break;
								}
							}
						}

						if (outOfSync)
						{
							//SwapSimulation to other slot might temporarily break this
							session.PlayerOutOfSync(player, e.MatchAction.Tick, gameStateIsOfDifferentLength, outOfSyncIndex, outOfSync_LocalValue, outOfSync_NetworkValue);
						}
					}
					break;
				case MatchActionType.HasData:
					simulation.HasData(MatchState == MatchState.Playing, players);
					break;
				case MatchActionType.ShowSimulation:
					// Copies synchronized stats in the order of NetworkSession.SynchronizedStats,
					// so Scores must hold at least that many values. The board is shown with or
					// without scores.
					if (e.MatchAction.Scores != null)
					{
						int[] scores = e.MatchAction.Scores;
						StatType[] stats = NetworkSession.SynchronizedStats;
						int index = 0;
						IStatTracker stats2 = simulation.Player.Stats;
						for (int j = 0; j < stats.Length; j++)
						{
							stats2.Set(stats[j], scores[index++]);
						}
					}
					simulation.Show();
					break;
				case MatchActionType.SwapSimulations:
					Trace.Log(TraceLevel.Warning, TraceComponent.Match, "Ignoring SwapSimulations while in game");
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Processes a finished round once. It moves to RoundOver, cancels any countdown and ranks
		/// the boards. It records round stats, stops boards as won or lost and updates the winner
		/// display, then queues board clearing and adjusts puzzle difficulty. It ends the game or
		/// moves on to the next round. On GameOver it also records match stats and opens the
		/// game-over screen.
		/// </summary>
		private void OnRoundChange(object sender, RoundChangeEventArgs e)
		{
			if (e.RoundChangeType == RoundChangeType.GameStart)
			{
				//OnRoundChange called before match initializes in host from network data
				//changing states twice here causes problems (e.g. CountingDown ignores calls to OnCountDownStarted)
				return;
			}

			// Setting RoundOver first makes StopRound, TestForRoundOver and input handling ignore
			// further calls while this runs.
			if (MatchState != MatchState.RoundOver && MatchState != MatchState.RoundTransition && MatchState != MatchState.GameOverScreen)
			{
				MatchState = MatchState.RoundOver;

				if (CountingDown != null)
				{
					Trace.Log(TraceLevel.Info, TraceComponent.Match, "CancelCountdown");
					CountingDown.CancelCountdown();
					CountingDown = null;
				}

				IPlayer winningPlayer = e.Winner;
				// Non-host machines give the round winner the empty-board award here, because
				// OnSimulationEmptied awards points only on the host.
				if (hasStartedAnyRounds && !session.IsLocalPlayerHost && winningPlayer != null && settings.MatchModeSettings.ClearEffect == ClearEffect.PausePreviousAndMovingNext)
				{
					for (int i = 0; i < pointsForEmptyBoard; i++)
					{
						winningPlayer.Stats.Increment(StatType.PointsInSession);
						winningPlayer.Stats.Increment(StatType.PointsInRound);
					}
					pointsForEmptyBoard--;
				}

				PlayingSimulationsCache.Clear();
				for (int i = 0; i < simulations.Count; i++)
				{
					if (simulations[i].CanConsiderForRankings)
					{
						PlayingSimulationsCache.Add(simulations[i]);
					}
				}
				bool aSimulationIsActive = PlayingSimulationsCache.Count > 0;
				if (aSimulationIsActive)
				{
					ISimulation winningSimulation = GetSimulationForPlayer(winningPlayer);

					if (winningPlayer != null)
					{
						winningPlayer.Stats.Increment(StatType.WinsInSession);
					}

					// Without an explicit GameOver, the winner is still final when its primary
					// stat exactly equals ScoreToWin, or four times it for PointsInSession.
					// Example: ScoreToWin 3 means 12 session points.
					bool isFinalWinner = e.RoundChangeType == RoundChangeType.GameOver;
					if (!isFinalWinner && settings.MatchModeSettings.PrimaryStat.HasValue)
					{
						StatType victoryStat = settings.MatchModeSettings.PrimaryStat.Value;
						int multiple = 1;
						if (victoryStat == StatType.PointsInSession)
						{
							multiple = 4;
						}
						int expectedScore = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin * multiple;
						isFinalWinner = e.Winner != null && e.Winner.Stats.Get(victoryStat) == expectedScore;
					}

					// Every player gets consecutive round stats, every non-winner a round loss,
					// and the winner a victory before dancing and saving.
					if (hasStartedAnyRounds)
					{
						foreach (IPlayer player in players)
						{
							RecordRoundConsecutiveStats(player, player != null && player.Equals(winningPlayer));
							if (!player.Equals(winningPlayer))
							{
								RecordRoundLoss(winningPlayer, player);
							}
						}
						if (winningPlayer != null)
						{
							RecordRoundVictory(winningPlayer);
							if (winningSimulation != null && settings.MatchModeSettings.ShouldDance)
							{
								// Dancing needs more than one human or robot player, except in the
								// story and practice puzzle modes, which always dance.
								bool shouldDance = ActivePlayerCount > 1;
								if (settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle ||
									settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory ||
									settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle)
								{
									shouldDance = true;
								}
								UpdateWinner(winningSimulation, shouldDance);
							}
						}

						foreach (IPlayer player in players)
						{
							player.Profile.AttemptToSaveGame(null, false);
						}
					}

					// Without a winning board the slot defaults to 0. A slot of 2 or more tells
					// Celebrate the winner sits in the later half.
					int slotNumber = winningSimulation?.Slot ?? 0;
					for (int i = 0; i < PlayingSimulationsCache.Count; i++)
					{
						ISimulation simulation = PlayingSimulationsCache[i];
						simulation.Stop(simulation == winningSimulation ? RestartReason.SimulationWon : RestartReason.SimulationLost);
					}
					// Single-player and final winners get the winner display; any other winner
					// only celebrates with the taunt sent in the event.
					if (winningPlayer != null)
					{
						var avatarType = CharacterIndexToAvatar(winningPlayer.CharacterIndex);
						if (winningSimulation.IsSinglePlayer)
						{
							Winner.MarkNewWinner(avatarType, false);
						}
						else if (isFinalWinner)
						{
							Winner.MarkNewWinner(avatarType, false);
						}
						else
						{
							Winner.Celebrate(avatarType, (HandType)(e.Taunt), slotNumber >= 2);
						}
					}
				}

				if (hasStartedAnyRounds)
				{
					simulationTargeter.OnRoundCompleted();
					scorekeeper.StopRound(matchTime);

					// Heartbeat, Marathon and InfinitePuzzle never queue a Clearing state. If a
					// Clearing is already queued, another one is still added after the error is
					// logged.
					if (settings.MatchModeSettings.ModeType != ModeType.Heartbeat &&
						settings.MatchModeSettings.ModeType != ModeType.Marathon &&
						settings.MatchModeSettings.ModeType != ModeType.InfinitePuzzle)
					{
						bool createClearBoardState = true;
						if (settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
						{
							ISimulation playerSingle = Simulations[0];
							if (!playerSingle.HasMadeMismatch && !playerSingle.IsLastRowOccupied && winningPlayer != null)
							{
								//Don't clear the board if game is over and player doesn't have a chance to see if they made a mistake
								createClearBoardState = false;
							}
						}
						if (createClearBoardState)
						{
							if (stateManager.Count > 0)
							{
								foreach (IState queueEntry in stateManager.Queue)
								{
									var queuedClearing = queueEntry as Clearing;
									if (queuedClearing != null)
									{
										Trace.Log(TraceLevel.Error, TraceComponent.Match,
										"Attempting to clear match which is already pending clear: {0}", stateManager.Count);
										break;
									}
									Trace.Log(TraceLevel.Info, TraceComponent.Match,
										"Found state before clearing: {0}", queueEntry.GetType().Name);
								}
							}
							stateManager.Enqueue(new Clearing(this));
						}
					}

					// FallingBlocks modes get harder after each round; every other style goes back
					// to base difficulty.
					if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.FallingBlocks)
					{
						settings.PuzzleSettings.IncrementPuzzleDifficulty();
					}
					else
					{
						settings.PuzzleSettings.ResetPuzzleDifficulty();
					}
				}

				// If some board has won the whole game the session is told it ended. Otherwise
				// rubber-band scores are recomputed and the next round is arranged.
				if (e.RoundChangeType != RoundChangeType.GameOver)
				{
					IPlayer victoryPlayer = null;
					foreach (ISimulation simulation in Simulations)
					{
						if (simulation.HasWonGame)
						{
							victoryPlayer = simulation.Player;
							break;
						}
					}
					if (victoryPlayer != null)
					{
						session.LocalGameEnded(victoryPlayer);
					}
					else
					{
						UpdateRubberBandScores(false);
						AutoTransitionToNextRound();
					}
				}
				else
				{
					session.LocalGameEnded(winningPlayer);
				}
			}
			else
			{
				// When the match is already past the round, round stats are not recorded again;
				// the session is only told the game ended with the event's winner.
				session.LocalGameEnded(e.Winner);
			}

			// Match results are recorded only if a round was ever started, but the game-over
			// screen is set up in every GameOver case.
			if (e.RoundChangeType == RoundChangeType.GameOver)
			{
				if (hasStartedAnyRounds)
				{
					List<IPlayer> allPlayers = players;
					for (int i = 0; i < allPlayers.Count; i++)
					{
						IPlayer player = allPlayers[i];
						RecordMatchConsecutiveStats(player);
						if (!player.Equals(e.Winner))
						{
							RecordMatchLoss(e.Winner, player);
						}
					}
					RecordMatchVictory(e.Winner);
				}
				SetupGameOverScreen();
			}
		}

		/// <summary>
		/// A streak stat counts consecutive plays with a modifier: it grows while the modifier is
		/// enabled and drops to 0 otherwise.
		/// </summary>
		private void SetConsecutiveModifierStat(IPlayer player, ConfigurationModifier configurationModifier, StatType statType)
		{
			if (ConfigurationModifierSettings.HasModifierEnabled(configurationModifier))
			{
				player.Stats.Increment(statType);
			}
			else
			{
				player.Stats.Set(statType, 0);
			}
		}

		/// <summary>
		/// The GetNumberWithStatus count covers modifiers with Random availability. Example: a
		/// count of 3 increments the streaks for 1, 2 and 3 or more and zeroes those for 4 and up.
		/// </summary>
		private void SetConsecutiveRandomActiveModifierCountStat(IPlayer player, int count, StatType statType)
		{
			int activeAndRandomCount = ConfigurationModifierSettings.GetNumberWithStatus(
				true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None);

			if (activeAndRandomCount >= count)
			{
				player.Stats.Increment(statType);
			}
			else
			{
				player.Stats.Set(statType, 0);
			}
		}

		/// <summary>
		/// Counts only in the given mode and only when the modifier is enabled; nothing is ever
		/// zeroed here.
		/// </summary>
		private void IncrementModifierStat(IPlayer player, ConfigurationModifier configurationModifier, StatType statType, ModeType modeType)
		{
			if (settings.MatchModeSettings.ModeType != modeType)
			{
				return;
			}
			if (ConfigurationModifierSettings.HasModifierEnabled(configurationModifier))
			{
				player.Stats.Increment(statType);
			}
		}

		/// <summary>
		/// Applies only when the multiplayer menu is shown. A handicap below the level zeroes that
		/// level's streak, an equal one extends it, and a higher one leaves it unchanged. Example:
		/// handicap 2 grows level 2, zeroes level 3 and leaves level 1.
		/// </summary>
		private void SetConsecutiveHandicapStat(IPlayer player, int handicap, StatType statType)
		{
			if (settings.MatchPlayerSettings.ShowMultiplayerMenu)
			{
				if (player.Profile.Handicap < handicap)
				{
					player.Stats.Set(statType, 0);
				}
				else if (player.Profile.Handicap == handicap)
				{
					player.Stats.Increment(statType);
				}
			}
		}

		/// <summary>
		/// Updates per-round streaks for modifiers, random modifier counts, handicaps and
		/// rubber-banding for a non-empty player. In PuzzleRace it also counts completed or failed
		/// races per enabled modifier, by isWinner.
		/// </summary>
		private void RecordRoundConsecutiveStats(IPlayer player, bool isWinner)
		{
			if (player == null || player.PlayerState == PlayerState.Empty)
			{
				return;
			}
			SetConsecutiveModifierStat(player, ConfigurationModifier.None, StatType.ConsecutiveRoundPlaysUsingNoModifier);
			SetConsecutiveModifierStat(player, ConfigurationModifier.Wildcards, StatType.ConsecutiveRoundPlaysUsingWildcards);
			SetConsecutiveModifierStat(player, ConfigurationModifier.ShotBlockers, StatType.ConsecutiveRoundPlaysUsingShotBlockers);
			SetConsecutiveModifierStat(player, ConfigurationModifier.FloatingBlockers, StatType.ConsecutiveRoundPlaysUsingFloatingBlockers);
			SetConsecutiveModifierStat(player, ConfigurationModifier.DoubleShot, StatType.ConsecutiveRoundPlaysUsingDoubleShot);
			SetConsecutiveModifierStat(player, ConfigurationModifier.RepeatedColorLock, StatType.ConsecutiveRoundPlaysUsingRepeatedColorLock);
			SetConsecutiveModifierStat(player, ConfigurationModifier.Sprouts, StatType.ConsecutiveRoundPlaysUsingSprouts);
			SetConsecutiveModifierStat(player, ConfigurationModifier.StaggeredBlockLock, StatType.ConsecutiveRoundPlaysUsingStaggeredBlockLock);
			SetConsecutiveModifierStat(player, ConfigurationModifier.ColumnFlip, StatType.ConsecutiveRoundPlaysUsingColumnFlip);
			SetConsecutiveModifierStat(player, ConfigurationModifier.SecondShotPassThrough, StatType.ConsecutiveRoundPlaysUsingSecondShotPassThrough);
			SetConsecutiveModifierStat(player, ConfigurationModifier.NoRepeatedColumns3, StatType.ConsecutiveRoundPlaysUsingNoRepeatedColumns3);
			SetConsecutiveModifierStat(player, ConfigurationModifier.RowShift, StatType.ConsecutiveRoundPlaysUsingRowShift);
			SetConsecutiveRandomActiveModifierCountStat(player, 1, StatType.ConsecutiveRoundPlaysUsing1OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 2, StatType.ConsecutiveRoundPlaysUsing2OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 3, StatType.ConsecutiveRoundPlaysUsing3OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 4, StatType.ConsecutiveRoundPlaysUsing4OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 5, StatType.ConsecutiveRoundPlaysUsing5OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 6, StatType.ConsecutiveRoundPlaysUsing6OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 7, StatType.ConsecutiveRoundPlaysUsing7OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 8, StatType.ConsecutiveRoundPlaysUsing8OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 9, StatType.ConsecutiveRoundPlaysUsing9OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 10, StatType.ConsecutiveRoundPlaysUsing10OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 11, StatType.ConsecutiveRoundPlaysUsing11RandomModifiers);
			SetConsecutiveHandicapStat(player, 1, StatType.ConsecutiveRoundPlaysUsingHandicapLevel1);
			SetConsecutiveHandicapStat(player, 2, StatType.ConsecutiveRoundPlaysUsingHandicapLevel2);
			SetConsecutiveHandicapStat(player, 3, StatType.ConsecutiveRoundPlaysUsingHandicapLevel3);
			if (settings.MatchModeSettings.MatchLimitSetting.IsRubberBandingEnabled)
			{
				player.Stats.Increment(StatType.ConsecutiveRoundPlaysWithRubberBandingEnabled);
			}
			else
			{
				player.Stats.Set(StatType.ConsecutiveRoundPlaysWithRubberBandingEnabled, 0);
			}

			IncrementModifierStat(player, ConfigurationModifier.None, isWinner ? StatType.CompletedPuzzleRaceCountWithNoModifiers : StatType.FailedPuzzleRaceCountWithNoModifiers, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.Wildcards, isWinner ? StatType.CompletedPuzzleRaceCountWithWildcards : StatType.FailedPuzzleRaceCountWithWildcards, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.ShotBlockers, isWinner ? StatType.CompletedPuzzleRaceCountWithShotBlockers : StatType.FailedPuzzleRaceCountWithShotBlockers, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.FloatingBlockers, isWinner ? StatType.CompletedPuzzleRaceCountWithFloatingBlockers : StatType.FailedPuzzleRaceCountWithFloatingBlockers, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.DoubleShot, isWinner ? StatType.CompletedPuzzleRaceCountWithDoubleShot : StatType.FailedPuzzleRaceCountWithDoubleShot, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.RepeatedColorLock, isWinner ? StatType.CompletedPuzzleRaceCountWithRepeatedColorLock : StatType.FailedPuzzleRaceCountWithRepeatedColorLock, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.Sprouts, isWinner ? StatType.CompletedPuzzleRaceCountWithSprouts : StatType.FailedPuzzleRaceCountWithSprouts, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.StaggeredBlockLock, isWinner ? StatType.CompletedPuzzleRaceCountWithStaggeredBlockLock : StatType.FailedPuzzleRaceCountWithStaggeredBlockLock, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.ColumnFlip, isWinner ? StatType.CompletedPuzzleRaceCountWithColumnFlip : StatType.FailedPuzzleRaceCountWithColumnFlip, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.SecondShotPassThrough, isWinner ? StatType.CompletedPuzzleRaceCountWithSecondShotPassThrough : StatType.FailedPuzzleRaceCountWithSecondShotPassThrough, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.NoRepeatedColumns3, isWinner ? StatType.CompletedPuzzleRaceCountWithNoRepeatedColumns3 : StatType.FailedPuzzleRaceCountWithNoRepeatedColumns3, ModeType.PuzzleRace);
			IncrementModifierStat(player, ConfigurationModifier.RowShift, isWinner ? StatType.CompletedPuzzleRaceCountWithRowShift : StatType.FailedPuzzleRaceCountWithRowShift, ModeType.PuzzleRace);
		}

		/// <summary>
		/// The match-level counterpart of RecordRoundConsecutiveStats. Shutdown and GameOver call
		/// it. It also adds InfinitePuzzle play totals per enabled modifier.
		/// </summary>
		private void RecordMatchConsecutiveStats(IPlayer player)
		{
			if (player == null || player.PlayerState == PlayerState.Empty)
			{
				return;
			}
			SetConsecutiveModifierStat(player, ConfigurationModifier.None, StatType.ConsecutiveMatchPlaysUsingNoModifier);
			SetConsecutiveModifierStat(player, ConfigurationModifier.Wildcards, StatType.ConsecutiveMatchPlaysUsingWildcards);
			SetConsecutiveModifierStat(player, ConfigurationModifier.ShotBlockers, StatType.ConsecutiveMatchPlaysUsingShotBlockers);
			SetConsecutiveModifierStat(player, ConfigurationModifier.FloatingBlockers, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers);
			SetConsecutiveModifierStat(player, ConfigurationModifier.DoubleShot, StatType.ConsecutiveMatchPlaysUsingDoubleShot);
			SetConsecutiveModifierStat(player, ConfigurationModifier.RepeatedColorLock, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock);
			SetConsecutiveModifierStat(player, ConfigurationModifier.Sprouts, StatType.ConsecutiveMatchPlaysUsingSprouts);
			SetConsecutiveModifierStat(player, ConfigurationModifier.StaggeredBlockLock, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock);
			SetConsecutiveModifierStat(player, ConfigurationModifier.ColumnFlip, StatType.ConsecutiveMatchPlaysUsingColumnFlip);
			SetConsecutiveModifierStat(player, ConfigurationModifier.SecondShotPassThrough, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough);
			SetConsecutiveModifierStat(player, ConfigurationModifier.NoRepeatedColumns3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3);
			SetConsecutiveModifierStat(player, ConfigurationModifier.RowShift, StatType.ConsecutiveMatchPlaysUsingRowShift);
			SetConsecutiveRandomActiveModifierCountStat(player, 1, StatType.ConsecutiveMatchPlaysUsing1OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 2, StatType.ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 3, StatType.ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 4, StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 5, StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 6, StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 7, StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 8, StatType.ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 9, StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 10, StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers);
			SetConsecutiveRandomActiveModifierCountStat(player, 11, StatType.ConsecutiveMatchPlaysUsing11RandomModifiers);
			SetConsecutiveHandicapStat(player, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1);
			SetConsecutiveHandicapStat(player, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2);
			SetConsecutiveHandicapStat(player, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3);
			if (settings.MatchModeSettings.MatchLimitSetting.IsRubberBandingEnabled)
			{
				player.Stats.Increment(StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled);
			}
			else
			{
				player.Stats.Set(StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 0);
			}

			IncrementModifierStat(player, ConfigurationModifier.None, StatType.TotalInfinipuzzleRoundPlaysUsingNoModifier, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.Wildcards, StatType.TotalInfinipuzzleRoundPlaysUsingWildcards, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.ShotBlockers, StatType.TotalInfinipuzzleRoundPlaysUsingShotBlockers, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.FloatingBlockers, StatType.TotalInfinipuzzleRoundPlaysUsingFloatingBlockers, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.DoubleShot, StatType.TotalInfinipuzzleRoundPlaysUsingDoubleShot, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.RepeatedColorLock, StatType.TotalInfinipuzzleRoundPlaysUsingRepeatedColorLock, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.Sprouts, StatType.TotalInfinipuzzleRoundPlaysUsingSprouts, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.StaggeredBlockLock, StatType.TotalInfinipuzzleRoundPlaysUsingStaggeredBlockLock, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.ColumnFlip, StatType.TotalInfinipuzzleRoundPlaysUsingColumnFlip, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.SecondShotPassThrough, StatType.TotalInfinipuzzleRoundPlaysUsingSecondShotPassThrough, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.NoRepeatedColumns3, StatType.TotalInfinipuzzleRoundPlaysUsingNoRepeatedColumns3, ModeType.InfinitePuzzle);
			IncrementModifierStat(player, ConfigurationModifier.RowShift, StatType.TotalInfinipuzzleRoundPlaysUsingRowShift, ModeType.InfinitePuzzle);
		}

		/// <summary>
		/// Makes the first heartbeat row of a burst play its sound and wiggle only once. StartRound
		/// clears it, and so does any frame in which no board has fired.
		/// </summary>
		private bool hasAddedFirstRow;

		/// <summary>
		/// Queues the next round's states: a Restarting state, then a new countdown when the mode
		/// shows one. The setup flags are cleared first so the countdown prepares the round again.
		/// </summary>
		private void RestartSimulationsForNextRound()
		{
			// Restarting is told to require a countdown when the mode shows none. Story and
			// practice puzzles instead require one only after a mismatch, a filled last row or a
			// requested restart. That request flag is consumed here.
			bool requiresCountdown = !settings.MatchModeSettings.ShowCountdown;
			if (settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle ||
				settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle ||
				settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
			{
				requiresCountdown =
					Simulations[0].HasMadeMismatch ||
					Simulations[0].IsLastRowOccupied ||
					Pausing.ShouldRestartStoryPuzzle;
				Pausing.ShouldRestartStoryPuzzle = false;
			}

			hasSetupForRound = false;
			hasStartedRound = false;
			stateManager.Enqueue(new Restarting(this, settings.MatchSettings.TimeTillRestart, false, requiresCountdown));
			if (settings.MatchModeSettings.ShowCountdown)
			{
				CountingDown = countingDownFactory.Create(this, false);
				stateManager.Enqueue(CountingDown);
			}
		}

		/// <summary>
		/// With more than one board, each human or robot player gets ScoreGreaterThanLowestScore.
		/// It is their lead over the lowest displayed score, clamped at 0, plus a handicap above
		/// the session's handicap floor. Without rubber-banding it is the handicap alone.
		/// </summary>
		private void UpdateRubberBandScores(bool updateOnlyLocalPlayers)
		{
			if (simulations.Count > 1)
			{
				// Counts human or robot players who are not displayed as robots.
				int numberOfHumanPlayers = 0;
				foreach (ISimulation simulation in Simulations)
				{
					if (simulation.Player.PlayerType.IsHumanOrRobot() && !simulation.Player.PlayerTypeForDisplay.IsRobot())
					{
						numberOfHumanPlayers++;
					}
				}

				// With more than one such human, robot-displayed boards do not set the lowest
				// score. Example: scores 5, 8 and 2 with no handicap give 3, 6 and 0.
				int lowestScorePoints = int.MaxValue;
				foreach (ISimulation simulationA in Simulations)
				{
					if (simulationA.Player.PlayerType.IsHumanOrRobot())
					{
						if (numberOfHumanPlayers > 1 && simulationA.Player.PlayerTypeForDisplay.IsRobot())
						{
							continue;
						}

						if (simulationA.Player.Stats.Get(StatToShow.Value) < lowestScorePoints)
						{
							lowestScorePoints = simulationA.Player.Stats.Get(StatToShow.Value);
						}
					}
				}
				
				foreach (ISimulation simulationB in Simulations)
				{
					IPlayer player = simulationB.Player;
					if (player.PlayerType.IsHumanOrRobot())
					{
						if (updateOnlyLocalPlayers && player.PlayerType == PlayerType.Network)
						{
							continue;
						}

						int handicap = 0;
						if (settings.MatchPlayerSettings.ShowMultiplayerMenu)
						{
							handicap = Math.Max(player.Profile.Handicap - session.HandicapFloor, 0);
						}

						if (settings.MatchModeSettings.MatchLimitSetting.IsRubberBandingEnabled)
						{
							player.Stats.Set(StatType.ScoreGreaterThanLowestScore, Math.Max(player.Stats.Get(StatToShow.Value) - lowestScorePoints, 0) + handicap);
						}
						else
						{
							player.Stats.Set(StatType.ScoreGreaterThanLowestScore, handicap);
						}
					}
				}
			}
		}

		/// <summary>
		/// Moves on after a round. A single local player in a story mode retries when no winner
		/// avatar is set and otherwise ends the game. Outside story modes that player's game ends
		/// with no winner. Multiplayer matches, and matches without local players, restart for
		/// another round.
		/// </summary>
		private void AutoTransitionToNextRound()
		{
			bool localPlayersExist = false;
			for (int i = 0; i < players.Count; i++)
			{
				IPlayer player = players[i];
				if (player.PlayerType == PlayerType.Local)
				{
					localPlayersExist = true;
					break;
				}
			}

			if (!IsMultiplayer && localPlayersExist)
			{
				if (settings.MatchModeSettings.ModeType.IsStoryMode())
				{
					if (!Winner.AvatarType.HasValue)
					{
						//Restart
						RestartSimulationsForNextRound();
						TransitionToNextRound(true);
					}
					else
					{
						//Game over
						session.LocalGameEnded(players[0]);
					}
				}
				else
				{
					session.LocalGameEnded(null);
				}
			}
			else
			{
				RestartSimulationsForNextRound();
				TransitionToNextRound(false);
			}
		}
	}
}
