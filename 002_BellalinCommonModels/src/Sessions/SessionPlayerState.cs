using System;

using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Tracks one player's slot in a networked session, caching the last-sent values so each update
    /// can tell which profile fields changed and need sending to remote machines.
    /// </summary>
    public sealed class SessionPlayerState
    {
        readonly IPlayer player;
        INetworkProfile profile;

        // These variables are used to remember what state was before a simulation update, so the new state
        // of the profile can be compared and determined which updates need to be sent to the remote machine.
        int previousCharacterIndex;
        int previousDeathsInRound;
        int previousExperience;
        int previousLevel;
        int previousHandicap;
        int previousPosition;
        int previousRowsInRound;
        bool previousInMenu;
        bool previousIsReady;

        int roundId;

        byte[] gameState;
        bool gameStateToSend;

        byte[] playerHistory;

        CheckpointInfo pendingCheckpoint;

        public SessionPlayerState(IPlayer player, INetworkProfile profile,
                                  int roundId, int position)
        {
            this.player = player;
            this.roundId = roundId;

            // Fixed 140-byte buffer; it is allocated here but not read or written anywhere in this
            // class.
            playerHistory = new byte[140];

            // We will only get the initial values for the local player, since for a remote player, those
            // values will be sent over from the remote machine. We do not want to send them to the remote machine.
            if (profile != null && profile.IsLocal)
            {
                previousCharacterIndex = profile.CharacterIndex;
                previousDeathsInRound = player.Stats.Get(StatType.DeathsInRound);
                previousExperience = profile.Challenges.Progress.ExperienceImmediate;
                previousLevel = profile.Challenges.Progress.Level;
                previousHandicap = profile.Handicap;
                previousPosition = position;
                previousRowsInRound = player.Stats.Get(StatType.RowsInRound);
                previousInMenu = profile.InMenu;
                previousIsReady = profile.IsReady;

                this.profile = profile;

                // Clear out any existing history (just in case) for the local sim player
                profile.PlayerHistory.ClearHistory();

                // We need to set a dummy "empty" value at the start since it's used when reseting
                profile.PlayerHistory.RecordEmpty();
            }
        }

        #region Properties

        public byte[] GameStateToSend
        {
            // Reading the state clears the pending flag, so each serialized game state is reported
            // as pending only once; a second read still returns the bytes but UpdateGameState will
            // report false until it is serialized again.
            get
            {
                gameStateToSend = false;
                return gameState;
            }
        }

        public bool IsDelayedCheckpoint { get; set; }

        public bool IsDelayedSpawning { get; set; }

        public bool IsSpawning { get; set; }

        public INetworkProfile Profile { get { return profile; } }

        public int RoundId
        {
            get { return roundId; }
            set
            {
                if (roundId != value)
                {
                    if (profile != null)
                    {
                        profile.PlayerHistory.RoundId = value;
                    }
                    roundId = value;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true when profile state must be sent. profileToRemove is set only when the old
        /// profile was dropped; the caller owns removing it, and it has already been disposed here.
        /// </summary>
        public bool NeedToSendStateChanges(PuzzleSettings puzzleSettings, bool inLobby,
                                           out INetworkProfile profileToRemove,
                                           out bool playerTypeChanged, out bool playerRankChanged)
        {
            bool stateChanged = false;
            profileToRemove = null;

            playerTypeChanged = false;
            playerRankChanged = false;

            // First check if we have a change in the player type for this session
            bool hasProfile = (null != profile);

            // Network, Remote, empty and Closed slots never own a profile here; every other player type
            // must have one.
            bool hasNetworkProfile = player.PlayerType != PlayerType.Network &&
                                     player.PlayerType != PlayerType.Remote &&
                                     player.PlayerType != PlayerType.None &&
                                     player.PlayerType != PlayerType.Closed;

            // Rebuilds the profile when its presence no longer matches the player type, or when
            // the player now carries a different player id.
            if (hasProfile != hasNetworkProfile ||
                (hasProfile && profile.PlayerId != player.Profile.PlayerId))
            {
                if (profile != null)
                {
                    profile.Dispose();
                    profileToRemove = profile;
                    playerTypeChanged = true;

                    // Any queued game state belonged to the old profile, so it is dropped rather
                    // than sent under the new one.
                    gameStateToSend = false;
                    profile = null;

                    // NOTE: had to add this to allow join in progress here to work well
                    IsDelayedCheckpoint = false;
                    IsDelayedSpawning = false;
                    IsSpawning = false;
                }

                if (hasNetworkProfile)
                {
                    if (player.Profile != null && player.Profile.HasNetworkProfile && player.Profile is INetworkProfile)
                    {
                        // The old code assumes that players will never change their profile. Unfortunately
                        // we do that for sim players. I ack players have an actual network profile already
                        // but for sim players, we want to always create a new one to make sure we comply
                        // with the old code

                        profile = (INetworkProfile)player.Profile;

                        // Clear out any existing history
                        profile.PlayerHistory.ClearHistory();

                        // We need to set a dummy "empty" value at the start since it's used when reseting
                        profile.PlayerHistory.RecordEmpty();

                        // An existing network profile carries its own rank, so remote machines
                        // must be told it changed.
                        playerRankChanged = true;
                    }
                    else
                    {
                        // A profile created here starts with an empty name and takes the stats of
                        // the player.
                        profile = new NetworkProfile(player.Profile.PlayerId, String.Empty, player.Stats, player.Profile.EntitlementManager);

                        // This makes sure that all the settings get sent to other machines. The starting
                        // rank will always 'look' different than 1. The data is sent if both this and either
                        // profile state or challenges state are set.
                        profile.CharacterIndex = player.CharacterIndex;
                        profile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
                        profile.IsReady = player.PlayerState == PlayerState.Ready;
                    }

                    // Since the profile we just got might not have the correct impending data from we just got
                    // make it seem as if the data has changed already
                    previousCharacterIndex = player.CharacterIndex;
                    previousDeathsInRound = player.Stats.Get(StatType.DeathsInRound);
                    previousExperience = player.Profile.Challenges.Progress.ExperienceImmediate;
                    previousLevel = player.Profile.Challenges.Progress.Level;
                    previousHandicap = player.Profile.Handicap;
                    previousRowsInRound = player.Stats.Get(StatType.RowsInRound);

                    // The position is not valid until we are actually in the game, we need to make
                    // the first boardupdate have a dirty position. 
                    previousPosition = -1;

                    previousInMenu = (player.Profile is INetworkProfile) ? ((INetworkProfile)player.Profile).InMenu : false;
                    previousIsReady = profile.IsReady;
                    playerTypeChanged = true;
                }

                // Add a change to make sure the initial update is sent correctly
                stateChanged = true;
            }

            // Skipped when the slot has no profile, for example a closed or remote slot.
            if (null != profile)
            {
                // Check if we have a changed character for this player
                int newCharacterIndex = player.CharacterIndex;
                if (previousCharacterIndex != newCharacterIndex)
                {
                    profile.CharacterIndex = newCharacterIndex;
                    previousCharacterIndex = newCharacterIndex;

                    stateChanged = true;
                }

                // Experience, level, handicap, readiness and menu state are only compared while in
                // the lobby; in game only the character and history are tracked.
                if (inLobby)
                {
                    // Check if we have updated data for the current profile
                    if (player.Profile.HasNetworkProfile)
                    {
                        IProgress progress = player.Profile.Challenges.Progress;

                        int newXP = progress.ExperienceImmediate;
                        if (previousExperience != newXP)
                        {
                            previousExperience = newXP;
                            stateChanged = true;
                        }

                        int newLevel = progress.Level;
                        // A level change sets playerRankChanged but not stateChanged, so the
                        // caller must check both outputs.
                        if (previousLevel != newLevel)
                        {
                            previousLevel = newLevel;
                            playerRankChanged = true;
                        }
                    }

                    // Check if we have a changed handicap for this game session
                    int newHandicap = player.Profile.Handicap;
                    if (previousHandicap != newHandicap)
                    {
                        profile.Handicap = newHandicap;
                        previousHandicap = newHandicap;

                        stateChanged = true;
                    }

                    // Check if we have a changed ready state
                    bool newIsReady = player.PlayerState == PlayerState.Ready;
                    if (previousIsReady != newIsReady)
                    {
                        profile.IsReady = newIsReady;
                        previousIsReady = profile.IsReady;

                        stateChanged = true;
                    }

                    bool newInMenu = (player.Profile is INetworkProfile) ? ((INetworkProfile)player.Profile).InMenu : false;
                    if (previousInMenu != newInMenu)
                    {
                        previousInMenu = newInMenu;
                        // Leaving or entering the menu only forces a send when the player is also
                        // ready.
                        stateChanged |= newIsReady;
                    }
                }

                // History is recorded on every call that has a profile, whether or not anything
                // else changed.
                RecordPendingHistory(puzzleSettings);
            }

            return stateChanged;
        }

        /// <summary>
        /// Throws if the slot has no profile.
        /// </summary>
        public void UpdateCharacter()
        {
            // Sync-up the profile character index of the actual player just incase it got changed,
            // and now the sim has to match. 
            previousCharacterIndex = profile.CharacterIndex;
        }

        /// <summary>
        /// Updates the state of the profile to match the current simulation state. Returns true 
        /// if there are changes to the profile that we might need to send to a remote client as 
        /// a result of the update.
        /// </summary>
        public bool UpdateTick(uint localTick)
        {
            bool historyChanged = false;

            // Clearing the dirty flag here means a history change is reported to only one tick.
            if (profile != null && profile.PlayerHistory.IsDirty)
            {
                historyChanged = true;
                profile.LastTick = localTick;
                profile.PlayerHistory.IsDirty = false;
            }
            return historyChanged;
        }

        /// <summary>
        /// Updates the state of the game state to be sent to remote clients. Unlike most other
        /// profile state updates, this is not based on simulation time, but rather as a result
        /// of outside events that dictate when we want to display an out-game UX.
        /// </summary>
        public bool UpdateGameState(int gameStateToUpdate)
        {
            // Check if the game state for a profile got dirty.
            if (profile != null && ((profile.MultiplayerProfileState & MultiplayerProfileState.GameState) == MultiplayerProfileState.GameState) &&
                 gameStateToUpdate == profile.Slot)
            {
                // Serialize the game state if it got dirty
                player.SerializeOutGameState(ref gameState);
                gameStateToSend = (null != gameState);
            }

            return gameStateToSend;
        }

        /// <summary>
        /// Update the player settings that are part of the overall session, not individual player profiles.
        /// </summary>
        public bool UpdateSettings(ref bool closedSlot)
        {
            bool stateChanged = false;

            // Check if we have a change in the player type for this session
            bool newClosedSlot = (player.PlayerType == PlayerType.Closed);
            // closedSlot is the caller's last-sent value; it is updated in place so the change is
            // reported only once.
            if (newClosedSlot != closedSlot)
            {
                // We need to make up an update to let the remote machine know that we closed a slot 
                closedSlot = newClosedSlot;
                stateChanged = true;
            }

            return stateChanged;
        }

        /// <summary>
        /// Throws if the slot has no profile.
        /// </summary>
        public void UpdateIsReady()
        {
            // Check if we have a changed ready state
            // We need to update this more often than the rest of
            // the profile, as it is essential for the join in
            // progress transistion to work
            bool newIsReady = (player.PlayerState == PlayerState.Ready);
            if (previousIsReady != newIsReady)
            {
                profile.IsReady = newIsReady;
                previousIsReady = profile.IsReady;
            }
        }

        /// <summary>
        /// Works out which part of this player's history the given remote profile still needs.
        /// Returns an empty window when there is no profile or nothing new to send.
        /// </summary>
        public HistoryWindow GetHistoryWindowForProfile(INetworkProfile networkProfile, ref bool initialData)
        {
            if (profile != null)
            {
                IPlayerHistory history = profile.PlayerHistory;
                HistoryAck historyAck = networkProfile.HistoryAckManager.GetHistoryAck(profile.PlayerId);
                bool hasUpdate = false;
                uint startPosition = 0;

                if (historyAck == null)
                {
                    // There wasn't an existing history ack, we need to add one
                    networkProfile.HistoryAckManager.AddPlayer(profile.PlayerId);
                    hasUpdate = true;
                    historyAck = networkProfile.HistoryAckManager.GetHistoryAck(profile.PlayerId);
                    // A new ack starts from the last reset point, so the first window holds
                    // everything since that reset.
                    historyAck.HistoryPosition = history.LastResetPosition;
                    startPosition = historyAck.HistoryPosition;

                    // This is the first time we have sent updates. The history needs to
                    // make sure that this is flagged as an initial update
                    initialData = true;
                }
                else
                {
                    // Check the have we already seen the last byte
                    if (history.HistoryDataUsed == 0)
                    {
                        // We have no valid data, so no need to seen the history
                        hasUpdate = false;
                    }
                    else if (historyAck.HistoryPosition < history.HistoryDataUsed ||
                             history.HistoryData[historyAck.HistoryPosition] != historyAck.HistoryEntry)
                    {
                        hasUpdate = true;
                        // An ack still sitting at the reset point with entry 0 has received
                        // nothing since the reset, so the window counts as initial data.
                        initialData |= ((historyAck.HistoryPosition == history.LastResetPosition) &&
                                        (historyAck.HistoryEntry == 0));
                        startPosition = historyAck.HistoryPosition;

                        // Check to see if we are expecting the next character
                        // Ensure that we have not exceeded the history buffer size (we should never hit this, but just to be safe)
                        if (startPosition < history.HistoryDataUsed &&
                            history.HistoryData[startPosition] == historyAck.HistoryEntry)
                        {
                            // The acknowledged byte is still intact, so the window starts just
                            // after it instead of resending it.
                            startPosition++;

                            // We want to send an update if the HistoryAck isn't at the end, or if the HistoryAck
                            // is at the end but has not been processed yet.
                            hasUpdate = ((startPosition != history.HistoryDataUsed) || !historyAck.HistorySeen);
                        }
                    }
                    else
                    {
                        // We have already seen the last history entry
                        hasUpdate = false;
                    }
                }

                if (hasUpdate)
                {
                    // Length is used minus start, for example 12 used bytes from position 9 gives
                    // a 3-byte window.
                    return new HistoryWindow(profile.PlayerId, startPosition,
                                             history.HistoryDataUsed - startPosition, history.HistoryData);
                }

            }

            return new HistoryWindow();
        }

        #region History

        /// <summary>
        /// Records the position last set by SetPosition or a local action, together with the info
        /// from SetCheckpointInfo.
        /// </summary>
        public void SetCheckpoint()
        {
            profile.PlayerHistory.RecordCheckpoint(previousPosition, pendingCheckpoint);
        }

        public void SetCheckpointInfo(bool useCheckpointInfo, bool isPatternVirtual, byte firstPatternSlot, byte secondPatternSlot,
                                      int randomSeed)
        {
            pendingCheckpoint.CheckpointType = useCheckpointInfo ? CheckpointType.CheckpointInfo : CheckpointType.Checkpoint;
            pendingCheckpoint.IsPatternVirtual = isPatternVirtual;
            pendingCheckpoint.FirstPatternSlot = firstPatternSlot;
            pendingCheckpoint.SecondPatternSlot = secondPatternSlot;
            pendingCheckpoint.RandomSeed = randomSeed;
        }

        public void SetPosition(int newPosition)
        {
            if (profile != null)
            {
                previousPosition = newPosition;
            }
        }

        public void RecordPendingHistory(PuzzleSettings puzzleSettings)
        {
            // Player changed deaths in round
            int deathRound = player.Stats.Get(StatType.DeathsInRound);
            // Each change to the death count records one defeat; a reset back to zero records
            // nothing but still updates the cached count.
            if (previousDeathsInRound != deathRound)
            {
                if (deathRound != 0)
                {
                    int score = player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
                    profile.PlayerHistory.RecordDefeat(score);
                }

                previousDeathsInRound = deathRound;
            }

            // Player changed rows in round
            int rowsInRound = player.Stats.Get(StatType.RowsInRound);
            if (previousRowsInRound != rowsInRound)
            {
                if (rowsInRound != 0)
                {
                    // A count that falls back to a lower non-zero value gives zero new rows, so
                    // nothing is recorded.
                    int newRows = Math.Max(0, rowsInRound - previousRowsInRound);

                    // If there is no puzzle settings, this is a Tumblestone game mode and we need to record the rows the old
                    // way. Otherwise this is Blox and we need to record puzzles instead.
                    if (puzzleSettings == null)
                    {
                        // NOTE: If we ever add negative rows then these types will have to change
                        profile.PlayerHistory.RecordAddRows((uint)newRows);
                    }
                    else
                    {
                        for (int i = 0; i < newRows; i++)
                        {
                            // Segments are numbered from the old row count plus 2; for example,
                            // going from 3 to 5 rows records segments 5 and 6.
                            profile.PlayerHistory.RecordAddPuzzleSegment(i + previousRowsInRound + 2, puzzleSettings);
                        }
                    }
                }

                previousRowsInRound = rowsInRound;
            }
        }

        public void OnLocalPlayerActionTaken(int oldPosition, int newPosition, ActionType actionsHandled)
        {
            if (profile != null)
            {
                ActionType actionsToRecord = actionsHandled;

                if (!IsSpawning)
                {
                    // A mismatch is only traced; the new position is still taken as given.
                    if (previousPosition != oldPosition)
                    {
                        Trace.Log(TraceLevel.Info, TraceComponent.Network, "Position wasn't expected value: expected: {0} actual: {1}", previousPosition, oldPosition);
                        Trace.Log(TraceLevel.Error, TraceComponent.Network, "Position wasn't expected value");
                    }

                    previousPosition = newPosition;

                    if (actionsToRecord == ActionType.Fire ||
                        actionsToRecord == (ActionType.Fire | ActionType.FireAndMiss) ||
                        actionsToRecord == (ActionType.Fire | ActionType.FireAndWhiff))
                    {
                        // Position is stored as a single bit from bit 16 upward, for example
                        // position 2 sets 0x40000. A fire action keeps its fire flags and adds
                        // this bit.
                        actionsToRecord |= (ActionType)(long)(0x10000 << newPosition);
                    }
                    else if (oldPosition != newPosition)
                    {
                        // A pure move replaces the action with the position bit alone.
                        actionsToRecord = (ActionType)(long)(0x10000 << newPosition);
                    }
                    else if (actionsToRecord != ActionType.ResetPuzzle)
                    {
                        // We do not want to record anything that can't change the game, but we'll keep ResetPuzzle
                        // because of ResetPromoted.
                        actionsToRecord = ActionType.None;
                    }
                }
                else
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Network, "Action wasn't expected while spawning: action: {0}", actionsToRecord);
                    Trace.Log(TraceLevel.Error, TraceComponent.Network, "Action wasn't expected while spawning");

                    actionsToRecord = ActionType.None;
                }

                if (actionsToRecord != ActionType.None)
                {
                    profile.PlayerHistory.RecordAction(actionsToRecord);
                }
            }
        }

        #endregion

        #endregion
    }
}
