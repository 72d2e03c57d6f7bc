/*
 * Applies session snapshots and incoming network messages to the local session and sends the
 * session's own service messages. HandleMessage receives every transport message through
 * OnMessageReceived. It accepts messages only while the session is uninitialized or connected,
 * then routes them by message type to typed handlers. Once a session id is valid the full set of
 * types is routed; before that, only connect and disconnect results are. UpdateFromNetwork applies
 * a session snapshot in a fixed order: settings, players, player limit, host, then host-only
 * setup. Game-state messages are honoured only from the host and are split into join-in-progress,
 * game start or round change by the current session state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Sessions
{
    public partial class NetworkSession
    {
        #region Methods

        /// <summary>
        /// Applies a session snapshot. Settings are applied first so that the check right after can
        /// see a wrong-version state; in that case no players, limit, host or slots from the
        /// snapshot are applied.
        /// </summary>
        private void UpdateFromNetwork(NetworkSessionNetworkMessage message)
        {
            UpdateLocalSettingsFromNetwork(message.Settings, false);

            if (SessionState == SessionState.ErrorWrongVersion)
            {
                return;
            }

            // add players
            var networkPlayersLength = message.Players.Length;
            Trace.Log(TraceLevel.Info, TraceComponent.Network,
                "Lobby {0} player count: {1}", (ulong)SessionId, networkPlayersLength);

            // Players and machine ids are paired by index and the loop stops at the shorter array.
            // For example, 4 players with 3 machine ids adds only the first three players.
            for (var i = 0; i < networkPlayersLength && i < message.MachineIds.Length; i++)
            {
                var networkPlayer = message.Players[i];
                var machineId = message.MachineIds[i];
                Trace.Log(TraceLevel.Info, TraceComponent.Network,
                    "Lobby {0} player ({1}/{2}): {3} on {4}",
                    (ulong)SessionId, i + 1, networkPlayersLength, networkPlayer.ToString(), machineId);

                // Each player in the snapshot is passed to AddProfile, and the loop works on the
                // profile it returns.
                var profile = AddProfile(networkPlayer, machineId, false);
                if (profile.IsLocal)
                {
                    // Only the first local profile in the snapshot becomes LocalProfile, and an
                    // already set LocalProfile is never replaced here.
                    if (LocalProfile == null)
                    {
                        LocalProfile = profile;
                    }
                    // The flag is ORed in, so any other state bits the profile already carries are
                    // kept.
                    profile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
                }
            }

            // set player limit
            var newMaxNetworkPlayers = message.MaxNetworkPlayers;
            Trace.Log(TraceLevel.Info, TraceComponent.Network,
                "Lobby {0} player limit: {1}/{2}",
                (ulong)SessionId, newMaxNetworkPlayers, MaxPlayers);

            // The network limit is capped at the local maximum: a snapshot asking for 8 with
            // MaxPlayers 4 gives 4.
            MaxNetworkPlayers = Math.Min(newMaxNetworkPlayers, MaxPlayers);

            // update host
            var hostPlayer = message.Host;
            // The 'as' cast leaves HostProfile null both when no profile matches the host id and
            // when the profile is not an INetworkProfile. That case is only logged and the method
            // goes on.
            HostProfile = GetProfile(hostPlayer) as INetworkProfile;
            if (HostProfile == null)
            {
                Trace.Log(TraceLevel.Error, TraceComponent.Network,
                    "Lobby {0} host profile is null! Host id: {1}",
                    (ulong)SessionId, hostPlayer.ToString());
            }
            else
            {
                Trace.Log(TraceLevel.Info, TraceComponent.Network,
                    "Lobby {0} host: {1} \"{2}\"",
                    (ulong)SessionId, hostPlayer.ToString(), HostProfile.Name);
            }
            // IsLocalPlayerHost is read only after HostProfile has been set from this snapshot, so
            // the targeter sees the new host.
            networkSimulationTargeter.IsLocalPlayerHost = IsLocalPlayerHost;

            // setup game
            if (IsLocalPlayerHost)
            {
                // As host, the round id restarts at 1 and local profiles get consecutive slots in
                // profile order. For example, profiles [remote, local, local] get slots 0 and 1;
                // the remote profile is left alone.
                roundId = 1;

                var slot = 0;
                foreach (var profile in profiles)
                {
                    if (profile.IsLocal)
                    {
                        profile.Slot = slot++;
                        profile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
                        profile.FirstPlayedRoundId = roundId;
                        localPlayerSeen = true;
                    }
                }

                // The host goes to the lobby and disables every modifier its own unlockable
                // settings do not unlock.
                desiredGameSessionState = SessionState.InLobby;
                // from network: UnlockableSettings.UnlockedModifiers
                Settings.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);
                // for online we want to use valid match limit settings
                Settings.MatchModeSettings.MatchLimitSetting.EnsureLegalOnlineSettings();
            }
            // A local avatar that is not unlocked is replaced by a random unlocked one.
            // CharacterIndex is cast straight to AvatarType for the check.
            if (!LocalProfile.UnlockableSettings.IsAvatarUnlocked((AvatarType)LocalProfile.CharacterIndex))
            {
                LocalProfile.CharacterIndex = LocalProfile.UnlockableSettings.GetRandomUnlockedAvatar();
            }
            // Only the first snapshot, received while uninitialized, advances localStateTick, by
            // exactly one, and copies it to the other ticks and the introduction tick. For
            // example, 5 becomes 6 for all of them. Later snapshots leave the ticks alone.
            if (SessionState == SessionState.Uninitialized)
            {
                localStateTick++;
                localStateOnlyTick = localStateTick;
                localSettingsTick = localStateTick;
                localRoundTick = localStateTick;

                LocalProfile.IntroductionTick = localStateTick;
                newInputSinceLastNetworkMessage = true;
            }

            // Players are rebuilt from profiles last, once slots and host are final; the host flag
            // is passed through.
            UpdatePlayersFromProfiles(IsLocalPlayerHost);
        }

        private void UpdateOpenStates()
        {
            // Without a privacy setting that applies, slots are open locally (shown as disabled
            // when local players are not supported). FriendsOnly and Public open to friends or the
            // public, only while no robot sits in the slot when bot slots count as closed. Every
            // player gets the same state.
            var openState = OpenState.OpenLocal;
            // Privacy values other than FriendsOnly and Public keep OpenLocal.
            switch (sessionPrivacy)
            {
                case SessionPrivacy.FriendsOnly:
                    openState = treatBotSlotsAsClosed ? OpenState.OpenFriendsIfNotBot : OpenState.OpenFriends;
                    break;
                case SessionPrivacy.Public:
                    openState = treatBotSlotsAsClosed ? OpenState.OpenPublicIfNotBot : OpenState.OpenPublic;
                    break;
            }
            foreach (var player in players)
            {
                player.OpenState = openState;
            }
        }

        /// <summary>
        /// Every connection is dropped before the leave message is sent through the transport.
        /// </summary>
        private void CleanUpNativeResources()
        {
            connectionManager.DisconnectAllConnections();
            LeaveNetworkSesssion();
        }

        /// <summary>
        ///     Leave Network Session will send a Leave Session Network Message.
        /// </summary>
        private void LeaveNetworkSesssion()
        {
            // tell host we're leaving
            if (SessionId.IsValid() || connectSessionInProgress)
            {
                // The departing list holds local profiles plus pending local-player requests whose
                // requested id is a Network player.
                var localPlayers = new List<PlayerId>();
                foreach (var profile in profiles)
                {
                    if (profile.IsLocal)
                    {
                        localPlayers.Add(profile.PlayerId);
                    }
                }
                foreach (var playerRequest in pendingLocalPlayers)
                {
                    if (playerRequest.Two.PlayerId.PlayerType == PlayerType.Network)
                    {
                        localPlayers.Add(playerRequest.Two.PlayerId);
                    }
                }
                // If a connect is in progress and no local player is known yet, the player being
                // connected is reported as leaving.
                if (connectSessionInProgress && localPlayers.Count == 0)
                {
                    localPlayers.Add(connectPlayerInProgress);
                }
                // The id to send is captured before it is cleared. During a connect the message
                // carries SessionId.Empty, because no session has been joined yet.
                var sessionId = connectSessionInProgress ? SessionId.Empty : SessionId;
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "  NetworkSession.OnNetworkSessionFailed: SETTING SESSIONID TO EMPTY");
                // The session id and connect flag are cleared before sending, so a second call
                // fails the outer check and does not send another leave.
                SessionId = SessionId.Empty;
                connectSessionInProgress = false;
                hasSessionConnectedMessage = false;

                var message = networkMessageFactory.CreateNetworkLeaveSession(sessionId, localPlayers.ToArray());
                Trace.Log(TraceLevel.Info, TraceComponent.Network,
                    "Sending leave session message. Type: {0}. Sender: {1}. Time Received: {2}. Mode: {3}. Session Id: {4}. # of Departing Player: {5}",
                    message.MessageType, message.Sender, message.LocalTimeReceived, Settings.MatchModeSettings.ModeType, sessionId, localPlayers.Count);

                networkTransport.SendServiceMessage(message);
            }
        }

        /// <summary>
        /// Sends the current limits, mode, privacy, bot-slot rule and version as a session data
        /// change. The sender is PlayerId.Empty and the final settings flag is false.
        /// </summary>
        private void UpdateNetworkSessionSettingsFromLocal()
        {
            var message = networkMessageFactory.CreateNetworkSessionDataChange(
                PlayerId.Empty, MaxNetworkPlayers, new NetworkSessionSettings(MaxPlayers, Settings.MatchModeSettings.ModeType,
                    sessionPrivacy, treatBotSlotsAsClosed, version, false));
            Trace.Log(TraceLevel.Info, TraceComponent.Network,
                "Sending settings change message. Type: {0}. Sender: {1}. Time Received: {2}. Mode: {3}. Max # Players: {4}. Bots as Closed: {5}. Privacy: {6}. Version: {7}",
                message.MessageType, message.Sender, message.LocalTimeReceived, Settings.MatchModeSettings.ModeType, MaxNetworkPlayers, treatBotSlotsAsClosed, sessionPrivacy, version);

            networkTransport.SendServiceMessage(message);
        }

        /// <summary>
        /// Tears down managed state. It clears profile properties, disposes the players and resets
        /// joining flags on both pending lists.
        /// </summary>
        private void CleanUpManagedResources()
        {
            // reset any profile states
            profiles.ForEach(profile => { EnsureProfilePropertiesAreCleared(profile); });

            playerControllerHintWatcher.Dispose();

            networkSimulationTargeter.SimulationTargeter = null;
            // Unsubscribing stops HandleMessage from running for this session after teardown.
            networkTransport.MessageReceived -= OnMessageReceived;

            inputManager.ResetControllers();
            foreach (var player in players)
            {
                player.Dispose();
            }
            foreach (var controller in pendingSignInPlayers)
            {
                controller.IsJoining = false;
            }
            foreach (var playerRequest in pendingLocalPlayers)
            {
                // In pending local-player requests, One is the controller and Two is the requested
                // profile, as used in LeaveNetworkSesssion.
                playerRequest.One.IsJoining = false;
            }

            localPlayerStates.Clear();
            microphone.StopListening();
        }
        #endregion
        #region Network Message handling

        /// <summary>
        /// Transport event handler; all work happens in HandleMessage.
        /// </summary>
        private void OnMessageReceived(object sender, NetworkMessageEventArgs args)
        {
            HandleMessage(args.Message);
        }

        private void HandleMessage(NetworkMessage networkMessage)
        {
            // Messages arriving in any state other than uninitialized or connected skip both
            // switches and reach the warning at the end.
            if (SessionState == SessionState.Uninitialized || IsSessionConnected)
            {
                // With a valid session id, each known type is cast with 'as' and handed to its
                // handler, and every case returns. Types not listed fall into the default case and
                // are dropped without a log.
                if (SessionId.IsValid())
                {
                    switch (networkMessage.MessageType)
                    {
                        case NetworkMessageType.GameState:
                            var gameStateMessage = networkMessage as RoundStateNetworkMessage;
                            OnGameStateMessage(gameStateMessage);
                            return;

                        case NetworkMessageType.InputWindow:
                        case NetworkMessageType.InputWindowWithGameState:
                        case NetworkMessageType.InputWindowWithStats:
                        case NetworkMessageType.InputWindowWithVoiceData:
                        case NetworkMessageType.InputWindowWithVoiceDataAndGameState:
                            var inputMessage = networkMessage as InputWindowNetworkMessage;
                            OnInputWindowMessage(inputMessage);
                            return;

                        case NetworkMessageType.Introduction:
                        case NetworkMessageType.IntroductionWithData:
                            var introMessage = networkMessage as IntroductionNetworkMessage;
                            OnIntroductionMessage(introMessage);
                            return;

                        case NetworkMessageType.LobbyState:
                            var lobbyMessage = networkMessage as RoundStateNetworkMessage;
                            OnLobbyState(lobbyMessage);
                            return;

                        case NetworkMessageType.MatchAction:
                            var matchActionMessage = networkMessage as MatchActionNetworkMessage;
                            OnMatchActionMessage(matchActionMessage);
                            return;

                        case NetworkMessageType.NetworkChatPlayerIsMuted:
                        case NetworkMessageType.NetworkChatPlayerIsQuiet:
                        case NetworkMessageType.NetworkChatPlayerIsTalking:
                            var voiceStateMessage = networkMessage as ChatNetworkMessage;
                            OnNetworkChatVoiceState(voiceStateMessage);
                            return;

                        case NetworkMessageType.NetworkPlayerConnected:
                            var networkPlayerConnected = networkMessage as NetworkPlayerNetworkMessage;
                            OnNetworkPlayerConnected(networkPlayerConnected.Sender, networkPlayerConnected.MachineId);
                            return;

                        case NetworkMessageType.NetworkPlayerDataChange:
                            var networkPlayerDataChange = networkMessage as NetworkPlayerNetworkMessage;
                            OnNetworkProfileUpdated(networkPlayerDataChange);
                            return;

                        case NetworkMessageType.NetworkPlayerDisconnected:
                            var networkPlayerDisconnected = networkMessage as NetworkPlayerNetworkMessage;
                            OnNetworkPlayerDisconnected(networkPlayerDisconnected.Sender, networkPlayerDisconnected.Host);
                            return;

                        case NetworkMessageType.NetworkSessionDataChange:
                            var networkSessionDataChange = networkMessage as NetworkSessionNetworkMessage;
                            OnNetworkSessionDataUpdated(networkSessionDataChange);
                            return;

                        case NetworkMessageType.NetworkSessionHostChange:
                            var networkSessionHostChange = networkMessage as NetworkPlayerNetworkMessage;
                            OnNetworkHostUpdated(networkSessionHostChange.Host);
                            return;

                        // Out-of-sync reports are only logged. A length problem logs both lengths;
                        // otherwise the position of the mismatch is logged too.
                        case NetworkMessageType.PlayerOutOfSync:
                            var playerOutOfSync = networkMessage as PlayerOutOfSyncNetworkMessage;
                            if (playerOutOfSync.IsLengthProblem)
                            {
                                Trace.Log(TraceLevel.Warning, TraceComponent.Network,
                                          "Out of sync. Remote player found unexpected game state length: {0} remote user={1} with {2}: network length: {3} local length: {4}",
                                          Settings.MatchModeSettings.ModeType.ToString(),
                                          playerOutOfSync.Sender.ToString(),
                                          playerOutOfSync.Player.ToString(),
                                          playerOutOfSync.NetworkValue,
                                          playerOutOfSync.LocalValue);
                            }
                            else
                            {
                                Trace.Log(TraceLevel.Warning, TraceComponent.Network,
                                          "Out of sync. Remote player found unexpected game state: {0} remote user={1} with {2} at {3}: network: {4} local: {5}",
                                          Settings.MatchModeSettings.ModeType.ToString(),
                                          playerOutOfSync.Sender.ToString(),
                                          playerOutOfSync.Player.ToString(),
                                          playerOutOfSync.Position,
                                          playerOutOfSync.NetworkValue,
                                          playerOutOfSync.LocalValue);
                            }
                            return;

                        case NetworkMessageType.RemoveProfile:
                            var removeProfile = networkMessage as RemoveProfileNetworkMessage;
                            OnRemoveProfileMessage(removeProfile);
                            return;

                        case NetworkMessageType.SettingsChange:
                            var settingsChangeMessage = networkMessage as RoundStateNetworkMessage;
                            OnSettingsChangeMessage(settingsChangeMessage);
                            return;

                        case NetworkMessageType.SlotChange:
                            var slotChangeMessage = networkMessage as SlotChangeNetworkMessage;
                            OnSlotChangeMessage(slotChangeMessage);
                            return;

                        case NetworkMessageType.StateWindow:
                        case NetworkMessageType.StateWindowWithVoiceData:
                            var stateMessage = networkMessage as StateWindowNetworkMessage;
                            OnStateWindowMessage(stateMessage);
                            return;

                        case NetworkMessageType.VoiceData:
                            var voiceMessage = networkMessage as VoiceDataNetworkMessage;
                            OnVoiceDataMessage(voiceMessage);
                            return;
                        // Disconnects are handled the same way with or without a valid session id.
                        case NetworkMessageType.NetworkSessionDisconnected:
                            var failedMessage = networkMessage as NetworkSessionNetworkMessage;
                            OnNetworkSessionFailed(failedMessage.Error, failedMessage.ErrorCode);
                            return;
                        default:
                            return;
                    }
                }
                // Only reached without a valid session id, for example while a connect is pending.
                // Here only connected and disconnected messages are acted on.
                Trace.Log(TraceLevel.Info, TraceComponent.Network,
                    "Message received for invalid session. Type: {0}. Sender: {1}. Time Received: {2}",
                    networkMessage.MessageType, networkMessage.Sender, networkMessage.LocalTimeReceived);
                switch (networkMessage.MessageType)
                {
                    case NetworkMessageType.NetworkSessionConnected:
                        var sessionConnectedMessage = networkMessage as NetworkSessionNetworkMessage;
                        // Any of these error states is logged as a warning, but
                        // OnNetworkSessionConnected still gets the message afterward, whatever its
                        // Error value.
                        switch (sessionConnectedMessage.Error)
                        {
                            case SessionState.Error:
                            case SessionState.ErrorNoNetworkConnectivity:
                            case SessionState.ErrorWrongVersion:
                            case SessionState.ErrorBooted:
                            case SessionState.ErrorNotAllowed:
                            case SessionState.ErrorBanned:
                            case SessionState.ErrorFull:
                            case SessionState.ErrorDoesNotExist:
                            case SessionState.ErrorSuspended:
                            case SessionState.ErrorForcedOutOfSessionToJoinInvite:
                                Trace.Log(TraceLevel.Warning, TraceComponent.Network,
                                    "Unexpected error message received. Type: {0}. Sender: {1}. Time Received: {2}. Error: {3}",
                                    networkMessage.MessageType, networkMessage.Sender, networkMessage.LocalTimeReceived, sessionConnectedMessage.Error);
                                break;
                        }
                        OnNetworkSessionConnected(sessionConnectedMessage);
                        return;

                    case NetworkMessageType.NetworkSessionDisconnected:
                        var failedMessage = networkMessage as NetworkSessionNetworkMessage;
                        OnNetworkSessionFailed(failedMessage.Error, failedMessage.ErrorCode);
                        return;

                    // Other message types are ignored while there is no valid session id.
                    default:
                        return;
                }
            }
            // Reached only when the session state is neither uninitialized nor connected.
            Trace.Log(TraceLevel.Warning, TraceComponent.Network,
                "Unexpected message received. Type: {0}. Sender: {1}. Time Received: {2}",
                networkMessage.MessageType, networkMessage.Sender, networkMessage.LocalTimeReceived);
        }

        /// <summary>
        /// Only messages whose sender is the current host are used. The current state picks the
        /// path: not yet connected means join in progress, lobby means game start, and in game
        /// means round change. Messages in any other state are dropped.
        /// </summary>
        private void OnGameStateMessage(RoundStateNetworkMessage message)
        {
            var sender = GetProfile(message.Sender);
            if (sender != null && HostProfile.PlayerId == sender.PlayerId)
            {
                if (!IsSessionConnected)
                {
                    OnGameInProgressMessage(message);
                }
                else if (InLobby)
                {
                    OnGameStartMessage(message);
                }
                else if (SessionState == SessionState.InGame)
                {
                    OnRoundChangeMessage(message);
                }
            }
        }

        /// <summary>
        /// Sets up a game already running when this machine joins, again only from the host.
        /// Avatar, last winner and taunt are copied before any mode check.
        /// </summary>
        private void OnGameInProgressMessage(RoundStateNetworkMessage message)
        {
            var sender = GetProfile(message.Sender);
            if (sender != null && HostProfile.PlayerId == sender.PlayerId)
            {
                ActiveAvatar = message.ActiveAvatar;
                lastWinner = message.LastWinner;
                lastTaunt = message.Taunt;

                var shouldUpdateMatchModeType = false;
                // The mode entry is found by using the enum value as an index into
                // MatchModesAvailable: ModeType value 2 picks the third entry. An out-of-range
                // value gives null, and the whole rest of the message is then skipped.
                if (Settings.MatchModeSettings.ModeType != message.ModeType)
                {
                    Trace.Log(TraceLevel.Info, TraceComponent.Network,
                        "Lobby {0} GameInProgress -- ModeType=\"{1}\"", (ulong)SessionId, message.ModeType.ToString());
                    var matchModeSettings = Settings.MatchModesAvailable.ElementAtOrDefault((int)message.ModeType);
                    if (matchModeSettings == null)
                    {
                        Trace.Log(TraceLevel.Warning, TraceComponent.Network,
                            "Lobby {0} GameInProgress -- unknown ModeType=\"{1}\"", (ulong)SessionId, message.ModeType.ToString());
                        return;
                    }
                    // A new mode is marked as online and gets a simulation targeter rebuilt from
                    // the updated settings.
                    Settings.MatchModeSettings = matchModeSettings;
                    Settings.MatchPlayerSettings.OnlineSession = true;
                    networkSimulationTargeter.SimulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(Settings);
                    shouldUpdateMatchModeType = true;
                }
                if (message.MatchModeLimitSettings != null)
                {
                    Settings.MatchModeSettings.MatchLimitSetting.UpdateTo(message.MatchModeLimitSettings, null);
                }
                // The puzzle position from the message is kept in joinInProgressPuzzlePosition.
                if (message.PuzzleSettings != null)
                {
                    Settings.PuzzleSettings = message.PuzzleSettings;
                    Trace.Log(TraceLevel.Info, TraceComponent.Network,
                        "Lobby {0} InProgress -- new puzzleId {1} with config {2}",
                        (ulong)SessionId, Settings.PuzzleSettings.PuzzleId,
                        Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings.GetPacket());
                    joinInProgressPuzzlePosition = Settings.PuzzleSettings.PuzzlePosition;
                }
                else if (shouldUpdateMatchModeType)
                {
                    // A mode switch without puzzle settings resets them, so the old mode's puzzle
                    // does not carry over.
                    Settings.PuzzleSettings = new PuzzleSettings();
                }
                // The game start round id comes from its own field here, while OnGameStartMessage
                // uses RoundId.
                gameStartRoundId = message.GameStartRoundId;
                HandicapFloor = message.HandicapFloor;

                // Round setup and start are all marked done, and the target round id comes from
                // the message. The message itself is kept in inProgressSettings.
                desiredGameSessionState = SessionState.InGame;
                desiredRoundId = message.RoundId;
                HasGameStarted = true;
                roundActuallySetup = true;
                roundActuallyStarted = true;
                ShowStatsPostGame = true;
                inProgressSettings = message;
                // Players are rebuilt from profiles with the host flag passed as false.
                UpdatePlayersFromProfiles(false);
            }
        }

        /// <summary>
        /// Starts a game from the lobby when the host says so. Swaps, seeds, stats and round id are
        /// applied before the state becomes InGame and the events are raised.
        /// </summary>
        private void OnGameStartMessage(RoundStateNetworkMessage message)
        {
            var sender = GetProfile(message.Sender);
            if (sender != null && HostProfile.PlayerId == sender.PlayerId)
            {
                // send swap messages
                foreach (var pendingSwappingPlayer in pendingSwappingPlayers)
                {
                    // Queued swaps are raised as MatchAction events only while a subscriber exists
                    // and the player is found. A true flag joins as competitive, a false one as
                    // spectator. The queue is cleared in every case, so swaps made with no
                    // subscriber are dropped.
                    if (MatchAction != null)
                    {
                        var player = GetPlayer(pendingSwappingPlayer.One);
                        if (player != null)
                        {
                            var matchAction = new MatchAction(
                                                  pendingSwappingPlayer.Two ? MatchActionType.JoinAsCompetitive : MatchActionType.JoinAsSpectator, 0u, null, null,
                                                  player, null, 0, 0);
                            MatchAction(this, new MatchActionEventArgs(matchAction, roundId));
                        }
                    }
                }
                pendingSwappingPlayers.Clear();

                // random seeds
                for (var i = 0; i < message.Seeds.Count && i < players.Count; i++)
                {
                    // Seeds go to players by index, up to the shorter list. With 3 seeds and 4
                    // players, the fourth player's RandomHelperFactory is not given a seed here.
                    players[i].RandomHelperFactory.SetIncrementingSeed(message.Seeds[i]);
                }

                // Every player's match and round stats start from zero.
                foreach (var player in players)
                {
                    player.Stats.ResetMatchStats();
                    player.Stats.ResetRoundStats();
                }

                gameStartRoundId = message.RoundId;
                HandicapFloor = message.HandicapFloor;

                // The round id is updated with the GameStart reason.
                UpdateRoundId(RoundChangeReason.GameStart, message.RoundId);

                if (message.MatchModeLimitSettings != null)
                {
                    Settings.MatchModeSettings.MatchLimitSetting.UpdateTo(message.MatchModeLimitSettings, null);
                }

                // Unlike the join-in-progress path, missing puzzle settings leave the current ones
                // unchanged.
                if (message.PuzzleSettings != null)
                {
                    Settings.PuzzleSettings = message.PuzzleSettings;
                    Trace.Log(TraceLevel.Info, TraceComponent.Network,
                              "Lobby {0} OnGameStartMessage -- new puzzleId {1} with config {2}",
                              (ulong)SessionId, Settings.PuzzleSettings.PuzzleId,
                              Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings.GetPacket());
                }

                desiredGameSessionState = SessionState.InGame;
                // Setting desiredRoundId to null means there is no target round, unlike the
                // join-in-progress path.
                desiredRoundId = null;

                // start game
                SessionState = SessionState.InGame;
                // The new game starts with FinishedEarly cleared before analytics and messages go
                // out.
                FinishedEarly = false;
                // The final false argument is passed to LogGameStart unchanged.
                SessionAnalytics.LogGameStart(Settings, SessionPrivacy, Players, IsLocalPlayerHost, false);
                var gameStartMessage = networkMessageFactory.CreateEventGameStart(Settings.MatchModeSettings.ModeType);
                Trace.Log(TraceLevel.Info, TraceComponent.Network,
                    "Sending game start message. Type: {0}. Sender: {1}. Time Received: {2}. Mode: {3}. # of Players: {4}",
                    gameStartMessage.MessageType, gameStartMessage.Sender, gameStartMessage.LocalTimeReceived, Settings.MatchModeSettings.ModeType, players.Count);

                // A game start service message with the current mode is sent once the session
                // state is already InGame.
                networkTransport.SendServiceMessage(gameStartMessage);

                // RoundChange is raised last, once the state, the settings and the outgoing
                // message are all in place.
                if (RoundChange != null)
                {
                    RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameStart, null, 0, message.RoundId));
                }
            }
        }

        #endregion Network Message handling
    }
}
