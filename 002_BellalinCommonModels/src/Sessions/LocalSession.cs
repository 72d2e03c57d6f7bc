/*
 * Runs a game session on one machine, with no network peers. The constructor builds a fixed roster
 * of player slots from the connected controllers and the settings, and the session then moves from
 * lobby to in-game to post-game and back. Update is called every frame: it advances a tick counter
 * and the elapsed time, and starts the game once the roster qualifies. Calls that end a round or a
 * game advance the round id, prepare boards or puzzle ids for the next round, record the winner
 * and raise RoundChange. Match actions can grow or trim the shared puzzle id list before
 * MatchAction is raised, and several ISession hooks have empty bodies here.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// The local session is what is created when we are playing locally and have not hosted/joined a network session.
    /// </summary>
    public class LocalSession : ISession, IDisposable
    {
        #region Fields

        private readonly IInputManager inputManager;
        private readonly INotificationFactory notificationFactory;
        private readonly INotificationManager notificationManager;
        private readonly IPlayerFactory playerFactory;
        private readonly IPlayerProfileFactory profileFactory;
        /// <summary>
        /// The slot roster. The same list instance is handed to the hint watcher's constructor and
        /// returned by Players. Each entry's Slot equals its index in this list, and MoveSimulation
        /// swaps both together to keep that true.
        /// </summary>
        private readonly List<IPlayer> players;
        private readonly IPuzzleModeFactory puzzleModeFactory;
        private readonly ISettings settings;
        private readonly PlayerControllerHintWatcher playerControllerHintWatcher;
        /// <summary>
        /// A random source owned by the session, used to pick puzzle ids and randomize modifiers.
        /// Avatar shuffling uses RandomHelper.SharedRandom instead.
        /// </summary>
        private readonly RandomHelper randomHelper;

        /// <summary>
        /// Not readonly because it can be replaced. GeneratePlayers replaces it when it starts as
        /// the null controller, and EnsureHost replaces it when it no longer matches a local
        /// player.
        /// </summary>
        private IController hostController;
        /// <summary>
        /// Assigned in GeneratePlayers. Several members read this field directly instead of going
        /// through Host, so they skip EnsureHost.
        /// </summary>
        private IPlayer host;
        /// <summary>
        /// Built on first use and cached together with the targeter type it was built for, so the
        /// SimulationTargeter getter can detect a settings change.
        /// </summary>
        private ISimulationTargeter simulationTargeter;
        private SimulationTargeterType simulationTargeterType;

        /// <summary>
        /// Reset to zero at each round start and incremented once per Update. Its value is copied
        /// into every player profile's LastTick.
        /// </summary>
        private uint localTick = 0;
        /// <summary>
        /// Copied from WaitToJoin when a round starts and cleared by UpdateRoundId. While it is
        /// set, a profile that changes during the game is recorded as first playing in the next
        /// round.
        /// </summary>
        private bool playersLockedForRound = false;

        #endregion Fields

        #region Events

        /// <summary>
        /// Analytics/Tutorials
        /// </summary>
        public event EventHandler<MatchActionEventArgs> MatchAction;

        /// <summary>
        /// Raised with GameStart from StartGame, with RoundEnd or GameOver from LocalRoundEnded,
        /// and with GameOver from LocalGameEnded.
        /// </summary>
        public event EventHandler<RoundChangeEventArgs> RoundChange;

        #endregion Events

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalSession"/> class.
        /// </summary>
        /// <param name="hostController">The host controller.</param>
        /// <param name="inputManager">The input manager.</param>
        /// <param name="notificationFactory">The notification factory.</param>
        /// <param name="notificationManager">The notification manager.</param>
        /// <param name="playerFactory">The player factory.</param>
        /// <param name="profileFactory">The profile factory.</param>
        /// <param name="puzzleModeFactory">The puzzle mode factory.</param>
        /// <param name="settings">The settings.</param>
        public LocalSession(IController hostController,
            IInputManager inputManager,
            INotificationFactory notificationFactory,
            INotificationManager notificationManager,
            IPlayerFactory playerFactory,
            IPlayerProfileFactory profileFactory,
            IPuzzleModeFactory puzzleModeFactory,
            ISettings settings)
        {
            this.hostController = hostController;
            this.inputManager = inputManager;
            this.notificationFactory = notificationFactory;
            this.notificationManager = notificationManager;
            this.playerFactory = playerFactory;
            this.profileFactory = profileFactory;
            this.players = new List<IPlayer>();
            this.puzzleModeFactory = puzzleModeFactory;
            this.settings = settings;
            // The players list must already exist at this point, because this call passes it to
            // the watcher. The list is still empty here and is filled by GeneratePlayers.
            this.playerControllerHintWatcher = new PlayerControllerHintWatcher(inputManager, players, settings.MatchPlayerSettings.JoinInProgressSupported(profileFactory.ProfileManager.PrimaryProfile));
            this.randomHelper = new RandomHelper();

            // Starting in the lobby lets CanStart, and therefore Update, start the game as soon as
            // the generated roster qualifies.
            this.SessionState = SessionState.InLobby;

            // Runs last because it reads every dependency assigned above. It may also overwrite
            // hostController.
            GeneratePlayers();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Set only by UpdateWinner. It holds the last winner's avatar type, or null when the round
        /// or game ended with no winner.
        /// </summary>
        public Nullable<AvatarType> ActiveAvatar { get; private set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Counts players whose PlayerType is human or robot, requires each of them to be Ready,
        /// and requires the count to lie within MinPlayers..MaxPlayers inclusive. Example: with
        /// limits 1 and 4, three ready robots plus one None slot gives a count of 3 with all ready,
        /// so the result is true.
        /// </summary>
        public bool CanStart
        {
            get
            {
                // Post-game also returns false, so a finished game needs ReturnToLobby before it
                // can start again.
                if (SessionState != SessionState.InLobby)
                {
                    return false;
                }

                int humanAndRobotPlayersCount = 0;
                bool humanAndRobotPlayersAllReady = true;
                foreach (IPlayer player in this.Players)
                {
                    if (player.PlayerType.IsHumanOrRobot())
                    {
                        humanAndRobotPlayersCount++;

                        if (player.PlayerState != PlayerState.Ready)
                        {
                            humanAndRobotPlayersAllReady = false;
                            // The count is left partial when the loop breaks here, but the ready
                            // flag alone already makes the result false.
                            break;
                        }
                    }
                }

                bool enoughPlayers = humanAndRobotPlayersCount >= settings.MatchPlayerSettings.MinPlayers && humanAndRobotPlayersCount <= settings.MatchPlayerSettings.MaxPlayers;
                return humanAndRobotPlayersAllReady && enoughPlayers;
            }
        }

        public int CurrentRound { get; private set; }

        /// <summary>
        /// Recomputed by UpdateRoundSettings as the lowest Handicap among human or robot players
        /// that have a profile. It stays 255 when no player qualifies.
        /// </summary>
        public int HandicapFloor { get; private set; }

        /// <summary>
        /// Set in LocalRoundStarted rather than in StartGame. LocalGameEnded and ReturnToLobby
        /// clear it.
        /// </summary>
        public bool HasGameStarted { get; private set; }

        /// <summary>
        /// Gets or sets the host of the game.
        /// </summary>
        public Bellalin.Common.Models.Players.IPlayer Host
        {
            // Each read runs EnsureHost, so the returned player can differ from the one last
            // assigned.
            get
            {
                this.EnsureHost();
                return host;
            }
            // The setter does not change hostController. The next read keeps the assigned value
            // only while hostController is not the null controller and still belongs to some local
            // player; otherwise EnsureHost replaces host.
            set { host = value; }
        }

        /// <summary>
        /// Gets or sets the last winner of the game.
        /// </summary>
        public IPlayer LastWinner { get; private set; }

        /// <summary>
        /// Post-game counts as lobby here, even though CanStart accepts only InLobby.
        /// </summary>
        public bool InLobby
        {
            get { return SessionState == SessionState.InLobby || SessionState == SessionState.InPostGame; }
        }

        public bool InMenu { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is local.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is local; otherwise, <c>false</c>.
        /// </value>
        public bool IsLocal
        {
            // A local session reports fixed values: it is always local, always hosted by the local
            // player, and always connected.
            get { return true; }
        }

        public bool IsLocalPlayerHost
        {
            get { return true; }
        }

        public bool IsSessionConnected
        {
            get { return true; }
        }

        public SessionId SessionId
        {
            get { return SessionId.Empty; }
        }

        public SessionPrivacy SessionPrivacy
        {
            get
            {
                return SessionPrivacy.Private;
            }

            // Assignments are ignored, so the getter always returns Private.
            set
            {
            }
        }

        public SessionState SessionState { get; private set; }

        public int ErrorCode { get; private set; }

        public string ErrorMessage { get; private set; }

        public bool FinishedEarly { get; private set; }

        public bool ShouldPromptBeforeLeaving
        {
            get
            {
                // Prompts only while in a game that is not multiplayer and not story mode, and
                // once the host has played at least ConfirmRestartIfMoreMatches matches in the
                // round. The negated "less than" acts as "greater or equal": with a threshold of
                // 3, a host at 3 matches is prompted and a host at 2 is not.
                return SessionState.InGame == this.SessionState
                    && !settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer
                    && !settings.MatchModeSettings.ModeType.IsStoryMode()
                    && !(host.Stats.Get(StatType.MatchesInRound) < settings.MatchSettings.ConfirmRestartIfMoreMatches);
            }
        }

        public bool ShowStatsPostGame { get; private set; }

        public bool TreatBotSlotsAsClosed
        {
            get
            {
                return false;
            }

            // Assignments are ignored and the getter always returns false.
            set
            {
            }
        }

        public int NumberOfOpenSlots
        {
            get { return 0; }
        }

        public List<IPlayer> Players
        {
            get { return players; }
        }

        public ISimulationTargeter SimulationTargeter
        {
            get
            {
                // The cached targeter is rebuilt when none exists or when the configured targeter
                // type differs from the type it was built for. Example: switching the settings to
                // another type makes the next read build a new one; later reads then reuse it.
                bool simulationTargeterTypeChanged = this.simulationTargeterType != settings.MatchModeSettings.SimulationTargeterType;

                if (simulationTargeter == null || simulationTargeterTypeChanged)
                {
                    this.simulationTargeterType = settings.MatchModeSettings.SimulationTargeterType;
                    this.simulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(this.settings);
                }

                return this.simulationTargeter;
            }
        }

        public int MaxPlayers
        {
            get
            {
                return settings.MatchPlayerSettings.MaxPlayers;
            }
        }

        /// <summary>
        /// Releases all resources used by this session.
        /// </summary>
        public void Dispose()
        {
            // The watcher is disposed first. Each player is then detached from
            // OnPlayerProfileChanged before being disposed, so the session stops receiving its
            // profile changes.
            this.playerControllerHintWatcher.Dispose();

            foreach (IPlayer player in players)
            {
                player.ProfileChanged -= OnPlayerProfileChanged;
                player.Dispose();
            }
        }

        /// <summary>
        /// Adds the local player.
        /// </summary>
        /// <param name="controller">The controller.</param>
        public bool AddLocalPlayer(IController controller)
        {
            // Returns true only when the controller took over a slot. The search order is: refuse
            // when the controller already drives a human; otherwise take the first None slot;
            // otherwise take the non-human player already bound to this controller; otherwise take
            // the first robot. Example: robots in all four slots with none bound to the controller
            // means the first robot is replaced.
            bool added = false;

            // No Expo mode
            if (!settings.MatchModeSettings.MatchPlayerSettings.JoinInProgressSupported(profileFactory.ProfileManager.PrimaryProfile))
            {
                return added;
            }            

            // First loop through and see if the player is already playing
            IPlayer joinedPlayer = null;
            // The loop is bounded by Players.Count but indexes the players field; both refer to
            // the same list.
            for (int index = 0; index < this.Players.Count; index++)
            {
                if (players[index].LocalController.Equals(controller))
                {
                    joinedPlayer = players[index];
                    break;
                }
            }

            // The player has already joined and is playing
            if (joinedPlayer != null && joinedPlayer.IsHuman)
            {
                return added;
            }

            // First look for deliberate sim closes
            IPlayer slotToJoin = null;
            for (int index = 0; index < this.Players.Count; index++)
            {
                // An open None slot is preferred even over the robot already bound to this
                // controller.
                if (this.Players[index].PlayerType == PlayerType.None)
                {
                    slotToJoin = this.Players[index];
                    break;
                }
            }

            // Use AI if no empty slots and player is not yet playing
            if (slotToJoin == null)
            {
                // The player has already joined and is playing
                if (joinedPlayer != null)
                {
                    slotToJoin = joinedPlayer;
                }
                else
                {
                    for (int index = 0; index < this.Players.Count; index++)
                    {
                        if (this.Players[index].IsRobot)
                        {
                            slotToJoin = this.Players[index];
                            break;
                        }
                    }
                }
            }

            // If found, then add the player
            if (slotToJoin != null)
            {
                if (slotToJoin.IsRobot)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Session, "Adding New Playing Player in place of AI");

                    // Now see if we should wipe out all bot row stats/clear the boards if the player is the first joiner
                    if (settings.ExpoSettings.ClearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying)
                    {
                        // The wipe happens only for the first human to join over an all-bot table.
                        // Once any human is present, later joins leave the other boards untouched.
                        bool humanAlreadyGenerated = false;
                        foreach (IPlayer player in this.Players)
                        {
                            if (player.IsHuman)
                            {
                                humanAlreadyGenerated = true;
                                break;
                            }
                        }

                        if (!humanAlreadyGenerated)
                        {
                            foreach (IPlayer player in this.Players)
                            {
                                // The joining slot is skipped because MakeLocal below turns it
                                // into the new player.
                                if (player != slotToJoin)
                                {
                                    player.Stats.ResetMatchStats();
                                    // Every other player's match stats and board are reset, so the
                                    // new player starts level with them.
                                    player.TakeAction(0, ActionType.ResetPuzzle);
                                }
                            }
                        }
                    }
                }
                else
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Session, "Adding New Playing Player in place of empty");
                }

                // Turns the chosen slot into a local player driven by this controller.
                slotToJoin.MakeLocal(null, controller);
                added = true;
            }
            else
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Session, "Ignoring add request since no slot is available");
            }

            return added;
        }

        /// <summary>
        /// Advances the player's tick.
        /// </summary>
        /// <param name="tick">The tick.</param>
        public void AdvanceTick(uint tick, PlayerId playerId)
        {
        }

        /// <summary>
        /// Enqueues the match action.
        /// </summary>
        /// <param name="matchAction">The match action.</param>
        public void EnqueueMatchAction(MatchAction matchAction)
        {
            // Only AddRows actions change the puzzle id list. Every action type still reaches the
            // event at the end.
            if (matchAction.MatchActionType == MatchActionType.AddRows)
            {
                // Add to future puzzles if needed
                int newRowCount = matchAction.TargetPlayer.Stats.Get(StatType.RowsInRound) + 2;
                {
                    if (newRowCount == settings.PuzzleSettings.PuzzleFloor + settings.PuzzleSettings.AllPuzzleIds.Count)
                    {
                        // The modifier is re-randomized before the id is picked, and difficulty is
                        // raised afterwards, so the next appended id is picked at the higher
                        // difficulty.
                        settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings.UpdateToRandom(this.randomHelper);
                        int newPuzzle = this.puzzleModeFactory.GetNextPuzzleID(this.randomHelper, settings.PuzzleSettings, settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings);
                        settings.PuzzleSettings.AllPuzzleIds.Add(newPuzzle);
                        settings.PuzzleSettings.IncrementPuzzleDifficulty();
                    }
                }

                // Remove from active list if all players cleared
                int minSegmentsClearedInRound = int.MaxValue;
                // Finds the fewest segments cleared this round among human or robot players with a
                // profile. The value stays int.MaxValue when no player qualifies, and the check
                // below skips trimming in that case.
                foreach (IPlayer player in players)
                {
                    if (player.Profile != null && player.PlayerTypeForDisplay.IsHumanOrRobot())
                    {
                        minSegmentsClearedInRound = Math.Min(minSegmentsClearedInRound, player.Stats.Get(StatType.SegmentsClearedInRound));
                    }
                }

                // Leave at least two options open to find a puzzle id with the remainder
                {
                    // Drops ids that every counted player has already cleared past, but always
                    // keeps at least two. Example: floor 2, minimum cleared 5 and four ids gives
                    // removeAmount 3 and remainingSize 1; removeAmount becomes 3 - 1 = 2, so two
                    // ids are removed and the floor moves to 4.
                    if (settings.PuzzleSettings.PuzzleFloor < minSegmentsClearedInRound && minSegmentsClearedInRound != int.MaxValue)
                    {
                        int removeAmount = minSegmentsClearedInRound - settings.PuzzleSettings.PuzzleFloor;
                        int remainingSize = settings.PuzzleSettings.AllPuzzleIds.Count - removeAmount;
                        if (remainingSize < 2)
                        {
                            removeAmount -= 2 - remainingSize;
                        }

                        if (removeAmount > 0)
                        {
                            // The floor advances by the same amount as the ids removed, so
                            // PuzzleFloor plus a list index still names the same row.
                            settings.PuzzleSettings.AllPuzzleIds.RemoveRange(0, removeAmount);
                            settings.PuzzleSettings.PuzzleFloor += removeAmount;
                        }
                    }
                }
                
            }

            // Trigger analytics/tutorial event
            if (this.MatchAction != null)
            {
                // Raised after any puzzle list update, so handlers see the adjusted list.
                MatchAction(this, new MatchActionEventArgs(matchAction));
            }
        }

        public void LocalRoundSetup()
        {
        }

        public void LocalRoundStarted()
        {
            // Prepares a round: the game is marked started, the join lock is taken from
            // WaitToJoin, and the tick and elapsed time restart from zero.
            this.HasGameStarted = true;
            this.ShowStatsPostGame = true;
            this.playersLockedForRound = this.settings.MatchModeSettings.WaitToJoin;
            this.localTick = 0;
            settings.RoundSettings.ElapsedTime = 0;

            // Restore saved elapsed time
            if (settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle)
            {
                // Reads the host field directly, without running EnsureHost.
                LevelStatus levelStatus = this.host.Profile.GetCurrentLevelStatus();
                // A level that finished, was quit normally, or reloads a checkpoint starts its
                // clock fresh. Any other status resumes from the saved time. Example: a TimeSpent
                // of 1234 adds 123.4 to ElapsedTime.
                bool resetWatch = levelStatus.Type == LevelStatusType.FinishedNormally || levelStatus.Type == LevelStatusType.QuitEarlyNormally || levelStatus.Type == LevelStatusType.LoadPreviousCheckpoint;
                if (!resetWatch)
                {
                    // NOTE: This comes from the previous status as we overwrite the new status when first passing this round
                    settings.RoundSettings.ElapsedTime += (levelStatus.TimeSpent / 10f);
                }
            }
        }

        public void LocalRoundEnded(IPlayer winner, byte taunt, bool gameTimeEnded)
        {
            // The round id is advanced before the event is raised, so handlers see the next round
            // number.
            this.UpdateRoundId(this.CurrentRound + 1);

            // End game
            if (gameTimeEnded)
            {
                // Unlike LocalGameEnded, this branch does not clear HasGameStarted or set
                // FinishedEarly.
                this.SessionState = SessionState.InPostGame;
                SessionAnalytics.LogGameEnd(settings, this.SessionPrivacy, this.Players);
            }
            // Otherwise intialize next round
            else
            {
                // Reseeds the boards and picks new puzzle data for the coming round.
                this.UpdateRoundSettings();
            }

            // The winner is recorded before the event, so handlers reading LastWinner or
            // ActiveAvatar see this round's result.
            UpdateWinner(winner);

            // Now raise event to let the client know
            if (this.RoundChange != null)
            {
                RoundChange(this, new RoundChangeEventArgs(gameTimeEnded ? RoundChangeType.GameOver : RoundChangeType.RoundEnd, winner, taunt));
            }
        }

        /// <summary>
        /// Local: Player won typically through reaching max rows
        /// Multi: Game Timer expired
        /// </summary>
        /// <param name="winner">The winner.</param>
        public void LocalGameEnded(IPlayer winner)
        {
            // The guard makes repeat calls do nothing. A game already moved to post-game,
            // including by LocalRoundEnded, is not logged, counted or announced a second time.
            if (this.SessionState != SessionState.InPostGame)
            {
                this.SessionState = SessionState.InPostGame;
                SessionAnalytics.LogGameEnd(settings, this.SessionPrivacy, this.Players);

                this.UpdateRoundId(this.CurrentRound + 1);
                this.HasGameStarted = false;
                // Set only when there is no winner and at most one player is allowed. Example: a
                // one-player game ending with a null winner sets it; any multiplayer ending clears
                // it.
                this.FinishedEarly = winner == null && settings.MatchPlayerSettings.MaxPlayers == 1;

                UpdateWinner(winner);

                // Now raise event to let the client know
                if (this.RoundChange != null)
                {
                    this.RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameOver, winner, 0));
                }
            }
        }

        public void MoveSimulation(IPlayer playerToSwap1, bool moveRight)
        {
            // Only acts in the lobby. It finds the player by PlayerId, then steps around the slots
            // in the chosen direction, wrapping at either end, until it reaches a slot displayed
            // as None or returns to the start.
            if (this.SessionState == SessionState.InLobby)
            {
                IPlayer playerToSwap2 = null;
                int slot1 = 0;
                int slot2 = 0;

                bool player1Found = false;
                for (; slot1 < this.players.Count; slot1++)
                {
                    // Reads Profile on every entry, so each player in the list is expected to have
                    // a profile here.
                    if (players[slot1].Profile.PlayerId == playerToSwap1.Profile.PlayerId)
                    {
                        player1Found = true;
                        break;
                    }
                }

                if (player1Found)
                {
                    int positionOffset = moveRight ? 1 : -1;
                    slot2 = slot1;
                    while (true)
                    {
                        // Adding Count before the modulo keeps the index non-negative when moving
                        // left. Example: four slots, moving left from 0 gives (0 - 1 + 4) % 4 = 3,
                        // then 2, then 1, and stops on reaching 0 again.
                        slot2 = (slot2 + positionOffset + players.Count) % players.Count;
                        if (slot2 == slot1)
                        {
                            break;
                        }

                        if (players[slot2].PlayerTypeForDisplay == PlayerType.None)
                        {
                            playerToSwap2 = players[slot2];
                            break;
                        }
                    }
                }

                if (playerToSwap2 != null)
                {
                    // The list entries and the Slot values are swapped together, so index and Slot
                    // stay equal.
                    players[slot1] = playerToSwap2;
                    playerToSwap2.Slot = slot1;

                    players[slot2] = playerToSwap1;
                    playerToSwap1.Slot = slot2;

                    this.playerControllerHintWatcher.UpdateControllerHints();
                }

                // The swap action is enqueued even when no free slot was found, with playerToSwap2
                // left null.
                MatchAction matchAction = new MatchAction(MatchActionType.SwapSimulations, 0, null, null, playerToSwap1, playerToSwap2);
                this.EnqueueMatchAction(matchAction);
            }
        }

        public void OnActionStarted(IPlayer player)
        {
        }

        public void OnActionEnded(IPlayer player, int oldPosition, int newPosition, ActionType actionsHandled)
        {
        }

        public void OnPlayerCheckpoint(IPlayer player, bool isPatternVirtual, byte firstPatternSlot, byte secondPatternSlot)
        {
        }

        public void OnPlayerSpawning(IPlayer player, bool spawningStarted)
        {
        }

        public void PlayerOutOfSync(IPlayer player, uint tick, bool isLengthProblem, byte position, byte localValue, byte networkValue)
        {
        }

        public void ReturnToLobby()
        {
            // Returning is ignored when already in the lobby. Otherwise the game flags are cleared
            // and the humans are unreadied.
            if (this.SessionState != SessionState.InLobby)
            {
                this.SessionState = SessionState.InLobby;
                this.HasGameStarted = false;
                this.ShowStatsPostGame = false;

                // Only humans are unconfirmed. This keeps CanStart false, so Update does not
                // restart the game until the humans ready up again.
                UnreadyPlayers();
            }
        }

        public void RemoveNetworkPlayer(IPlayer player)
        {
        }

        public void StartGame()
        {
            // Reset stats
            foreach (IPlayer player in players)
            {
                // Both match and round stats are cleared for every slot before the first round.
                player.Stats.ResetMatchStats();
                player.Stats.ResetRoundStats();
            }

            this.SessionState = SessionState.InGame;
            this.FinishedEarly = false;

            // Round settings are prepared before the round id is set to 1. Both happen before the
            // event, so GameStart handlers see round 1 with its boards ready.
            this.UpdateRoundSettings();
            this.UpdateRoundId(1);

            // Update calls this method when CanStart holds. It can also be called directly.
            SessionAnalytics.LogGameStart(settings, this.SessionPrivacy, this.Players, this.IsLocalPlayerHost);

            if (this.RoundChange != null)
            {
                this.RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameStart, null, 0));
            }
        }

        /// <summary>
        /// Updates the session.
        /// </summary>
        /// <param name="elapsedTime">The elapsed time.</param>
        public void Update(float elapsedTime)
        {
            // Called once per frame. The tick and elapsed time advance even in the lobby.
            this.localTick++;

            settings.RoundSettings.ElapsedTime += elapsedTime;

            foreach (IPlayer player in this.players)
            {
                if (player.Profile != null)
                {
                    player.Profile.LastTick = this.localTick;
                }
            }

            // Starting automatically here means no explicit start call is needed: the first frame
            // on which every human or robot slot is ready begins the game.
            if (this.SessionState == SessionState.InLobby && CanStart)
            {
                StartGame();
            }
        }

        private void EnsureHost()
        {
            // Looks for a local player bound to hostController. If none exists, or hostController
            // is the null controller, the host moves to the last local player in slot order,
            // because the loop does not stop at the first match. With no local players at all,
            // host and hostController stay as they were.
            bool hostFound = false;
            for (int index = 0; index < this.Players.Count; index++)
            {
                IPlayer player = this.Players[index];

                if (player.PlayerType == PlayerType.Local && player.LocalController.Equals(hostController))
                {
                    // When a match is found, host itself is not reassigned to that player.
                    hostFound = true;
                    break;
                }
            }

            if (hostController.Equals(NullController.Instance) || !hostFound)
            {
                IPlayer tempHost = null;
                for (int index = 0; index < this.Players.Count; index++)
                {
                    if (this.Players[index].PlayerType == PlayerType.Local)
                    {
                        tempHost = this.Players[index];
                    }
                }

                // Finally found a local player
                if (tempHost != null)
                {
                    hostController = tempHost.LocalController;
                    host = tempHost;
                }
            }
        }

        private void GeneratePlayers()
        {
            // Works on a copy of the connected controllers, so the removals below leave the input
            // manager's list unchanged.
            List<IController> unusedControllers = new List<IController>(this.inputManager.ConnectedControllers);
            // Join mode decides whether spare controllers are bound to generated players, which
            // later lets AddLocalPlayer match them by controller.
            bool joinMode = this.settings.MatchPlayerSettings.JoinInProgressSupported(this.profileFactory.ProfileManager.PrimaryProfile);

            int maxPlayers = this.settings.MatchPlayerSettings.MaxPlayers;

            // The factory is reset before any player is created for this roster.
            this.playerFactory.Reset();

            PlayerType hostPlayerType;
            IController hostPlayerController = NullController.Instance;
            // Force player to be local as a remote player may join first
            if (this.hostController.Equals(NullController.Instance))
            {
                // Without a host controller, the host slot starts as a robot. It takes the first
                // connected controller only in join mode.
                hostPlayerType = PlayerType.RobotBeginner;

                if (unusedControllers.Count > 0)
                {
                    if (joinMode)
                    {
                        hostPlayerController = unusedControllers[0];
                        this.hostController = hostPlayerController;
                        unusedControllers.RemoveAt(0);
                    }
                }
            }
            else
            {
                hostPlayerType = PlayerType.Local;
                hostPlayerController = this.hostController;
                // A given host controller is taken out of the spare pool so no other slot is bound
                // to it.
                if (unusedControllers.Contains(this.hostController))
                {
                    unusedControllers.Remove(this.hostController);
                }
            }

            IPlayer hostPlayer = playerFactory.Create(null, hostPlayerType, hostPlayerController);

            // The host profile's avatars are shuffled, and each slot that draws one takes the
            // front item. The pool must hold at least one avatar per drawing slot, or indexing
            // element 0 throws ArgumentOutOfRangeException.
            List<int> unusedAvatars = new List<int>(hostPlayer.Profile.UnlockableSettings.AvailableAvatars);
            RandomHelper.SharedRandom.Shuffle(unusedAvatars);
            if (hostPlayer.IsHuman)
            {
                // The settings' modifiers are limited to those unlocked by a human host's profile.
                settings.DisableLockedModifiers(hostPlayer.Profile.UnlockableSettings.UnlockedModifiers);

                if (hostPlayer.CharacterIndex == 12)
                {
                    // Random character index
                }
                else if (unusedAvatars.Contains(hostPlayer.CharacterIndex))
                {
                    unusedAvatars.Remove(hostPlayer.CharacterIndex);
                }
                else if (!this.settings.MatchModeSettings.ModeType.IsStoryMode())
                {
                    hostPlayer.CharacterIndex = unusedAvatars[0];
                    unusedAvatars.RemoveAt(0);
                }
            }
            else
            {
                hostPlayer.CharacterIndex = unusedAvatars[0];
                unusedAvatars.RemoveAt(0);
            }

            Trace.Log(TraceLevel.Info, TraceComponent.Session, "Host is {0}/{1}/\"{2}\"", hostPlayer.PlayerType, hostPlayerController, hostPlayer.Name);

            // Make all players bots except the host, who is at slot 1
            if (settings.ExpoSettings.AlwaysAddBots)
            {
                // Where does the host fit in
                int hostSlot = 0;
                // Derives the host's slot from its controller id: Gamepad2, Gamepad3 and Gamepad4
                // map to slots 1, 2 and 3, and any other id maps to 0.
                switch (hostPlayer.LocalController.Id)
                {
                    // Controller1 is always slot 1
                    case ControllerId.Gamepad2:
                        hostSlot = 1;
                        break;
                    case ControllerId.Gamepad3:
                        hostSlot = 2;
                        break;
                    case ControllerId.Gamepad4:
                        hostSlot = 3;
                        break;
                }

                // Example: a Gamepad4 host with maxPlayers 2 gives slot 3, which is at or above 2,
                // so it falls back to slot 0.
                if (hostSlot >= maxPlayers)
                {
                    hostSlot = 0;
                }

                // Fills exactly maxPlayers slots in order. The host goes into its computed slot
                // and every other slot becomes a RobotBeginner.
                for (int index = 0; index < maxPlayers; index++)
                {
                    bool addHostPlayer = hostSlot == index;
                    if (addHostPlayer)
                    {
                        this.players.Add(hostPlayer);
                        host = hostPlayer;
                        hostPlayer.Slot = index;
                        hostPlayer.ProfileChanged += OnPlayerProfileChanged;
                    }
                    else
                    {
                        IController newPlayerController = NullController.Instance;
                        if (unusedControllers.Count > 0)
                        {
                            if (joinMode)
                            {
                                newPlayerController = unusedControllers[0];
                                unusedControllers.RemoveAt(0);
                            }
                        }

                        IPlayer player = playerFactory.Create(null, PlayerType.RobotBeginner, newPlayerController);
                        player.CharacterIndex = unusedAvatars[0];
                        player.Slot = index;
                        unusedAvatars.RemoveAt(0);

                        Trace.Log(TraceLevel.Info, TraceComponent.Session, "Player {0} is {1}/{2}/\"{3}\"", index + 1, player.PlayerType, newPlayerController, player.Name);

                        players.Add(player);
                        player.ProfileChanged += OnPlayerProfileChanged;
                    }
                }
            }
            else
            {
                // Without bots forced, the host always takes slot 0, and each further slot's type
                // comes from the match settings.
                players.Add(hostPlayer);
                host = hostPlayer;
                hostPlayer.ProfileChanged += OnPlayerProfileChanged;
                hostPlayer.Slot = 0;

                for (int index = 1; index < maxPlayers; index++)
                {
                    IController newPlayerController = NullController.Instance;
                    if (unusedControllers.Count > 0)
                    {
                        if (joinMode)
                        {
                            newPlayerController = unusedControllers[0];
                            unusedControllers.RemoveAt(0);
                        }
                    }

                    PlayerType autoPlayerType = this.settings.MatchPlayerSettings.GetPlayerTypeFor(index, host.Profile);
                    // Human types from the settings become open None slots, ready for
                    // AddLocalPlayer to fill.
                    if (autoPlayerType.IsHuman())
                    {
                        autoPlayerType = PlayerType.None;
                    }

                    IPlayer player = playerFactory.Create(null, autoPlayerType, newPlayerController);
                    player.CharacterIndex = unusedAvatars[0];
                    player.Slot = index;
                    unusedAvatars.RemoveAt(0);

                    Trace.Log(TraceLevel.Info, TraceComponent.Session, "Player {0} is {1}/{2}/\"{3}\"", index + 1, player.PlayerType, newPlayerController, player.Name);

                    players.Add(player);
                    player.ProfileChanged += OnPlayerProfileChanged;
                }
            }
            
            // Update controller tutorial hints
            this.playerControllerHintWatcher.UpdateControllerHints();
        }

        private void OnPlayerProfileChanged(object sender, EventArgs e)
        {
            // Only players in the roster are subscribed, so sender is expected to be an IPlayer.
            IPlayer changedPlayer = sender as IPlayer;
            if (changedPlayer.Profile != null)
            {
                // Records when the changed profile starts counting. Mid-game with no join lock it
                // is the current round; otherwise it is the next one. Example: round 3 in game
                // with WaitToJoin set gives 4.
                if (this.SessionState == SessionState.InGame && !playersLockedForRound)
                {
                    changedPlayer.Profile.FirstPlayedRoundId = CurrentRound;
                }
                else
                {
                    changedPlayer.Profile.FirstPlayedRoundId = CurrentRound + 1;
                }
            }

            // Host runs EnsureHost before the field is read. When the lobby could start and a
            // ready human host sees a slot change, the host is unconfirmed and a notification is
            // posted.
            if (this.SessionState == SessionState.InLobby && this.CanStart && this.Host.PlayerState == PlayerState.Ready && host.IsHuman)
            {
                host.Unconfirm();
                var playerReady = this.notificationFactory.CreatePlayerUnreadiedNotification(host);
                notificationManager.AddNotification(playerReady);
            }

            // Update controller tutorial hints
            this.playerControllerHintWatcher.UpdateControllerHints();
        }

        private void UnreadyPlayers()
        {
            foreach (IPlayer player in players)
            {
                // Robots keep their ready state.
                if (player.IsHuman)
                {
                    player.Unconfirm();
                }
            }
        }

        private void UpdateRoundId(int newRoundId)
        {
            // Every round change releases the join lock that LocalRoundStarted may have set.
            this.playersLockedForRound = false;
            this.CurrentRound = newRoundId;

            foreach (IPlayer player in players)
            {
                // A FirstPlayedRoundId of 0 is treated as unset and receives the new round. Ids
                // already set are kept.
                if (player.Profile != null && player.Profile.FirstPlayedRoundId == 0)
                {
                    player.Profile.FirstPlayedRoundId = newRoundId;
                }
            }
        }

        private void UpdateRoundSettings()
        {
            // Starts at 255 and lowers to the smallest handicap found. Example: handicaps 3 and 7
            // give 3.
            this.HandicapFloor = 255;

            foreach (IPlayer player in players)
            {
                if (player.Profile != null && player.PlayerType.IsHumanOrRobot())
                {
                    if (player.Profile.Handicap < this.HandicapFloor)
                    {
                        this.HandicapFloor = player.Profile.Handicap;
                    }
                }
            }

            if (settings.MatchModeSettings.MatchLimitSetting.UseSameBoards)
            {
                int newRandomSeed = RandomHelper.GetNewRandomSeed();
                // Indexes players up to MaxPlayers, so the roster must hold at least that many
                // entries, as GeneratePlayers builds it. With shared boards every slot receives
                // the same fresh seed; otherwise every slot is set to seed 0.
                for (int index = 0; index < this.MaxPlayers; index++)
                {
                    this.players[index].RandomHelperFactory.SetIncrementingSeed(newRandomSeed);
                }
            }
            else
            {
                for (int index = 0; index < this.MaxPlayers; index++)
                {
                    this.players[index].RandomHelperFactory.SetIncrementingSeed(0);
                }
            }

            // Puzzle data is regenerated only for multiplayer matches that load boards from the
            // puzzle factory.
            if (this.settings.MatchModeSettings.LoadBoardFromPuzzleFactory && this.settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer)
            {
                ConfigurationModifierSettings modifierSetting = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;

                modifierSetting.DisableLockedModifiers(this.host.Profile.UnlockableSettings.UnlockedModifiers);

                // Tug of war restarts the id list at floor 0 and seeds it with two ids, raising
                // difficulty after each. EnqueueMatchAction then extends and trims this list as
                // rows are added.
                if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
                {
                    settings.PuzzleSettings.PuzzleFormat = settings.MatchModeSettings.PuzzleFormat;
                    settings.PuzzleSettings.PuzzleId = 0;
                    settings.PuzzleSettings.AllPuzzleIds.Clear();
                    settings.PuzzleSettings.PuzzleFloor = 0;
                    settings.PuzzleSettings.ResetPuzzleDifficulty();

                    modifierSetting.UpdateToRandom(randomHelper);
                    settings.PuzzleSettings.AllPuzzleIds.Add(this.puzzleModeFactory.GetNextPuzzleID(this.randomHelper, this.settings.PuzzleSettings, modifierSetting));
                    settings.PuzzleSettings.IncrementPuzzleDifficulty();

                    modifierSetting.UpdateToRandom(randomHelper);
                    settings.PuzzleSettings.AllPuzzleIds.Add(this.puzzleModeFactory.GetNextPuzzleID(this.randomHelper, this.settings.PuzzleSettings, modifierSetting));
                    settings.PuzzleSettings.IncrementPuzzleDifficulty();
                }
                else
                {
                    // Other styles use one PuzzleId, picked after choosing either the daily
                    // modifier or a random one.
                    if (modifierSetting.IsDailyModifierEnabled)
                    {
                        modifierSetting.UpdateToDailyModifier();
                    }
                    else
                    {
                        modifierSetting.UpdateToRandom(randomHelper);
                    }

                    settings.PuzzleSettings.PuzzleFormat = settings.MatchModeSettings.PuzzleFormat;
                    settings.PuzzleSettings.PuzzleId = this.puzzleModeFactory.GetNextPuzzleID(this.randomHelper, this.settings.PuzzleSettings, modifierSetting);
                }

                Trace.Log(TraceLevel.Info, TraceComponent.Session, "UpdateRoundSettings -- new puzzleId {0} with config {1}", settings.PuzzleSettings.PuzzleId, modifierSetting.GetPacket());
            }
        }

        private void UpdateWinner(IPlayer winner)
        {
            this.LastWinner = winner;
            // A null winner clears ActiveAvatar.
            this.ActiveAvatar = winner == null ? null : new Nullable<AvatarType>(winner.AvatarType);
        }

        #endregion Methods
    }
}
