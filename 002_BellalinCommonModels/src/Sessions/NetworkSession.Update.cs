/*
 * Drives one frame of a peer-to-peer network session: Update accumulates time, polls local
 * players' input and settings, and propagates mute changes. Then, on a network or voice tick, it
 * builds one outgoing message for each remote machine, chosen by priority. State traffic
 * (introductions, slots, settings, lobby or game state) is versioned by local tick counters and
 * resent while the remote's acknowledged state tick is behind. In-game traffic carries history
 * acks, input windows, row requests and stat seeds. Several reusable list fields are cleared and
 * refilled for each remote profile, so their contents only hold for one loop iteration, and a
 * guest who finishes signing in either goes through AddLocalPlayerProfile or is queued in
 * pendingLocalPlayers with a join request.
 */
namespace Bellalin.Common.Models.Sessions
{
    using System.Collections.Generic;

    using Common.Models.Challenges;
    using Common.Models.Entitlements;
    using Common.Models.Input;
    using Common.Models.Matches;
    using Common.Models.Matches.Targeters;
    using Common.Models.Network;
    using Common.Models.Network.Messages;
    using Common.Models.Network.Voice;
    using Common.Models.Players;
    using Common.Models.Players.History;
    using Common.Models.Players.Profiles;
    using Common.Models.Replays;
    using Common.Models.Settings;
    using Common.Models.Stats;
    using Common.Models.Utilities;
    using Common.Models.Tracing;
    
    public partial class NetworkSession :
        ISession, System.IDisposable
    {
        /// <summary>
        /// Called once per frame with that frame's elapsed time. Every timer below compares
        /// differences of the accumulated this.elapsedTime, so passing zero adds no time, though a
        /// tick that is already overdue still fires and the local tick still advances.
        /// </summary>
        public void Update(float elapsedTime)
        {
            // With no valid session id nothing is updated at all: time is not accumulated, the
            // local tick does not advance and UpdateVoiceState does not run. The flag only decides
            // whether the mismatch is logged.
            if (!this.SessionId.IsValid())
            {
                if (this.hasSessionConnectedMessage)
                {
                    Trace.Log(
                        TraceLevel.Info,
                        TraceComponent.Network,
                        "Our session was connected, but we don't think we are valid {0}",
                        (ulong)this.SessionId);
                }

                return;
            }

            bool sessionConnected = this.IsSessionConnected;
            // Stays zero unless voice was captured this frame; a zero value later suppresses both
            // the voice-only message and local loopback playback.
            uint bytesWritten = 0;
            float voiceElapsedTime;

            // Advances on every frame with a valid session id. It is passed to each local player
            // state's UpdateTick, and dirtyTick copies it when input changed.
            this.localTick += 1;
            
            // Round time advances even while the session is not connected.
            this.Settings.RoundSettings.ElapsedTime += elapsedTime;
            
            this.elapsedTime += elapsedTime;

            // E.g. with VoiceTickTime 0.1, lastVoiceTime 2.0 and this.elapsedTime 2.12, the
            // difference 0.12 makes the voice tick due.
            voiceElapsedTime = this.elapsedTime - this.lastVoiceTime;

            bool needsVoiceUpdate = voiceElapsedTime >= VoiceTickTime;

            // The timer restarts at the current time rather than advancing by VoiceTickTime, so in
            // the example lastVoiceTime becomes 2.12 and the 0.02 overshoot is dropped instead of
            // carried to the next tick.
            if (needsVoiceUpdate)
            {
                this.lastVoiceTime = this.elapsedTime;
            }
            
            // update local players input
            bool slotsUpdated = false;
            
            // Input, profile, slot and mute processing only happens while connected. When
            // disconnected, slotsUpdated stays false and no message queue dirty flags are
            // consumed.
            if (sessionConnected)
            {
                int index = 0;
                
                foreach (SessionPlayerState playerState in this.localPlayerStates)
                {
                    // A true result marks new local input: dirtyTick records this frame for the
                    // next input window, and the flag forces a network send this frame regardless
                    // of the network timer.
                    if (playerState.UpdateTick(this.localTick))
                    {
                        this.dirtyTick = this.localTick;

                        this.newInputSinceLastNetworkMessage = true;
                    }

                    this.UpdateLocalProfile(playerState, false);

                    // The index walks closedSlots in the same order as localPlayerStates. The
                    // ternary keeps slotsUpdated true once any state reports a change, so one
                    // changed slot among several still triggers the max-player update below.
                    slotsUpdated = playerState.UpdateSettings(ref this.closedSlots[index]) ? true : slotsUpdated;

                    index++;
                }

                if (slotsUpdated)
                {
                    this.UpdateNetworkMaxPlayersFromLocal(true, true);
                }

                // Levels are checked on every connected frame; only the host broadcasts the
                // resulting rank list.
                this.UpdateRanks();

                foreach (INetworkProfile networkProfile in this.profiles)
                {
                    // A dirty message queue forces a network update this frame so its contents go
                    // out on the next message. The dirty flag is cleared here, not when the
                    // message is actually sent.
                    if (networkProfile.MessageQueue.IsDirty)
                    {
                        this.newInputSinceLastNetworkMessage = true;
                        networkProfile.MessageQueue.IsDirty = false;
                    }

                    // Because == and != share precedence and bind left to right, this compares
                    // muted-ness on both sides. Only a change into or out of Muted is propagated;
                    // a change between two non-muted states leaves NetworkVoiceState as it was.
                    if (networkProfile.VoiceState == VoiceState.Muted != 
                        (networkProfile.NetworkVoiceState == VoiceState.Muted))
                    {
                        networkProfile.NetworkVoiceState = networkProfile.VoiceState;

                        // The synced voice state is recorded for every profile, but only
                        // Network-type player ids get a mute service message.
                        if (networkProfile.PlayerId.PlayerType == PlayerType.Network)
                        {
                            NetworkMessage message = this.networkMessageFactory.CreateChatMutePlayer(
                                networkProfile.PlayerId, 
                                networkProfile.VoiceState == VoiceState.Muted);
                            Trace.Log(
                                TraceLevel.Info, 
                                TraceComponent.Network, 
                                "Sending chat mute changed message. Type: {0}. Sender: {1}. Time Received: {2}. "
                                + "Is Muted: {3}", 
                                message.MessageType, 
                                message.Sender, 
                                message.LocalTimeReceived, 
                                networkProfile.VoiceState == VoiceState.Muted);

                            this.networkTransport.SendServiceMessage(message);
                        }
                    }
                }
            }

            // Because this is an else-if, a frame that broadcasts game start neither queries the
            // settings watcher nor bumps the state ticks for changed slots.
            if (this.SessionState == SessionState.InLobby &&
                this.IsLocalPlayerHost &&
                this.AllPlayersReady)
            {
                this.BroadcastGameStart();
            }
            else if (this.settingsWatcher.NeedToSendSettingsChanges() || 
                     slotsUpdated)
            {
                // Only the host versions settings and slot changes; a non-host that sees changes
                // does nothing here.
                if (this.IsLocalPlayerHost)
                {
                    // One increment versions both the state-only and settings ticks. Every remote
                    // whose StateAckTick is below the new value then has introductions rechecked
                    // and gets a fresh settings message; e.g. localStateTick 7 becomes 8, and a
                    // remote that acked 7 now qualifies.
                    this.localStateTick += 1;
                    this.localStateOnlyTick = this.localStateTick;
                    this.localSettingsTick = this.localStateTick;

                    this.newInputSinceLastNetworkMessage = true;

                    if (slotsUpdated)
                    {
                        this.playerControllerHintWatcher.UpdateControllerHints();
                    }

                    // The simulation targeter and network session settings are rebuilt only when
                    // the mode type changed, not on other setting changes.
                    if (this.settingsWatcher.ModeTypeChanged)
                    {
                        Trace.Log(
                            TraceLevel.Info, 
                            TraceComponent.Network, 
                            "Lobby {0} SettingsChange -- ModeType=\"{1}\"", 
                            (ulong)this.SessionId,
                            this.Settings.MatchModeSettings.ModeType.ToString());

                        this.networkSimulationTargeter.SimulationTargeter =
                            SimulationTargeterFactory.GetSimulationTargeter(this.Settings);
                        this.UpdateNetworkSessionSettingsFromLocal();
                    }
                }
            }

            {
                float networkElapsedTime;
                bool needNetworkUpdate;

                networkElapsedTime = this.elapsedTime - this.lastNetworkTime;

                needNetworkUpdate = networkElapsedTime >= NetworkTickTime;
                // New input or a dirty message queue always forces a send. Otherwise an elapsed
                // network interval only counts on a frame that is also a voice tick. E.g. with no
                // new input, a due network interval but no voice tick gives no send and leaves
                // lastNetworkTime unchanged, so the next voice tick sends.
                if (this.newInputSinceLastNetworkMessage)
                {
                    needNetworkUpdate = true;
                }
                else if (needNetworkUpdate && !needsVoiceUpdate)
                {
                    needNetworkUpdate = false;
                }

                // Defaults meaning no game-state snapshot this frame. gameStateToSend stays null
                // unless a local state supplies one below, and while it is null it does not by
                // itself justify an input window.
                int gameStatePlayer = -1;
                byte[] gameStateToSend = null;
                PlayerId gameStatePlayerId = PlayerId.Empty;

                if (needNetworkUpdate)
                {
                    this.newInputSinceLastNetworkMessage = false;
                    // The network timer restarts on every send, including sends forced by new
                    // input, which pushes back the next timed send.
                    this.lastNetworkTime = this.elapsedTime;

                    // Game-state snapshots are only considered on network updates during an
                    // in-game round that has actually started, and at most once per GameStateTime.
                    if (this.SessionState == SessionState.InGame &&
                        this.roundActuallyStarted)
                    {
                        float gameStateElapsedTime = this.elapsedTime - this.lastGameStateTime;
                        if (gameStateElapsedTime >= GameStateTime)
                        {
                            this.lastGameStateTime = this.elapsedTime;
                            // The turn is read before advancing, so turns cycle through local
                            // state indices; e.g. with 3 local states the values used are 0, 1, 2,
                            // 0. The first state whose UpdateGameState accepts the index supplies
                            // the snapshot, and the loop stops.
                            gameStatePlayer = this.lastGameStatePlayer;
                            this.lastGameStatePlayer = (this.lastGameStatePlayer + 1) % this.localPlayerStates.Count;

                            foreach (SessionPlayerState playerState in this.localPlayerStates)
                            {
                                if (playerState.UpdateGameState(gameStatePlayer))
                                {
                                    gameStateToSend = playerState.GameStateToSend;
                                    gameStatePlayerId = playerState.Profile.PlayerId;
                                    break;
                                }
                            }
                        }
                    }
                }

                // A voice tick enters the per-profile loop even without a network update, so
                // captured audio can go out, possibly as a voice-only message.
                if (needNetworkUpdate || 
                    needsVoiceUpdate)
                {
                    if (needsVoiceUpdate)
                    {
                        if (sessionConnected)
                        {
                            // Voice is captured once per tick into the shared compressedVoiceData
                            // buffer. The same data and byte count are attached to whichever
                            // message each remote machine gets below.
                            bytesWritten = this.microphone.GetLocalVoiceData(this.compressedVoiceData);
                        }
                    }

                    foreach (INetworkProfile networkProfile in this.profiles)
                    {
                        // Exactly one message goes to each remote machine. Local profiles,
                        // non-network players and profiles whose machine parent is another id are
                        // skipped, so only a machine's own parent profile is addressed.
                        if (networkProfile.IsLocal ||
                            networkProfile.PlayerId.PlayerType != PlayerType.Network ||
                            networkProfile.PlayerId != networkProfile.MachineParentId)
                        {
                            // it's local or an offline player
                            continue;
                        }

                        // These list fields are reused to avoid allocation. They are cleared at
                        // the start of each remote profile, so they hold only that profile's data
                        // and are overwritten on the next iteration.
                        this.reusableHistoryAcks.Clear();
                        List<HistoryAck> historyAcks = this.reusableHistoryAcks;
                        this.reusableHistoryWindows.Clear();
                        List<HistoryWindow> historyWindows = this.reusableHistoryWindows;

                        // Stays null unless stats are requested below; only then does the input
                        // window carry stat values and seeds.
                        int[] nextStatsSeed = null;

                        this.reusableStateMessages.Clear();
                        List<NetworkMessage> stateMessages = this.reusableStateMessages;
                        this.reusableRowRequests.Clear();
                        List<RowRequest> rowRequests = this.reusableRowRequests;
                        bool sendSimpleStateWindow = false;
                        // Captured before any message is built, so queued messages for this remote
                        // still go out through the plain state window when nothing else is
                        // pending.
                        bool SendQueuedMessages = !networkProfile.MessageQueue.IsEmpty;

                        // Process state Acks first.
                        {
                            // Either branch sends a plain state window: one when an explicit
                            // ack-of-ack is requested, the other when StateAckAck still trails
                            // StateHistoryTick.
                            if (networkProfile.HistoryAckManager.IsStateAckAckNeeded)
                            {
                                networkProfile.HistoryAckManager.IsStateAckAckNeeded = false;
                                sendSimpleStateWindow = true;
                                Trace.Log(
                                    TraceLevel.Verbose, 
                                    TraceComponent.Network,
                                    "Sending AckAck for {0} {1}",
                                    networkProfile.HistoryAckManager.StateAckAck,
                                    networkProfile.HistoryAckManager.StateHistoryTick);
                            }
                            else if (networkProfile.HistoryAckManager.StateAckAck <
                                     networkProfile.HistoryAckManager.StateHistoryTick)
                            {
                                networkProfile.HistoryAckManager.IsStateAckAckNeeded = false;
                                sendSimpleStateWindow = true;
                                Trace.Log(
                                    TraceLevel.Verbose, 
                                    TraceComponent.Network,
                                    "Sending Ack for {0} {1}",
                                    networkProfile.HistoryAckManager.StateAckAck,
                                    networkProfile.HistoryAckManager.StateHistoryTick);
                            }

                            // Construct introductions and state for this player if they are out of date.
                            if (networkProfile.HistoryAckManager.StateAckTick <
                                this.localStateOnlyTick)
                            {
                                // Check for not-yet-introduced local profiles in the session.
                                foreach (INetworkProfile localProfile in this.profiles)
                                {
                                    // Only local profiles from the shared profile list are
                                    // introduced here. Each is resent until the remote's
                                    // StateAckTick reaches its IntroductionTick.
                                    if (!localProfile.IsLocal)
                                    {
                                        continue;
                                    }

                                    if (networkProfile.HistoryAckManager.StateAckTick <
                                        localProfile.IntroductionTick)
                                    {
                                        Trace.Log(
                                            TraceLevel.Verbose, 
                                            TraceComponent.Network,
                                            "Sending Introduction R for {0} v{1} char={2} slot={3} xp={4} ready={5}",
                                            localProfile.PlayerId.ToString(),
                                            localProfile.IntroductionTick,
                                            localProfile.CharacterIndex,
                                            (0 == ((int)localProfile.MultiplayerProfileState & (int)MultiplayerProfileState.CanJoinSession)) 
                                                ? "<none>" 
                                                : localProfile.Slot.ToString(),
                                            localProfile.Challenges.Progress.ExperienceImmediate,
                                            localProfile.IsReady);

                                        // Add it to the list of current state messages.
                                        stateMessages.Add(this.CreateIntroductionForProfile(localProfile));
                                    }
                                }

                                // Check for not-yet-introduced profiles of the local player states.
                                foreach (SessionPlayerState playerState in this.localPlayerStates)
                                {
                                    if (playerState.Profile == null)
                                    {
                                        continue;
                                    }

                                    // Only local player states whose profile id has a parent are
                                    // introduced in this loop.
                                    if (playerState.Profile.PlayerId.HasParent)
                                    {
                                        if (networkProfile.HistoryAckManager.StateAckTick < 
                                            playerState.Profile.IntroductionTick)
                                        {
                                            Trace.Log(
                                                TraceLevel.Verbose, 
                                                TraceComponent.Network,
                                                "Sending Introduction L for {0} v{1} char={2} slot={3} xp={4} ready={5}",
                                                playerState.Profile.PlayerId.ToString(),
                                                playerState.Profile.IntroductionTick,
                                                playerState.Profile.CharacterIndex,
                                                (0 == ((int)playerState.Profile.MultiplayerProfileState & (int)MultiplayerProfileState.CanJoinSession)) 
                                                    ? "<none>" 
                                                    : playerState.Profile.Slot.ToString(),
                                                playerState.Profile.Challenges.Progress.ExperienceImmediate,
                                                playerState.Profile.IsReady);

                                            // Add it to the list of current state messages.
                                            stateMessages.Add(
                                                this.CreateIntroductionForProfile(playerState.Profile));
                                        }
                                    }
                                }

                                // Check for not-yet-introduced pending profiles.
                                foreach (Tuple<IController, IPlayerProfile, INetworkProfile> tuple in this.pendingLocalPlayers)
                                {
                                    INetworkProfile localProfile = tuple.Three;

                                    // Pending players are introduced while their IntroductionTick
                                    // is newer than what the remote acknowledged. They are skipped
                                    // once they appear in this.profiles, whose local entries the
                                    // first loop already covers.
                                    if (networkProfile.HistoryAckManager.StateAckTick >= localProfile.IntroductionTick)
                                    {
                                        continue;
                                    }

                                    if (this.profiles.Contains(localProfile))
                                    {
                                        continue;
                                    }

                                    Trace.Log(
                                        TraceLevel.Verbose, 
                                        TraceComponent.Network,
                                        "Sending Introduction P for {0} v{1} char={2} slot={3} xp={4} ready={5}",
                                        localProfile.PlayerId.ToString(),
                                        localProfile.IntroductionTick,
                                        localProfile.CharacterIndex,
                                        (0 == ((int)localProfile.MultiplayerProfileState & (int)MultiplayerProfileState.CanJoinSession)) 
                                            ? "<none>" 
                                            : localProfile.Slot.ToString(),
                                        localProfile.Challenges.Progress.ExperienceImmediate,
                                        localProfile.IsReady);

                                    // Add it to the list of current state messages.
                                    stateMessages.Add(
                                        this.CreateIntroductionForProfile(localProfile));
                                }

                                // Slots, settings and round state are sent only by the host. Each
                                // is versioned by its own tick and resent until the remote
                                // acknowledges it.
                                if (this.IsLocalPlayerHost)
                                {
                                    if (networkProfile.HistoryAckManager.StateAckTick < this.localSlotTick)
                                    {
                                        // Remotes without the CanJoinSession flag get no slot list
                                        // even though their ack is behind; only a log line records
                                        // the skip.
                                        if (0 !=
                                            ((int)networkProfile.MultiplayerProfileState & (int)MultiplayerProfileState.CanJoinSession))
                                        {
                                            Trace.Log(
                                                TraceLevel.Verbose, 
                                                TraceComponent.Network,
                                                "Sending Slots v{0}",
                                                this.localSlotTick);
                                            // Three parallel arrays indexed by slot. An empty slot
                                            // sends PlayerId.Empty and round id 0 but still sends
                                            // its character index.
                                            PlayerId[] playerIds = new PlayerId[this.players.Count];
                                            int[] characterIndices = new int[this.players.Count];
                                            int[] joinedRoundIds = new int[this.players.Count];
                                            for (int j = 0; j < playerIds.Length; j++)
                                            {
                                                characterIndices[j] = this.players[j].CharacterIndex;
                                                if (this.players[j].Profile != null)
                                                {
                                                    playerIds[j] = this.players[j].Profile.PlayerId;
                                                    joinedRoundIds[j] =
                                                        this.players[j].Profile.FirstPlayedRoundId;
                                                }
                                                else
                                                {
                                                    playerIds[j] = PlayerId.Empty;
                                                    joinedRoundIds[j] = 0;
                                                }
                                            }

                                            stateMessages.Add(
                                                this.networkMessageFactory.CreateSlotChange(
                                                    this.LocalProfile.PlayerId,
                                                    playerIds,
                                                    characterIndices,
                                                    joinedRoundIds));
                                        }
                                        else
                                        {
                                            Trace.Log(
                                                TraceLevel.Verbose, 
                                                TraceComponent.Network,
                                                "Skipping Slots v{0} for profile {1} due to profile state {2}",
                                                this.localSlotTick,
                                                networkProfile.PlayerId,
                                                (int)networkProfile.MultiplayerProfileState);
                                        }
                                    }

                                    if (networkProfile.HistoryAckManager.StateAckTick < this.localSettingsTick)
                                    {
                                        Trace.Log(
                                            TraceLevel.Verbose, 
                                            TraceComponent.Network,
                                            "Sending Settings for {0} v{1}",
                                            this.Settings.MatchModeSettings.ModeType.ToString(),
                                            this.localSettingsTick);
                                        // One flag per slot, true when that slot's player type is
                                        // Closed.
                                        bool[] closedPlayerFlags = new bool[this.players.Count];
                                        for (int j = 0; j < closedPlayerFlags.Length; j++)
                                        {
                                            closedPlayerFlags[j] = this.players[j].PlayerType == Common.Models.Players.PlayerType.Closed;
                                        }

                                        stateMessages.Add(
                                            this.networkMessageFactory.CreateSettingsChange(
                                                this.LocalProfile.PlayerId,
                                                closedPlayerFlags,
                                                this.Settings.MatchModeSettings.ModeType,
                                                this.Settings.MatchModeSettings.MatchLimitSetting));
                                    }

                                    if (networkProfile.HistoryAckManager.StateAckTick < this.localRoundTick)
                                    {
                                        // In the lobby a lobby-state message is sent, otherwise
                                        // the full game state. The lobby flag is true only when
                                        // the remote's FirstPlayedRoundId is non-zero and differs
                                        // from CurrentRound; e.g. 0 gives false, 5 with current
                                        // round 5 gives false, and 5 with current round 6 gives
                                        // true.
                                        if (this.InLobby)
                                        {
                                            Trace.Log(
                                                TraceLevel.Verbose, 
                                                TraceComponent.Network,
                                                "Sending Lobby for {0}:{1} v{2}",
                                                this.Settings.MatchModeSettings.ModeType.ToString(),
                                                this.roundId,
                                                this.localRoundTick);

                                            stateMessages.Add(
                                                    this.CreateLobbyStateMessage(
                                                        networkProfile.FirstPlayedRoundId != 0 &&
                                                        !(networkProfile.FirstPlayedRoundId == this.CurrentRound)));
                                        }
                                        else
                                        {
                                            Trace.Log(
                                                TraceLevel.Verbose, 
                                                TraceComponent.Network,
                                                "Sending GameState for {0}:{1} v{2}",
                                                this.Settings.MatchModeSettings.ModeType.ToString(),
                                                this.roundId,
                                                this.localRoundTick);

                                            stateMessages.Add(
                                                    this.CreateGameStateMessage());
                                        }
                                    }
                                }
                            }
                        }

                        // Input traffic is built only when no state messages are pending for this
                        // remote, the remote can join and the session is in game. State updates
                        // therefore take priority over input for that frame.
                        if (stateMessages.Count == 0 &&
                            0 != ((int)networkProfile.MultiplayerProfileState & (int)MultiplayerProfileState.CanJoinSession) &&
                            this.SessionState == SessionState.InGame)
                        {
                            // Send inputs.
                            if (networkProfile.HistoryAckManager.AckAck < networkProfile.HistoryAckManager.HistoryTick)
                            {
                                foreach (INetworkProfile connectedProfile in this.profiles)
                                {
                                    // The profiles covered by this remote machine are the remote
                                    // itself, its children and any profile whose machine parent is
                                    // the remote. Profiles belonging to other machines are
                                    // skipped.
                                    if (networkProfile.PlayerId != connectedProfile.PlayerId &&
                                        !connectedProfile.PlayerId.IsChildOf(networkProfile.PlayerId) &&
                                        networkProfile.PlayerId != connectedProfile.MachineParentId)
                                    {
                                        // skip history for remote profile that we can't do anything about it
                                        continue;
                                    }

                                    HistoryAck ack = new HistoryAck(connectedProfile.PlayerId);
                                    IPlayerHistory playerHistory = connectedProfile.PlayerHistory;
                                    // The ack points at the last used history entry; e.g.
                                    // HistoryDataUsed 4 gives position 3. An empty history gives
                                    // position 0, which still reads entry 0.
                                    ack.HistoryPosition = playerHistory.HistoryDataUsed > 0
                                        ? playerHistory.HistoryDataUsed - 1
                                        : 0;
                                    ack.HistoryEntry = playerHistory.HistoryData[ack.HistoryPosition];

                                    historyAcks.Add(ack);
                                }
                            }

                            // Only the host sends row requests, one for each covered profile whose
                            // RowsToAdd is non-zero.
                            if (this.IsLocalPlayerHost)
                            {
                                foreach (INetworkProfile connectedProfile in this.profiles)
                                {
                                    if (networkProfile.PlayerId != connectedProfile.PlayerId &&
                                        !connectedProfile.PlayerId.IsChildOf(networkProfile.PlayerId) &&
                                        networkProfile.PlayerId != connectedProfile.MachineParentId)
                                    {
                                        // skip history for remote profile that we can't do anything about it
                                        continue;
                                    }

                                    if (connectedProfile.HistoryAckManager.RowsToAdd != 0)
                                    {
                                        RowRequest rowRequest = new RowRequest(connectedProfile.PlayerId);
                                        rowRequest.RowsToAdd = connectedProfile.HistoryAckManager.RowsToAdd;

                                        rowRequests.Add(rowRequest);
                                    }
                                }
                            }

                            // Set by reference by any local state's GetHistoryWindowForProfile. A
                            // window whose HistoryData is null is not added.
                            bool needStats = false;
                            foreach (SessionPlayerState playerState in this.localPlayerStates)
                            {
                                HistoryWindow history = playerState.GetHistoryWindowForProfile(networkProfile,
                                                                                  ref needStats);
                                if (history.HistoryData != null)
                                {
                                    historyWindows.Add(history);
                                }
                            }

                            if (needStats)
                            {
                                // Stats go out only when a window asked for them and the remote's
                                // ack manager also needs them.
                                if (networkProfile.HistoryAckManager.NeedsStats)
                                {
                                    // The array holds SynchronizedStats.Length values plus one
                                    // seed per window. Each local state with a profile writes its
                                    // synchronized stats in order, then the incrementing seed from
                                    // the player at the same index in this.players; e.g. 3 stats
                                    // and 2 windows give 8 ints laid out as s0, s1, s2, seed for
                                    // each player.
                                    nextStatsSeed =
                                        new int[(SynchronizedStats.Length + 1) * historyWindows.Count];
                                    int indexForStats = 0;
                                    for (int statIndex = 0;
                                        statIndex < this.localPlayerStates.Count;
                                        statIndex += 1)
                                    {
                                        IPlayerProfile player = this.localPlayerStates[statIndex].Profile;
                                        if (player != null)
                                        {
                                            IStatTracker tracker = player.Stats;

                                            for (int synchronizedStat = 0;
                                                synchronizedStat < SynchronizedStats.Length;
                                                synchronizedStat += 1)
                                            {
                                                nextStatsSeed[indexForStats++] =
                                                    tracker.Get(SynchronizedStats[synchronizedStat]);
                                            }

                                            IPlayer playerObject = this.players[statIndex];

                                            nextStatsSeed[indexForStats++] =
                                                playerObject.RandomHelperFactory.GetIncrementingSeed(false);
                                        }
                                    }
                                }
                            }
                        }

                        // Now send a message. We need to send state or an input window.
                        if (networkProfile.LocalStateHistoryTick < this.localStateOnlyTick)
                        {
                            networkProfile.LocalStateHistoryTick = this.localStateOnlyTick;
                        }

                        // One message goes to each remote per pass, chosen by priority: a state
                        // window with state messages, else an input window, else a plain state
                        // window for acks or queued messages, else a voice-only message. Queue and
                        // voice data ride on each of these except the voice-only one, which
                        // carries only voice.
                        if (stateMessages.Count != 0)
                        {
                            // We need to send a state window.
                            NetworkMessage message = this.networkMessageFactory.CreateStateWindow(
                                this.LocalProfile.PlayerId,
                                networkProfile.HistoryAckManager.StateAckTick,
                                networkProfile.HistoryAckManager.StateHistoryTick,
                                networkProfile.LocalStateHistoryTick,
                                this.roundId,
                                stateMessages,
                                networkProfile.MessageQueue,
                                bytesWritten,
                                this.compressedVoiceData);
                            Trace.Log(
                                TraceLevel.Verbose, 
                                TraceComponent.Network,
                                "Sending state window message for pending state messages. Type: {0}. Sender: {1}. Time Received: {2}", 
                                message.MessageType, 
                                message.Sender, 
                                message.LocalTimeReceived);
                            this.networkTransport.SendDirectMessage(message, networkProfile.PlayerId);
                        }
                        else if (historyAcks.Count > 0 ||
                            historyWindows.Count > 0 ||
                            rowRequests.Count > 0 ||
                            networkProfile.HistoryAckManager.IsAckAckNeeded ||
                            gameStateToSend != null)
                        {
                            // Send an ordinary input window message.
                            networkProfile.HistoryAckManager.IsAckAckNeeded = false;

                            NetworkMessage message =
                                this.networkMessageFactory.CreateInputWindow(this.LocalProfile.PlayerId, this.LocalProfile.PlayerId,
                                                              this.roundId,
                                                              networkProfile.HistoryAckManager.AckTick,
                                                              networkProfile.HistoryAckManager.HistoryTick,
                                                              this.dirtyTick,
                                                              historyAcks.ToArray(),
                                                              historyWindows.ToArray(),
                                                              rowRequests.ToArray(),
                                                              networkProfile.MessageQueue, bytesWritten,
                                                              this.compressedVoiceData,
                                                              gameStatePlayerId,
                                                              gameStateToSend,
                                                              nextStatsSeed,
                                                              networkProfile.HistoryAckManager.StateAckTick,
                                                              networkProfile.HistoryAckManager.StateHistoryTick,
                                                              networkProfile.LocalStateHistoryTick);
                            // The factory result is sent only when it is non-null.
                            if (message != null)
                            {
                                this.networkTransport.SendDirectMessage(message, networkProfile.PlayerId);
                            }
                        }
                        else if (sendSimpleStateWindow || SendQueuedMessages)
                        {
                            // Send an ordinary state window message.
                            NetworkMessage message = this.networkMessageFactory.CreateStateWindow(
                                this.LocalProfile.PlayerId,
                                networkProfile.HistoryAckManager.StateAckTick,
                                networkProfile.HistoryAckManager.StateHistoryTick,
                                networkProfile.LocalStateHistoryTick,
                                this.roundId,
                                null,
                                networkProfile.MessageQueue,
                                bytesWritten,
                                this.compressedVoiceData);
                            Trace.Log(
                                TraceLevel.Verbose, 
                                TraceComponent.Network,
                                "Sending state window message for ack. Type: {0}. Sender: {1}. Time Received: {2}", 
                                message.MessageType, 
                                message.Sender, 
                                message.LocalTimeReceived);
                            this.networkTransport.SendDirectMessage(message, networkProfile.PlayerId);
                        }
                        else if (bytesWritten > 0)
                        {
                            NetworkMessage message = this.networkMessageFactory.CreateVoiceData(
                                 this.LocalProfile.PlayerId, bytesWritten, this.compressedVoiceData);
                            if (message != null)
                            {
                                this.networkTransport.SendDirectMessage(message, networkProfile.PlayerId);
                            }
                        }
                    }
                }

                // Runs on every connected frame, whether or not any tick was due.
                if (sessionConnected)
                {
                    this.ClearStaleUnsolicitedMessages();
                }

                if (sessionConnected &&
                    0 < bytesWritten)
                {
                    // Loopback plays, on the local profile, the same captured bytes that were sent
                    // to remotes.
                    if (this.Settings.AudioSettings.LoopbackEnabled)
                    {
                        // play the captured voice back locally for loopback testing
                        this.PlayVoiceData(this.LocalProfile, bytesWritten, this.compressedVoiceData);
                    }
                }

                // Runs on every frame with a valid session id, connected or not.
                this.UpdateVoiceState();
            }
        }

        #region internal (network profile sort)

        /// <summary>
        /// Has the shape of a Comparison&lt;INetworkProfile&gt; and orders profiles by ascending
        /// SecondaryId: negative when x's id is smaller, zero when equal, positive when larger.
        /// </summary>
        private static int SecondaryIdComparison(INetworkProfile x, INetworkProfile y)
        {
            return x.PlayerId.SecondaryId - y.PlayerId.SecondaryId;
        }


        #endregion

        /// <summary>
        /// Detects level changes of remote profiles and, on the host, broadcasts a rank list. The
        /// change flag is a field, so a change seen while this machine is not host stays pending
        /// and is broadcast on a later call once it is host.
        /// </summary>
        private void UpdateRanks()
        {
            foreach (INetworkProfile networkProfile in this.profiles)
            {
                // Only remote profiles that have a network profile are tracked. LastRank caches
                // the last seen level, so the flag is raised once per change rather than on every
                // frame.
                if (!networkProfile.IsLocal &&
                    networkProfile.HasNetworkProfile)
                {
                    int level = networkProfile.Challenges.Progress.Level;
                    if (networkProfile.LastRank != level)
                    {
                        networkProfile.LastRank = level;
                        this.ranksChanged = true;
                    }
                }
            }

            if (this.ranksChanged &&
                this.IsLocalPlayerHost)
            {
                this.ranksChanged = false;
                // The arrays are sized by NumberOfRankedPlayers and filled in slot order with
                // players that have a network profile and a level above zero; pc counts the filled
                // entries.
                int playerCount = this.NumberOfRankedPlayers;
                PlayerId[] playerIds = new PlayerId[playerCount];
                int[] ranks = new int[playerCount];
                int pc = 0;
                for (int i = 0; i < this.players.Count; ++i)
                {
                    if (this.players[i].Profile != null &&
                        this.players[i].Profile.HasNetworkProfile)
                    {
                        int rank = this.players[i].Profile.Challenges.Progress.Level;
                        if (rank > 0)
                        {
                            playerIds[pc] = this.players[i].Profile.PlayerId;
                            ranks[pc] = this.players[i].Profile.Challenges.Progress.Level;
                            pc += 1;
                        }
                    }
                }

                // One service message carries every collected rank, not only the ones that
                // changed.
                NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionRankChange(playerIds, ranks);
                this.networkTransport.SendServiceMessage(message);
            }
        }

        /// <summary>
        /// Returns true only when the host placed the profile in a slot immediately. A host with no
        /// empty slot returns false, and a non-host always returns false because the player is only
        /// queued for introduction.
        /// </summary>
        private bool AddLocalPlayerProfile(IController controller, IPlayerProfile newProfile)
        {
            if (this.IsLocalPlayerHost)
            {
                int emptySlot = this.FindEmptySlot(true);

                if (emptySlot == -1)
                {
                    return false;
                }

                // The new profile adopts the character index already held by the free slot before
                // the slot is made local.
                newProfile.CharacterIndex = this.players[emptySlot].CharacterIndex;
                this.players[emptySlot].MakeLocal(newProfile, controller, null);

                // Slot occupancy changed, so the max-player count and controller hints are
                // refreshed at once.
                this.UpdateNetworkMaxPlayersFromLocal(true, true);
                this.playerControllerHintWatcher.UpdateControllerHints();
                return true;
            }
            else
            {
                bool found = false;
                // A controller already waiting in pendingLocalPlayers is not queued again, so
                // repeated calls for one controller add a single entry.
                for (int j = 0; j < this.pendingLocalPlayers.Count; j += 1)
                {
                    if (this.pendingLocalPlayers[j].One.Equals(controller))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    // Bumping the state-only tick and stamping IntroductionTick with it means
                    // every remote whose StateAckTick is below this value gets an introduction for
                    // the pending player in Update. The input flag forces that send on the next
                    // Update.
                    this.localStateTick += 1;
                    this.localStateOnlyTick = this.localStateTick;
                    INetworkProfile networkProfile = null;
                    // A profile that already is a network profile is used as is. Otherwise a
                    // NetworkProfile is built from its id and stats, with an empty string as the
                    // second argument.
                    if (newProfile.HasNetworkProfile && newProfile is INetworkProfile)
                    {
                        networkProfile = newProfile as INetworkProfile;
                    }
                    else
                    {
                        networkProfile = new NetworkProfile(newProfile.PlayerId, string.Empty, newProfile.Stats, this.entitlementManager);
                    }

                    networkProfile.IntroductionTick = this.localStateTick;

                    controller.IsJoining = true;
                    this.pendingLocalPlayers.Add(new Tuple<IController, IPlayerProfile, INetworkProfile>(controller, newProfile, networkProfile));
                    this.newInputSinceLastNetworkMessage = true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles the result of a guest sign-in. It clears the joining state for the controller,
        /// then, when connected with a profile, either adds the profile locally or queues it and
        /// sends a join-session request.
        /// </summary>
        private void OnGuestSignInComplete(IController controller, IPlayerProfile newProfile)
        {
            Trace.Log(
                TraceLevel.Info,
                TraceComponent.Network,
                "Guest Sign In Success={0} for {1} is {2}",
                newProfile != null,
                controller.Id,
                newProfile != null ? newProfile.PlayerId.ToString() : "<null>");

            if (controller != null)
            {
                // Only controllers tracked as signing in have IsJoining cleared and are removed.
                // With a null profile, or while not connected, nothing further happens after this.
                if (this.pendingSignInPlayers.Contains(controller))
                {
                    controller.IsJoining = false;
                    this.pendingSignInPlayers.Remove(controller);
                }
            }

            if (this.IsSessionConnected && newProfile != null)
            {
                INetworkProfile networkProfile = newProfile as INetworkProfile;

                if (networkProfile != null)
                {
                    // Properties are cleared only when the profile itself is a network profile.
                    this.EnsureProfilePropertiesAreCleared(networkProfile);
                }

                // Local profiles, or any profile when SmuggleGuestNetworkProfiles is set, go
                // through AddLocalPlayerProfile and skip the join-session message below.
                if (newProfile.PlayerId.PlayerType == PlayerType.Local ||
                     this.Settings.GameServiceSettings.SmuggleGuestNetworkProfiles)
                {
                    this.AddLocalPlayerProfile(controller, newProfile);
                    return;
                }

                if (networkProfile == null)
                {
                    networkProfile = new NetworkProfile(newProfile.PlayerId, string.Empty, newProfile.Stats, this.entitlementManager);
                }

                // IsJoining is set again after being cleared above, so the controller is marked as
                // joining while its player sits in pendingLocalPlayers.
                controller.IsJoining = true;
                // A newProfile that is not an INetworkProfile is wrapped above, since the
                // introduction loop in Update reads the third item's IntroductionTick.
                this.pendingLocalPlayers.Add(new Tuple<IController, IPlayerProfile, INetworkProfile>(controller, newProfile, networkProfile));

                // The join request lists the single new player id with its current level, at
                // matching array positions.
                NetworkMessage message = this.networkMessageFactory.CreateNetworkJoinSession(
                    this.SessionId,
                    new[] { newProfile.PlayerId },
                    new[] { newProfile.Challenges.Progress.Level });

                Trace.Log(
                    TraceLevel.Info,
                    TraceComponent.Network,
                    "Sending guest joined message. Type: {0}. Sender: {1}. Time Received: {2}. Mode: {3}. # Pending Players: {4}, Player Id: {5}, Player Level: {6}, Player Controller: {7}",
                    message.MessageType,
                    message.Sender,
                    message.LocalTimeReceived,
                    this.Settings.MatchModeSettings.ModeType,
                    this.pendingLocalPlayers.Count,
                    newProfile.PlayerId,
                    newProfile.Challenges.Progress.Level,
                    controller.Id);

                this.networkTransport.SendServiceMessage(message);
            }
        }
    }
}
